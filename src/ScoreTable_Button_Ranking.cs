using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// On release over this texture, submits the current score and then opens the leaderboard with the
/// same ID.
/// </summary>
[Serializable]
public class ScoreTable_Button_Ranking : MonoBehaviour
{
	public virtual void Update()
	{
		bool clicked;
		clicked = UnityEngine.Input.GetMouseButtonUp(0);
		if (clicked)
		{
			GUIElement element = (GUIElement)guiTexture;
			clicked = element.HitTest(UnityEngine.Input.mousePosition);
		}
		if (clicked)
		{
			audio.Play();
			GoogleGPGS submitService = GoogleGPGS.Instance();
			// Controller.score is cast to long as the submit call requires.
			submitService.SubmitScore("YOUR_LEADERBOARD_ID", (long)(Controller.score));
			GoogleGPGS showService = GoogleGPGS.Instance();
			showService.ShowLeaderboard("YOUR_LEADERBOARD_ID");
		}
	}

	public virtual void Main()
	{
	}
}
