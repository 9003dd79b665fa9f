/*
 * Destroys its game object time seconds after Start. Start is a coroutine, so the wait does not
 * hold up frames.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DestroyAfterSeconds : MonoBehaviour
{
	public int time;

	public DestroyAfterSeconds()
	{
		this.time = 5;
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(time);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
