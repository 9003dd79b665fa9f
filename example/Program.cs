// The start: plays about 20 seconds of the game scene, touching each monster that the camera sees,
// then the score table, and prints what happened. The record is kept in PlayerPrefs between runs.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

UnityEngine.Random.seed = 7;
Scenes.Game();
var pieces = new HashSet<GameObject>();
var monsters = new HashSet<Zombie>();
for (int frame = 0; frame < 1000; frame++)
{
	foreach (Zombie zombie in Object.FindObjectsOfType(typeof(Zombie)))
		if (!zombie.zombieIsDead && Scenes.Touch(zombie.transform))
			break;
	Engine.Frame(0.02f);
	foreach (LevelDestructor end in Object.FindObjectsOfType(typeof(LevelDestructor)))
		pieces.Add(end.transform.parent.gameObject);
	monsters.UnionWith(Object.FindObjectsOfType(typeof(Zombie)).Cast<Zombie>());
}
System.Console.WriteLine($"track pieces: {pieces.Count} placed, {pieces.Count(p => !p)} removed");
System.Console.WriteLine($"monsters: {monsters.Count} spawned, {monsters.Count(z => z.life < 20)} hit, {monsters.Count(z => z.life <= 0)} killed");
System.Console.WriteLine($"bullets left: {Controller.bullets}");
System.Console.WriteLine($"distance: {GameObject.Find("Distance").guiText.text}, score: {Controller.score}");

Engine.Clear();
Scenes.ScoreTable();
Engine.Run(1);
bool newRecord = GameObject.Find("NewRecord(Clone)");
System.Console.WriteLine($"total: {Controller.total}, record: {Controller.record}, " + (newRecord ? "a new record" : "not a new record"));
Input.MouseUp(Scenes.Center(Scenes.ranking));
Engine.Frame();
Input.MouseUp(Scenes.Center(Scenes.restart));
Engine.Frame();
System.Console.WriteLine($"level loaded: {Application.loadedLevelName}");
