/*
 * Every test class derives from SceneTest, whose constructor clears the engine, fixes the random
 * seed, and resets PlayerPrefs, the audio pause and every Controller static. Tests therefore begin
 * from the same state regardless of their order.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in engine and Controller are global state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Clear();
		UnityEngine.Random.seed = 1;
		// The per-process file name keeps separate test runs from sharing saved preferences.
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "tests-" + System.Environment.ProcessId + "-PlayerPrefs.txt");
		File.Delete(PlayerPrefs.path);
		AudioListener.pause = false;
		Controller.sound = 1;
		Controller.canPlay = true;
		Controller.distance = 0;
		Controller.zombies = 0;
		Controller.level = 1;
		Controller.weapon = 1;
		Controller.score = 0;
		Controller.total = 0;
		Controller.record = 0;
		Controller.ad = 1;
	}

	protected static T On<T>(string name = "Object") where T : Component => new GameObject(name).AddComponent<T>();

	protected static void Release(Vector3 position)
	{
		Input.MouseUp(position);
		Engine.Frame();
	}
}
