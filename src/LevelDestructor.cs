/*
 * When Player leaves this trigger, waits destroyAfterSeconds and then destroys the trigger's
 * parent object, removing the whole segment it belongs to.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LevelDestructor : MonoBehaviour
{
	public int destroyAfterSeconds;

	public LevelDestructor()
	{
		this.destroyAfterSeconds = 2;
	}

	public virtual IEnumerator OnTriggerExit(Collider other)
	{
		if (other.transform.tag == "Player")
		{
			yield return new WaitForSeconds(destroyAfterSeconds);
			UnityEngine.Object.Destroy(transform.parent.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
