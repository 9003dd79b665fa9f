/*
 * Draws one textured IMGUI button with the assigned skin at a fixed rectangle. Each click plays
 * this object's audio and spawns a copy of the Share prefab.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class ButtonShare : MonoBehaviour
{
	public GUISkin mainSkin;

	public Texture btnTexture;

	public float positionX;

	public float positionY;

	public float sizeX;

	public float sizeY;

	public GameObject Share;

	public ButtonShare()
	{
		positionX = 200;
		positionY = 200;
		sizeX = 200;
		sizeY = 200;
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = mainSkin;
		if (UnityEngine.GUI.Button(new Rect(positionX, positionY, sizeX, sizeY), btnTexture))
		{
			audio.Play();
			UnityEngine.Object.Instantiate(Share);
		}
	}

	public virtual void Main()
	{
	}
}
