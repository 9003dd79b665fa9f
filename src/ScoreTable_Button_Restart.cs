/*
 * On mouse release over this GUI texture, plays its sound and loads the Level_Loading_02 scene.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ScoreTable_Button_Restart : MonoBehaviour
{
	public virtual void Update()
	{
		if (UnityEngine.Input.GetMouseButtonUp(0) && guiTexture.HitTest(UnityEngine.Input.mousePosition))
		{
			audio.Play();
			UnityEngine.Application.LoadLevel("Level_Loading_02");
		}
	}

	public virtual void Main()
	{
	}
}
