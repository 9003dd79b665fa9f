/*
 * Destroys its game object two seconds after it starts.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Hit : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
