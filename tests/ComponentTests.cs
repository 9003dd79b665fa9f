using System.Linq;
using UnityEngine;
using Xunit;

// Components that the two scenes don't hold, each on a small object of its own.
public class ComponentTests : SceneTest
{
	/// <summary>
	/// A distance under 0.02 counts as equal, which absorbs rounding from per-frame steps.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Distance(expected, actual) < 0.02f, expected + " != " + actual);

	/// <summary>
	/// The MainCamera tag is the one Camera.main looks for; without it, clicks could not be cast
	/// into the scene.
	/// </summary>
	static Camera MainCamera()
	{
		Camera camera = On<Camera>("Camera");
		camera.gameObject.tag = "MainCamera";
		return camera;
	}

	[Fact]
	public void MoreGamesOpensTheStorePageShareSpawnsItsObjectAndExitQuits()
	{
		On<ButtonMoreGames>().gameObject.AddComponent<AudioSource>();
		ButtonShare share = On<ButtonShare>();
		share.gameObject.AddComponent<AudioSource>();
		share.Share = Engine.Prefab(new GameObject("Share"));
		share.positionX = 650;
		// The release at x 300 opens the store page but spawns nothing; only the release at x 700,
		// past positionX 650, spawns the Share prefab.
		Release(new Vector3(300, Screen.height - 300, 0));
		Assert.StartsWith("https://play.google.com/store/apps/developer", Application.openedURL);
		Assert.Null(GameObject.Find("Share(Clone)"));
		Release(new Vector3(700, Screen.height - 300, 0));
		Assert.NotNull(GameObject.Find("Share(Clone)"));

		MainCamera();
		ButtonExit exit = On<ButtonExit>();
		exit.gameObject.AddComponent<BoxCollider>();
		// The exit object sits 5 units in front of the camera, so the press at screen point (400,
		// 240) lands on its collider.
		exit.transform.position = new Vector3(0, 0, 5);
		Input.MouseDown(new Vector3(400, 240, 0));
		Engine.Frame();
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void MovementEffectsMoveTurnAndFollow()
	{
		moveThis move = On<moveThis>();
		move.transform.rotation = Quaternion.Euler(0, 0, 90);
		moveThisAdvanced fall = On<moveThisAdvanced>();
		fall.transform.rotation = Quaternion.Euler(0, 0, 90);
		rotateThis turn = On<rotateThis>();
		LookAt look = On<LookAt>();
		look.target = new GameObject("Target").transform;
		look.target.position = new Vector3(5, 0, 0);
		GameObject player = new GameObject("Player");
		player.transform.position = new Vector3(3, 0, 50);
		FollowPlayerGeneral follow = On<FollowPlayerGeneral>();
		follow.distance = 20;
		follow.transform.position = new Vector3(1, 2, 0);
		Engine.Run(1);
		// Turned 90 degrees about z, the object is expected one unit along -x after one second.
		Near(new Vector3(-1, 0, 0), move.transform.position);
		Near(new Vector3(-1, -5.1f, 0), fall.transform.position);
		Near(new Vector3(0, -1, 0), turn.transform.forward);
		Near(new Vector3(1, 0, 0), look.transform.forward);
		// The follower keeps its own x and y (1, 2) and stays distance 20 behind the player's z
		// 50, which gives z 30.
		Near(new Vector3(1, 2, 30), follow.transform.position);
	}

	[Fact]
	public void TimedComponentsRemoveAndActivateTheirObjectsInTime()
	{
		DestroyAfterSeconds afterSeconds = On<DestroyAfterSeconds>();
		afterSeconds.time = 1;
		destroyThisTimed timed = On<destroyThisTimed>();
		timed.destroyTime = 1.5f;
		Hit hit = On<Hit>();
		activateWithDelay activate = On<activateWithDelay>();
		activate.activateThis = new GameObject("Later") { active = false };
		// Times add up to 0.9, 1.1, 1.6 and 2.1 s: the one-second object goes between 0.9 and 1.1,
		// the 1.5 s one by 1.6, while Hit and the delayed activation both act between 1.6 and 2.1
		// on their default times.
		Engine.Run(0.9f);
		Assert.True(afterSeconds && timed && hit);
		Engine.Run(0.2f);
		Assert.True(!afterSeconds && timed && hit);
		Engine.Run(0.5f);
		Assert.True(!timed && hit);
		Assert.False(activate.activateThis.active);
		Engine.Run(0.5f);
		Assert.False(hit);
		Assert.True(activate.activateThis.active);

		GameObject player = new GameObject("Player");
		DestroyAfterSurpass surpass = On<DestroyAfterSurpass>();
		// With the player at the origin the gap is 4 and the object stays; at player z 1 the gap
		// is 5 and it is removed.
		surpass.transform.position = new Vector3(0, 0, -4);
		Engine.Frame();
		Assert.True(surpass);
		player.transform.position = new Vector3(0, 0, 1);
		Engine.Frame();
		Assert.False(surpass);
	}

	[Fact]
	public void VisualEffectsSetAnimationSpeedScaleParticlesAndFadeIn()
	{
		AnimationSpeed speed = On<AnimationSpeed>();
		speed.gameObject.AddComponent<Animation>().AddClip("Run");
		speed.animation.AddClip("Jump");
		speed.cf = 2;
		ParticleScale particles = On<ParticleScale>();
		ParticleEmitter emitter = particles.gameObject.AddComponent<ParticleEmitter>();
		emitter.minSize = 1;
		emitter.maxSize = 2;
		emitter.rndVelocity = new Vector3(1, 0, 3);
		emitter.rndAngularVelocity = 4;
		particles.particleScale = 2;
		BackGround_Dead_FadeIn fade = On<BackGround_Dead_FadeIn>();
		GUITexture texture = fade.gameObject.AddComponent<GUITexture>();
		Engine.Frame();
		Assert.All(speed.animation.states, s => Assert.Equal(2, s.speed));
		// Scaling by 2 doubles the sizes 1 and 2 and the angular velocity 4, and the random
		// velocity (1, 0, 3) becomes (2, 0, 6).
		Assert.Equal(new[] { 2f, 4f, 8f }, new[] { emitter.minSize, emitter.maxSize, emitter.rndAngularVelocity });
		Near(new Vector3(2, 0, 6), emitter.rndVelocity);
		// The fade starts fully clear, reaches alpha 0.25 after half a second and stays just under
		// 0.5 afterwards.
		Assert.Equal(0, texture.color.a);
		Engine.Run(0.5f);
		Assert.Equal(0.25f, texture.color.a, 0.01f);
		Engine.Run(1.5f);
		Assert.True(texture.color.a > 0.49f && texture.color.a < 0.5f);
	}

	[Fact]
	public void ScaleThisTimedWaitsGrowsStaysAndShrinksBack()
	{
		scaleThisTimed scale = On<scaleThisTimed>();
		scale.transform.localScale = new Vector3(1, 2, 1);
		scale.scale = 2;
		scale.delayBeforeBegin = scale.scaleUpTime = scale.remainScaled = scale.scaleDownTime = 1;
		// With each phase one second long, the samples fall in the middle of the wait, growth,
		// hold, shrink and after the end, so the factors are 1, 1.5, 2, 1.5, 1 and 1.
		float[] seconds = { 0.5f, 1.5f, 2.5f, 3.5f, 4.5f, 6 }, factors = { 1, 1.5f, 2, 1.5f, 1, 1 };
		for (int i = 0; i < seconds.Length; i++)
		{
			// Engine.Run takes a span, so each step runs only the difference from the previous
			// sample time.
			Engine.Run(seconds[i] - (i == 0 ? 0 : seconds[i - 1]));
			Near(new Vector3(1, 2, 1) * factors[i], scale.transform.localScale);
		}
	}

	[Fact]
	public void ClickToPlacePutsTheSelectedObjectUnderTheMouseAtMostEveryTenthOfASecond()
	{
		MainCamera();
		GameObject ground = new GameObject("Ground");
		ground.AddComponent<BoxCollider>().size = new Vector3(20, 20, 1);
		ground.transform.position = new Vector3(0, 0, 10);
		Raycast tool = On<Raycast>();
		tool.moveThis = new GameObject("Cursor");
		tool.writeThis = On<GUIText>("Selected");
		tool.createThis = new[] { "A", "B" }.Select(name => Engine.Prefab(new GameObject(name))).ToArray();
		tool.createThis[0].AddComponent<Renderer>();
		tool.createThis[1].AddComponent<AudioSource>();
		Input.mousePosition = new Vector3(400, 240, 0);
		Engine.Frame();
		Assert.Equal("0", tool.writeThis.text);
		// The ground box is 1 deep at z 10, so the ray from the screen centre hits its front face
		// at z 9.5.
		Near(new Vector3(0, 0, 9.5f), tool.moveThis.transform.position);

		Input.MouseDown(Input.mousePosition);
		Engine.Run(0.2f);
		Assert.Equal(2, Object.FindObjectsOfType(typeof(Renderer)).Length);
		Near(new Vector3(0, 0, 9.5f), GameObject.Find("A(Clone)").transform.position);
		Input.MouseUp(Input.mousePosition);

		int[] shown = new int[4];
		KeyCode[] keys = { KeyCode.Space, KeyCode.Space, KeyCode.UpArrow, KeyCode.DownArrow };
		for (int i = 0; i < keys.Length; i++)
		{
			Input.KeyDown(keys[i]);
			Engine.Frame();
			shown[i] = int.Parse(tool.writeThis.text);
			// Only 0.02 s passes after the first Space, so the second Space leaves the choice at
			// 1; the later keys come 0.1 s apart and do move it.
			Engine.Run(i == 0 ? 0.02f : 0.1f);
		}
		// After the keys the choice is 1 again, so the next press makes a copy of B, not A.
		Assert.Equal(new[] { 1, 1, 0, 1 }, shown);
		Input.MouseDown(Input.mousePosition);
		Engine.Frame();
		Assert.NotNull(GameObject.Find("B(Clone)"));
	}

	[Fact]
	public void IgnoreCollisionIgnoresTheObjectsOwnCollider()
	{
		IgnoreCollision ignore = On<IgnoreCollision>();
		ignore.gameObject.AddComponent<BoxCollider>();
		Engine.Frame();
		Assert.True(Physics.GetIgnoreCollision(ignore.collider, ignore.collider));
	}
}
