/*
 * Shows Controller.score in the attached GUIText every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreTable_Info_Score : MonoBehaviour
{
	public virtual void Update()
	{
		guiText.text = Controller.score.ToString();
	}

	public virtual void Main()
	{
	}
}
