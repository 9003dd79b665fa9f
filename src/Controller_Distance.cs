using UnityEngine;

public class Controller_Distance : MonoBehaviour {

	// Update is called once per frame
	void Update () 
	{
		// Adds 30 m per second of play, so 0.5 s adds 15.0 m.
		if(Controller.canPlay==true)
		Controller.distance+=30*Time.deltaTime;
		
		guiText.text=Controller.distance.ToString("f1")+" m";
	}
}
