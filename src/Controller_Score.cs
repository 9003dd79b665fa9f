using UnityEngine;

public class Controller_Score : MonoBehaviour {

	// Zombie.ZombieDie sends this for each monster that dies.
	void ScoreSmall () 
	{
		Controller.score+=10;
	}
}
