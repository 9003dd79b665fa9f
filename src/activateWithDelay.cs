using UnityEngine;

public class activateWithDelay : MonoBehaviour {
	public GameObject 	activateThis;
	public float		delay = 2;
	private float 		delayTime;
	
	// Update is called once per frame
	void Update () {
		// Fires once delayTime passes delay, after 2 seconds by default.
		delayTime+=Time.deltaTime;
		
		if(delayTime > delay)
			activateThis.SetActiveRecursively(true);
	}
}
