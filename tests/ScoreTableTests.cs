/*
 * Tests the score table scene from Scenes.ScoreTable: the text it shows, the record it saves, its
 * buttons and its ads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// What the score table does, as the example builds it.
public class ScoreTableTests : SceneTest
{
	static string Text(string name) => GameObject.Find(name).guiText.text;

	[Fact]
	public void TheTableShowsTheTotalAndSavesABetterOneAsTheRecordButNotATie()
	{
		Controller.distance = 12.7f;
		Controller.score = 30;
		Controller.record = 40;
		Scenes.ScoreTable();
		Engine.Run(0.2f);
		// 30 points plus 12.7 m gives a total of 42, so the fraction is dropped; 42 beats the
		// record of 40 and is saved.
		Assert.Equal(new[] { "30", "12.7", "42", "$ 42" }, new[] { Text("Score"), Text("Distance"), Text("Total"), Text("Record") });
		Assert.Equal(42, PlayerPrefs.GetInt("Record"));
		Assert.NotNull(GameObject.Find("NewRecord(Clone)"));

		Engine.Clear();
		// The second table shows the same total against the saved 42, a tie, so no NewRecord
		// appears.
		Scenes.ScoreTable();
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("NewRecord(Clone)"));
	}

	[Fact]
	public void HomeAndRestartLoadTheirLevelsOnAReleaseOverTheButtonOnly()
	{
		Scenes.ScoreTable();
		Engine.Frame();
		string before = Application.loadedLevelName;
		// A release away from the buttons, or a press without a release, loads nothing.
		Release(new Vector3(10, 400, 0));
		Input.MouseDown(Scenes.Center(Scenes.home));
		Engine.Frame();
		Assert.Equal(before, Application.loadedLevelName);
		Release(Scenes.Center(Scenes.home));
		Assert.Equal("Level_Loading_03", Application.loadedLevelName);
		Release(Scenes.Center(Scenes.restart));
		Assert.Equal("Level_Loading_02", Application.loadedLevelName);
	}

	[Fact]
	public void RankingSubmitsTheScoreThenShowsTheBoard()
	{
		Controller.score = 70;
		Scenes.ScoreTable();
		Engine.Frame();
		Release(Scenes.Center(Scenes.ranking));
		Assert.Equal(70, GoogleGPGS.Instance().best["YOUR_LEADERBOARD_ID"]);
		Assert.Equal("YOUR_LEADERBOARD_ID", GoogleGPGS.Instance().shown);
	}

	[Fact]
	public void AnInterstitialShowsEverySecondStart()
	{
		int before = AdmobAd.Instance().interstitials;
		int[] shown = new int[3];
		for (int start = 0; start < 3; start++)
		{
			Engine.Clear();
			Scenes.ScoreTable();
			Engine.Frame();
			shown[start] = AdmobAd.Instance().interstitials - before;
		}
		// Interstitials appear on the first and third starts, not the second.
		Assert.Equal(new[] { 1, 1, 2 }, shown);
	}
}
