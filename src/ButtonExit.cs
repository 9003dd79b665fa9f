/*
 * Quits the application when the mouse is pressed over this object's collider.
 */
using UnityEngine;

public class ButtonExit : MonoBehaviour {

	void  OnMouseDown()
	{
		Application.Quit();		
	}
}
