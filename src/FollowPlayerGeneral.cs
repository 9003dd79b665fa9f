/*
 * Each frame, keeps this object distance units behind the object named Player on z, leaving x and
 * y unchanged. Player is looked up once, at Start.
 */
using System;
using UnityEngine;

[Serializable]
public class FollowPlayerGeneral : MonoBehaviour
{
	public Transform player;

	public float distance;

	public FollowPlayerGeneral()
	{
		this.distance = 1;
	}

	public virtual void Start()
	{
		player = GameObject.Find("Player").transform;
	}

	public virtual void Update()
	{
		Vector3 position = transform.position;
		position.z = player.transform.position.z - distance;
		transform.position = position;
	}

	public virtual void Main()
	{
	}
}
