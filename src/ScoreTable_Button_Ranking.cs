/*
 * On mouse release over this GUI texture, plays its sound, submits Controller.score through
 * GoogleGPGS.Instance(), then shows the leaderboard with the same id.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ScoreTable_Button_Ranking : MonoBehaviour
{
	public virtual void Update()
	{
		if (UnityEngine.Input.GetMouseButtonUp(0) && guiTexture.HitTest(UnityEngine.Input.mousePosition))
		{
			audio.Play();
			GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID", Controller.score);
			GoogleGPGS.Instance().ShowLeaderboard("YOUR_LEADERBOARD_ID");
		}
	}

	public virtual void Main()
	{
	}
}
