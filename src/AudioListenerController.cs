/*
 * Pauses all game audio while Controller.sound is 0 and resumes it otherwise, checking at start
 * and again every frame.
 */
using UnityEngine;

public class AudioListenerController : MonoBehaviour {


	// Use this for initialization
	void Start () 
	{
		if(Controller.sound==0)
		AudioListener.pause=true;
	}

	void Update () 
	{
		ListenerCheck();
	}
	
	void ListenerCheck () 
	{
		if(Controller.sound==0)
		AudioListener.pause=true;
		else
		AudioListener.pause=false;
	}
}
