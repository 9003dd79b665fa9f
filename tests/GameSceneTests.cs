/*
 * Tests the game scene that Scenes.Game builds, by stepping frames and reading objects and
 * Controller statics. Monsters and Pieces read the scene through FindObjectsOfType each time they
 * are called, so they always reflect the current frame. Until steps frame by frame to a condition,
 * checking on every frame that Controller.zombies equals the number of living Zombie components.
 * The tests cover level pieces, distance, spawning, monster pursuit and death, shooting, weapons,
 * sound, frame rate and the start of a run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// What the game scene does, as the example builds it.
public class GameSceneTests : SceneTest
{
	static List<Zombie> Monsters() => UnityEngine.Object.FindObjectsOfType(typeof(Zombie)).Cast<Zombie>().ToList();

	/// <summary>
	/// A piece is identified by the z of the parent of its LevelDestructor.
	/// </summary>
	static List<float> Pieces() =>
		UnityEngine.Object.FindObjectsOfType(typeof(LevelDestructor)).Select(end => ((Component)end).transform.parent.position.z).ToList();

	// Steps frames until the condition holds; Controller.zombies counts the living monsters all along.
	static void Until(Func<bool> condition)
	{
		for (int frame = 0; !condition(); frame++)
		{
			// The 3000-frame cap turns a condition that never holds into a failure rather than a
			// hang.
			Assert.True(frame < 3000, "never happened");
			Engine.Frame();
			Assert.Equal(Monsters().Count(z => !z.zombieIsDead), Controller.zombies);
		}
	}

	[Fact]
	public void EnteringAPieceSpawnsTheNext58AheadOnceAndLeavingItsEndRemovesItAfterTwoSeconds()
	{
		Scenes.Game();
		Engine.Run(5);
		Assert.Equal(new[] { 0f, 58f }, Pieces().OrderBy(z => z));
		Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(LevelCreator)));
		// At 7.5 s the piece at 0 is still there; by 8 s it is gone and the one at 116 has been
		// added.
		Engine.Run(2.5f);
		Assert.Contains(0f, Pieces());
		Engine.Run(0.5f);
		Assert.Equal(new[] { 58f, 116f }, Pieces().OrderBy(z => z));
	}

	[Fact]
	public void TheDistanceMeterAdds30MetresASecondWhilePlayGoesOn()
	{
		Scenes.Game();
		Engine.Run(0.5f);
		// At 30 m a second, half a second gives 15.0 m; with canPlay false the text stays at that
		// value.
		Assert.Equal("15.0 m", GameObject.Find("Distance").guiText.text);
		Controller.canPlay = false;
		Engine.Run(0.5f);
		Assert.Equal("15.0 m", GameObject.Find("Distance").guiText.text);
	}

	[Fact]
	public void TheEmitterKeepsAtMostLevelMonstersOfTheLevelsKinds()
	{
		// Level 2 is expected to allow at most two living monsters, of kinds 1 and 2 only.
		Controller.level = 2;
		Scenes.Game();
		int most = 0;
		var kinds = new HashSet<int>();
		for (int frame = 0; frame < 2500; frame++)
		{
			// Later the runner outruns them, so that they die and others come.
			if (frame == 500)
				GameObject.Find("Player").GetComponent<moveThis>().translationSpeedZ = 40;
			Engine.Frame();
			most = Math.Max(most, Monsters().Count(z => !z.zombieIsDead));
			kinds.UnionWith(Monsters().Select(z => z.zombie));
		}
		Assert.Equal(2, most);
		Assert.Equal(new[] { 1, 2 }, kinds.OrderBy(k => k));
	}

	[Fact]
	public void AMonsterRunsUpAttacksWithinReachSlowsAndDiesWhenLeftBehindCountedOutOnce()
	{
		Scenes.Game();
		Until(() => Monsters().Any());
		Engine.Frame();
		Zombie zombie = Monsters()[0];
		Func<float> gap = () => zombie.zombieTarget.position.z - zombie.transform.position.z;
		Assert.True(gap() > 19);
		Animation model = zombie.zombieObject.animation;
		Until(() => model.IsPlaying("Zombie_01_Attack"));
		// Attack starts when the monster is 0.5 to 0.6 behind the runner; 0.42 s later its speed
		// has dropped to 40 percent of startSpeed.
		Assert.InRange(gap(), 0.5f, 0.6f);
		Engine.Run(0.42f);
		Assert.Equal(zombie.startSpeed * 0.4f, zombie.speed, 3);

		// At speed 40 the runner leaves the monster behind: it dies at a gap of 26 to 27 and is
		// removed by a gap of 30 to 31.
		GameObject.Find("Player").GetComponent<moveThis>().translationSpeedZ = 40;
		Until(() => zombie.zombieIsDead);
		Assert.InRange(gap(), 26f, 27f);
		Assert.True(model.IsPlaying("Zombie_01_Die"));
		Until(() => !zombie);
		Assert.InRange(gap(), 30f, 31f);
	}

	[Fact]
	public void ATouchOnAMonsterAimsFiresAndDamagesByWeaponUntilItDiesScoringOnce()
	{
		Scenes.Game();
		Until(() => Monsters().Any());
		Zombie zombie = Monsters()[0];
		GameObject arms = GameObject.Find("ArmsHolder");
		Weapons weapons = arms.GetComponent<Weapons>();
		Assert.True(Scenes.Touch(zombie.transform));
		Engine.Frame();
		Assert.Same(zombie.transform, arms.GetComponent<LookAt>().target);
		// One shot with weapon 1 costs one bullet (400 to 399) and one life (20 to 19).
		Assert.Equal(399, Controller.bullets);
		Assert.Equal(19, zombie.life);
		Assert.True(weapons.weapon01.animation.IsPlaying("Weapon01_Shoot"));
		Assert.True(weapons.flare01.renderer.enabled);
		Assert.NotNull(GameObject.Find("Blood(Clone)"));

		for (int frame = 0; frame < 5; frame++)
		{
			Scenes.Touch(zombie.transform);
			Engine.Frame();
		}
		// Five more touched frames in a row do no further damage, and the shot animation and flare
		// have ended.
		Assert.Equal(19, zombie.life);
		Assert.True(weapons.weapon01.animation.IsPlaying("Weapon01_Idle"));
		Assert.False(weapons.flare01.renderer.enabled);

		Controller.weapon = 2;
		Input.KeyDown(KeyCode.Space);
		Engine.Run(0.1f);
		Scenes.Touch(zombie.transform);
		Engine.Frame();
		// Weapon 2, applied by Space, takes two lives per hit.
		Assert.Equal(17, zombie.life);
		Assert.Equal(194, Controller.bullets);

		Until(() => zombie.zombieIsDead || !Scenes.Touch(zombie.transform));
		Assert.True(zombie.life <= 0);
		// The kill scores 10 once; the later removal of the object adds nothing.
		Assert.Equal(10, Controller.score);
		Assert.True(zombie.zombieObject.animation.IsPlaying("Zombie_01_Die"));
		Assert.True(zombie.audio.isPlaying);
		Until(() => !zombie);
		Assert.Equal(10, Controller.score);
	}

	[Fact]
	public void OnlyTheSelectedWeaponIsShownWithItsBulletsAndSpaceReappliesIt()
	{
		Controller.weapon = 2;
		Scenes.Game();
		Engine.Frame();
		Weapons weapons = GameObject.Find("ArmsHolder").GetComponent<Weapons>();
		Assert.Equal(new[] { false, true, false }, new[] { weapons.weapon01.active, weapons.weapon02.active, weapons.weapon03.active });
		Assert.False(weapons.flare01.active);
		Assert.Equal(200, Controller.bullets);

		Controller.weapon = 3;
		Input.KeyDown(KeyCode.Space);
		Engine.Frame();
		Assert.Equal(new[] { false, false, true }, new[] { weapons.weapon01.active, weapons.weapon02.active, weapons.weapon03.active });
		Assert.True(weapons.flare03.active);
		// Weapon 2 loads 200 bullets and weapon 3 loads 100, and each shows only its own model and
		// flare.
		Assert.Equal(100, Controller.bullets);
	}

	[Fact]
	public void TheSoundButtonTogglesTheSoundTheIconAndAllAudio()
	{
		Scenes.Game();
		Engine.Frame();
		GUITexture icon = GameObject.Find("ButtonSoundNo").guiTexture;
		Release(Scenes.Center(Scenes.sound));
		Engine.Frame();
		Assert.Equal(0, Controller.sound);
		Assert.True(icon.enabled);
		Assert.True(AudioListener.pause);

		Release(Scenes.Center(Scenes.sound));
		Engine.Frame();
		Assert.Equal(1, Controller.sound);
		Assert.False(icon.enabled);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void TheFrameRateIsShownOncePerInterval()
	{
		Scenes.Game();
		Engine.Run(0.4f);
		// The text is empty until the first interval ends between 0.4 and 0.6 s; slower frames
		// afterwards do not change it within the next 0.2 s.
		Assert.Equal("", GameObject.Find("FPS").guiText.text);
		Engine.Run(0.2f);
		Assert.Equal("50.00", GameObject.Find("FPS").guiText.text);
		Engine.Run(0.2f, 0.04f);
		Assert.Equal("50.00", GameObject.Find("FPS").guiText.text);
	}

	[Fact]
	public void StartingTheGameLoadsTheSavedRecordAndBeginsAFreshRun()
	{
		PlayerPrefs.SetInt("Record", 500);
		Controller.distance = 123;
		Controller.score = 40;
		Scenes.Game();
		Engine.Frame();
		Assert.Equal(500, Controller.record);
		Assert.Equal(0, Controller.score);
		// One frame at 30 m a second gives 0.6 m, so the earlier 123 is discarded, as is the score
		// of 40.
		Assert.Equal(0.6f, Controller.distance, 3);
	}
}
