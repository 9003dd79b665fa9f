/*
 * Computes Controller.total once, at Start, as distance plus score truncated to int, and shows it
 * every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreTable_Info_Total : MonoBehaviour
{
	public virtual void Start()
	{
		Controller.total = (int)(Controller.distance + Controller.score);
	}

	public virtual void Update()
	{
		guiText.text = Controller.total.ToString();
	}

	public virtual void Main()
	{
	}
}
