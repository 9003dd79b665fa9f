/*
 * Shows the stored record each frame. Shortly after Start, a higher Controller.total replaces it,
 * spawns newRecord and is saved in PlayerPrefs.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ScoreTable_Info_Record : MonoBehaviour
{
	public GameObject newRecord;

	public virtual IEnumerator Start()
	{
		// The short wait gives other Start methods, such as ScoreTable_Info_Total's, which sets
		// Controller.total, a chance to run first.
		yield return new WaitForSeconds(0.1f);
		if (Controller.total > Controller.record)
		{
			Controller.record = Controller.total;
			UnityEngine.Object.Instantiate(newRecord);
			PlayerPrefs.SetInt("Record", Controller.record);
		}
	}

	public virtual void Update()
	{
		guiText.text = "$ " + Controller.record;
	}

	public virtual void Main()
	{
	}
}
