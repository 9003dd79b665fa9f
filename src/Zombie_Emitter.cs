/*
 * Spawns monster prefabs at its own position on a repeating random timer, capped by the shared
 * Controller.zombies count. Start waits 2 seconds and calls Restart02, which spawns and starts
 * Restart01, which waits and calls Restart02 again in an endless loop.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Zombie_Emitter : MonoBehaviour{
	public Transform player;
	public GameObject[] zombies;
	public int zombiesQTY = 1;
	public int zombiesMaxQTY = 1;
	float interval = 2f;
	public float intervalA = 1f;
	public float invervalB = 2f;

	
	public IEnumerator Start (){
		yield return new WaitForSeconds (2);
		
		player = GameObject.Find("Player").transform;

		Restart02();
	}


	public virtual IEnumerator Restart01(){
		yield return new WaitForSeconds (interval);
		Restart02();
	}

	public virtual void  Restart02 (){

		if(Controller.zombies < zombiesMaxQTY){
		Controller.zombies++;
		// Integer Range draws indices 0 to zombiesQTY−1, so zombiesQTY must not exceed the zombies
		// array length.
		GameObject z =  (GameObject)Instantiate(zombies[Random.Range(0,zombiesQTY)]);
		//x
		z.transform.position = new Vector3(transform.position.x, z.transform.position.y, z.transform.position.z);

		//y
		z.transform.position = new Vector3(z.transform.position.x, transform.position.y, z.transform.position.z);

		//z
		z.transform.position = new Vector3(z.transform.position.x, z.transform.position.y, transform.position.z);
		}


		// These are set after the spawn, so a level change first takes effect on the next call.
		// Levels above 3 keep the last value.
		if(Controller.level == 1) zombiesQTY = 1;
		if(Controller.level == 2) zombiesQTY = 2;
		if(Controller.level == 3) zombiesQTY = 3;

		zombiesMaxQTY = Controller.level;

		StartCoroutine(Restart01());

		// Restart01 reads interval as soon as it starts, before this line, so the new value times
		// the cycle after next.
		interval = Random.Range(intervalA,invervalB);

	//endRestart02
	}


//endClass
}
