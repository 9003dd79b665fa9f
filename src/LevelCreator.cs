/*
 * When Player enters this trigger, spawns a random segment prefab 58 units past
 * Controller.levelPosition on z and then destroys the trigger.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LevelCreator : MonoBehaviour
{
	public GameObject[] @object;

	public int objectQTY;

	public Transform Player;

	public LevelCreator()
	{
		this.objectQTY = 1;
	}

	public virtual void Start()
	{
		Player = GameObject.Find("Player").transform;
		// The shared Controller.levelPosition takes this trigger's z, and the spawn offset is
		// measured from it.
		Controller.levelPosition = transform.position.z;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.transform.tag == "Player")
		{
			// Integer Range excludes its maximum, so indices 0 to objectQTY-1 are picked;
			// objectQTY must not exceed the array length.
			GameObject level = (GameObject)UnityEngine.Object.Instantiate(@object[UnityEngine.Random.Range(0, this.objectQTY)]);
			Vector3 position = level.transform.position;
			position.z = Controller.levelPosition + 58;
			level.transform.position = position;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
