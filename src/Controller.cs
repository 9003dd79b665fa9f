/*
 * Shared game state kept in static fields, so values outlive scene loads; other scripts read and
 * write them, and Start reloads the saved record and resets only per-run counters.
 */
using UnityEngine;

public class Controller : MonoBehaviour {

	public static int sound=1;
	public static bool canPlay=true;
	public static float distance;
	public static float levelPosition;
	public static int zombies;
	public static int level=1;
	public static int weapon=1;
	public static int bullets;
	public static int bulletsCount;
	public static int score;
	public static int total;
	public static int record;
	public static int ad=1;

	// Loads the saved record and begins a run.
	void Start () 
	{
		record=PlayerPrefs.GetInt("Record");
		distance=0;
		score=0;
		zombies=0;
		canPlay=true;
	}
}
