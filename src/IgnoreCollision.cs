/*
 * Each frame, tells physics to ignore collisions between this object's collider and itself.
 */
using System;
using UnityEngine;

[Serializable]
public class IgnoreCollision : MonoBehaviour
{
	public virtual void Update()
	{
		UnityEngine.Physics.IgnoreCollision(collider, collider);
	}

	public virtual void Main()
	{
	}
}
