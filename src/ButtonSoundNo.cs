/*
 * Shows this GUI texture while Controller.sound is 0 and hides it at 1; any other value leaves it
 * as it was.
 */
using System;
using UnityEngine;

[Serializable]
public class ButtonSoundNo : MonoBehaviour
{
	public virtual void Update()
	{
		if (global::Controller.sound == 0)
		{
			guiTexture.enabled = true;
		}
		if (global::Controller.sound == 1)
		{
			guiTexture.enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}
