/*
 * Draws a textured button at a fixed pixel rectangle on every GUI pass, using the given skin.
 */
using UnityEngine;

public class ButtonMoreGames : MonoBehaviour 
{
	public  GUISkin 			mainSkin;
	public  Texture	btnTexture;
	
	public  float positionX = 200;
	public  float positionY = 200;
	public  float sizeX = 400;
	public  float sizeY = 200;

	void  OnGUI (){
		GUI.skin = mainSkin;
		
		if(GUI.Button(new Rect(positionX,positionY,sizeX,sizeY),btnTexture))
		{
		// On a click, it plays the attached audio clip and then opens a store web page.
		audio.Play();
		Application.OpenURL("https://play.google.com/store/apps/developer?id=torvofen+games");
		}

		
	}

}
