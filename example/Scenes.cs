// The host's part of the game's two scenes: builds in code the objects that the Unity scenes hold,
// with the names that the scripts look up. Art is blank: models are empty objects with named
// animations, sounds are empty clips.
using UnityEngine;

public static class Scenes
{
	// Screen rects, in pixels from the bottom left, of the buttons.
	public static readonly Rect sound = new Rect(720, 400, 60, 60);
	public static readonly Rect home = new Rect(100, 40, 160, 60);
	public static readonly Rect restart = new Rect(320, 40, 160, 60);
	public static readonly Rect ranking = new Rect(540, 40, 160, 60);

	public static Vector3 Center(Rect rect) => new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0);

	static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static GameObject Box(GameObject g, Vector3 size, bool trigger)
	{
		BoxCollider box = g.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = trigger;
		return g;
	}

	static Animation Clips(GameObject g, params string[] names)
	{
		Animation animation = g.AddComponent<Animation>();
		foreach (string name in names)
			animation.AddClip(name);
		return animation;
	}

	static GameObject Button(string name, Rect rect)
	{
		GameObject g = Make(name);
		g.AddComponent<GUITexture>().pixelInset = rect;
		g.AddComponent<AudioSource>();
		return g;
	}

	static GameObject Weapon(Transform arms, int n, out GameObject flare)
	{
		GameObject weapon = Make("Weapon0" + n, arms);
		Clips(weapon, "Weapon0" + n + "_Idle", "Weapon0" + n + "_Shoot");
		weapon.AddComponent<AudioSource>();
		flare = Make("Flare0" + n, weapon.transform);
		flare.AddComponent<Renderer>().enabled = false;
		Clips(flare, "Flare0" + n);
		return weapon;
	}

	// The runner moves along z at 10 units a second; the camera, above and ahead of him, looks back
	// at the monsters that chase him.
	public static void Game()
	{
		Make("Controller").AddComponent<Controller>();
		Make("Controller_Score").AddComponent<Controller_Score>();
		GameObject player = Box(Make("Player"), Vector3.one, false);
		player.tag = "Player";
		moveThis run = player.AddComponent<moveThis>();
		run.translationSpeedY = 0;
		run.translationSpeedZ = 10;
		GameObject camera = Make("Main Camera", player.transform, 0, 4, 10);
		camera.tag = "MainCamera";
		camera.transform.rotation = Quaternion.Euler(10, 180, 0);
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioListenerController>();
		for (int n = 1; n <= 3; n++)
			Make("ZombieTarget0" + n, player.transform, 2 * n - 4);

		GameObject emitter = Make("Zombie_Emitter", null, 0, 0, -20);
		emitter.AddComponent<FollowPlayerGeneral>().distance = 20;
		Zombie_Emitter zombies = emitter.AddComponent<Zombie_Emitter>();
		GameObject blood = Engine.Prefab(Make("Blood"));
		blood.AddComponent<Hit>();
		zombies.zombies = new GameObject[3];
		for (int n = 1; n <= 3; n++)
		{
			GameObject monster = Engine.Prefab(Box(Make("Zombie"), new Vector3(1, 2, 1), false));
			monster.AddComponent<AudioSource>();
			Zombie zombie = monster.AddComponent<Zombie>();
			zombie.zombie = n;
			zombie.zombieObject = Make("Zombie_0" + n, monster.transform);
			Clips(zombie.zombieObject, "Zombie_0" + n + "_Run", "Zombie_0" + n + "_Attack", "Zombie_0" + n + "_Die").Play();
			zombie.blood = blood;
			zombie.ZombieDie01 = new AudioClip();
			zombie.ZombieDie02 = new AudioClip();
			zombies.zombies[n - 1] = monster;
		}

		GameObject arms = Make("ArmsHolder", player.transform, 0, 1, 0);
		arms.AddComponent<AudioSource>();
		arms.AddComponent<LookAt>().target = emitter.transform;
		Weapons weapons = arms.AddComponent<Weapons>();
		weapons.weapon01 = Weapon(arms.transform, 1, out weapons.flare01);
		weapons.weapon02 = Weapon(arms.transform, 2, out weapons.flare02);
		weapons.weapon03 = Weapon(arms.transform, 3, out weapons.flare03);

		Make("Distance").AddComponent<GUIText>().gameObject.AddComponent<Controller_Distance>();
		Make("FPS").AddComponent<GUIText>().gameObject.AddComponent<FPSshow>();
		Make("MusicPlayer").AddComponent<AudioSource>().Play();
		Button("ButtonSound", sound).AddComponent<ButtonSound>();
		Button("ButtonSoundNo", sound).AddComponent<ButtonSoundNo>();

		// A track piece is 58 long: a trigger at its start spawns the next one, one at its end
		// removes it.
		GameObject piece = Engine.Prefab(Make("Piece"));
		Box(Make("LevelCreator", piece.transform), new Vector3(10, 10, 1), true).AddComponent<LevelCreator>().@object = new[] { piece };
		Box(Make("LevelDestructor", piece.transform, 0, 0, 58), new Vector3(10, 10, 1), true).AddComponent<LevelDestructor>();
		Object.Instantiate(piece);
	}

	public static void ScoreTable()
	{
		Make("Score").AddComponent<GUIText>().gameObject.AddComponent<ScoreTable_Info_Score>();
		Make("Distance").AddComponent<GUIText>().gameObject.AddComponent<ScoreTable_Info_distance>();
		Make("Total").AddComponent<GUIText>().gameObject.AddComponent<ScoreTable_Info_Total>();
		Make("Record").AddComponent<GUIText>().gameObject.AddComponent<ScoreTable_Info_Record>().newRecord = Engine.Prefab(Make("NewRecord"));
		Button("Home", home).AddComponent<ScoreTable_Button_Home>();
		Button("Restart", restart).AddComponent<ScoreTable_Button_Restart>();
		Button("Ranking", ranking).AddComponent<ScoreTable_Button_Ranking>();
		Make("BackGround_Dead").AddComponent<GUITexture>().gameObject.AddComponent<BackGround_Dead_FadeIn>();
		Make("Ads").AddComponent<ShowAds>();
	}

	// Touches the point of the screen where the camera sees this object, if it sees it.
	public static bool Touch(Transform target)
	{
		Vector3 point = Camera.main.WorldToScreenPoint(target.position);
		if (point.z <= 0 || point.x < 0 || point.x > Screen.width || point.y < 0 || point.y > Screen.height)
			return false;
		Input.AddTouch(point);
		return true;
	}
}
