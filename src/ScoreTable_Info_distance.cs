/*
 * Shows Controller.distance in the attached GUIText every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreTable_Info_distance : MonoBehaviour
{
	public virtual void Update()
	{
		guiText.text = Controller.distance.ToString();
	}

	public virtual void Main()
	{
	}
}
