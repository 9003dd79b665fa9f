/*
 * Toggles sound when the left mouse button is released over this object's GUITexture.
 */
using UnityEngine;

public class ButtonSound : MonoBehaviour {

	public GameObject	musicPlayer;

void Start () {
musicPlayer = GameObject.Find("MusicPlayer");
}

void Update () {
if(Input.GetMouseButtonUp(0))
	{
		if(this.guiTexture.HitTest(Input.mousePosition))
			{	
				// Controller.sound flips between 0 and 1, and the object named MusicPlayer is told
				// to Play or Stop to match; any other value is left unchanged.
				if(Controller.sound==0)
				{
					Controller.sound=1;
					musicPlayer.SendMessage("Play", SendMessageOptions.DontRequireReceiver);
				}	
				
				else if(Controller.sound==1)
				{
					Controller.sound=0;
					musicPlayer.SendMessage("Stop", SendMessageOptions.DontRequireReceiver);
				}
			}
	}
}
}
