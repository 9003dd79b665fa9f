/*
 * Displays average frames per second in the attached GUIText, refreshed every updateInterval
 * seconds. At Start it disables itself if there is no GUIText.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FPSshow : MonoBehaviour
{
	public float updateInterval;

	private float accum;

	private int frames;

	private float timeleft;

	public FPSshow()
	{
		this.updateInterval = 0.5f;
	}

	public virtual void Start()
	{
		if (!guiText)
		{
			UnityEngine.MonoBehaviour.print("FramesPerSecond needs a GUIText component!");
			enabled = false;
		}
		else
		{
			timeleft = updateInterval;
		}
	}

	public virtual void Update()
	{
		timeleft -= UnityEngine.Time.deltaTime;
		// timeScale / deltaTime is this frame's rate. At timeScale 1, 30 frames at 60 each sum to
		// 1800, and 1800 / 30 shows 60.00.
		accum += UnityEngine.Time.timeScale / UnityEngine.Time.deltaTime;
		frames++;
		if (!(timeleft > 0))
		{
			guiText.text = (accum / frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0f;
			frames = 0;
		}
	}

	public virtual void Main()
	{
	}
}
