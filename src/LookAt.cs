/*
 * Turns this object to face the target transform every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class LookAt : MonoBehaviour
{
	public Transform target;

	public virtual void Update()
	{
		transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
