/*
 * Destroys this object once it is SurpassDistance or more behind the object named Player on z.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyAfterSurpass : MonoBehaviour
{
	public Transform player;

	public int SurpassDistance;

	public DestroyAfterSurpass()
	{
		this.SurpassDistance = 5;
	}

	public virtual void Start()
	{
		player = GameObject.Find("Player").transform;
	}

	public virtual void Update()
	{
		// Example: with the player at z 20 and a distance of 5, the object survives only while its
		// z exceeds 15.
		if (!(transform.position.z > player.transform.position.z - SurpassDistance))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
