using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;

/// <summary>
/// Fades this texture's alpha from 0 to 0.5 at start.
/// </summary>
[Serializable]
public class BackGround_Dead_FadeIn : MonoBehaviour
{
	public float i;

	public virtual IEnumerator Start()
	{
		yield return StartCoroutine(Fade(0, 0.5f, 1));
	}

	public virtual IEnumerator Fade(float start, float end, float length)
	{
		i = 0;
		// i rises by deltaTime / length each frame, so the fade takes length seconds.
		while (i < 1.0f)
		{
			float alpha = start + (end - start) * i;
			Color color = guiTexture.color;
			color.a = alpha;
			guiTexture.color = color;
			// Alpha is set before the step, so the last frame shows a value just under end.
			yield return null;
			i += Time.deltaTime / length;
		}
	}

	public virtual void Main()
	{
	}
}
