/*
 * Declares an empty MonoBehaviour whose only member is an empty Main.
 */
using System;
using UnityEngine;

[Serializable]
public class IgnoreCollider : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
