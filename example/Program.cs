// The start: it does the engine's part that the stand-in cannot (the build list, each scene's
// objects with their inspector values, the Resources entries) and the user's taps and presses,
// then plays the game through and prints what happens.
using System;
using UnityEngine;
using static Scenes;

// Register fills Host.scenes first: LoadLevel checks the index against that list's count, so
// loading before it would only print a build-list error.
Scenes.Register();
// LoadLevel only records the index; _Opening is built at the end of the next frame and its
// behaviours start in the frame after.
Application.LoadLevel(0);
Frames(3);
Show();
// The click counts only in the next frame's OnGUI, for a button drawn with exactly this caption.
Host.Click("Dbg Info :OFF");
Frames(1);
Show();
Press("Tweet", "openURL_TWITTER");
Press("OPManage", "onLunk");
Press("OPManage", "GamePlay");
Frames(2);
Show();
// Play returns right after the frame that built the Result scene, so one more frame gives its
// behaviours Start and Update before the labels are read.
Scenes.Play(3);
Frames(1);
Results();
Press("RePlay", "RePlay");
Frames(2);
Scenes.Play(1);
Frames(1);
Results();
Press("TitleButton", "scene_change");
Frames(2);
Press("OPManage", "onLunk");

static void Show() => Console.WriteLine("screen:\n" + Host.screen);

static void Results() => Console.WriteLine("SCORE " + GameObject.Find("SCORE").GetComponent<UILabel>().text + ", best " + GameObject.Find("BEST").GetComponent<UILabel>().text);

public static class Scenes
{
	public static void Register()
	{
		// The list order sets the scene indices: 0 is _Opening, 1 is level2 and 2 is Result, which
		// LoadLevel(int) and the loop in Play depend on.
		Host.scenes = new() { ("_Opening", Opening), ("level2", Game), ("Result", Result) };
		// A prefab is outside Host.objects: it gets no Awake, Start or Update and no Find or tag
		// search sees it; the Resources entry makes it loadable by name.
		var library = Host.Prefab("SoundLiblary");
		library.tag = "SoundLibrary";
		library.AddComponent<DSSoundLiblary>();
		Host.resources["SoundLiblary"] = library;
		foreach (var clip in new[] { "BGM01", "BGM02", "BGM03", "SE01", "SE02", "SE03" })
			Host.resources["Sound/" + clip] = new AudioClip { name = clip };
	}

	static void Opening()
	{
		var adMob = new GameObject("AdMob").AddComponent<AdMob>();
		adMob.androidAdmobID = "banner-unit";
		adMob.androidInterstitialAdmobID = "interstitial-unit";
		adMob.position = AdMob.Position.BOTTOM;
		new GameObject("AdManager").AddComponent<AdManager>();
		new GameObject("ImobileManager").AddComponent<ImobileManager>().TEST_MODE = true;
		var opManage = new GameObject("OPManage");
		opManage.AddComponent<OPManage>();
		opManage.AddComponent<Social_SendScore>();
		new GameObject("DSDebugMoniter").AddComponent<DSDebugMoniter>();
		new GameObject("DSScreenManager").AddComponent<DSScreenManager>();
		new GameObject("Tweet").AddComponent<Tweet>();
		var particles = new GameObject("Particle");
		particles.AddComponent<ParticleSystem>();
		particles.AddComponent<particle>();
	}

	static void Game()
	{
		var floor = new GameObject("MoveFloor");
		floor.transform.position = new Vector3(0, -7, 0);
		floor.AddComponent<Renderer>();
		floor.AddComponent<MoveFloor>();
		Box(floor, 0, 0, 40, 1);
		new GameObject("Scripts").AddComponent<GameScript>().guiSkin = new GUISkin();
		var background = new GameObject("1 - Background w/ Obstacles");
		var obstacle = Host.Prefab("Obstacle");
		obstacle.AddComponent<ObstacleScript>();
		obstacle.AddComponent<Rigidbody2D>().isKinematic = true;
		// Offsets of ±6.5 with height 10 leave a gap of 3 around the obstacle's y; against the
		// player's 0.5 box, centres touch within 5.25, so at obstacle y 0 the player clears both
		// boxes for y from -1.25 to 1.25.
		Box(obstacle, 0, 6.5f, 1, 10);
		Box(obstacle, 0, -6.5f, 1, 10);
		background.AddComponent<ObstacleControllerScript>().obstacleTransform = obstacle.transform;
		var chain = new GameObject("Kusari");
		chain.AddComponent<Renderer>();
		chain.AddComponent<MoveKusari>();
		var piece = Host.Prefab("FloorPiece");
		piece.AddComponent<Rigidbody2D>().isKinematic = true;
		new GameObject("FloorController").AddComponent<FloorControllerScript>().obstacleTransform = piece.transform;
		var player = new GameObject("Player");
		player.transform.position = new Vector3(-2, 0, 0);
		player.AddComponent<Rigidbody2D>().isKinematic = true;
		Box(player, 0, 0, 0.5f, 0.5f);
		player.AddComponent<PlayerScript>().speed = new Vector2(0, 200);
	}

	public static void Result()
	{
		new GameObject("SCORE").AddComponent<UILabel>();
		var best = new GameObject("BEST").AddComponent<UILabel>();
		new GameObject("ResultManager").AddComponent<ResultManager>().ul = best;
		new GameObject("RePlay").AddComponent<OnRePlay>();
		new GameObject("TitleButton").AddComponent<title>();
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Host.Frame();
	}

	/// <summary>Presses a scene's button: the message goes to the behaviours of the named object.</summary>
	public static void Press(string button, string message) => GameObject.Find(button).SendMessage(message);

	static void Box(GameObject owner, float x, float y, float width, float height)
	{
		var box = owner.AddComponent<BoxCollider2D>();
		box.offset = new Vector2(x, y);
		box.size = new Vector2(width, height);
	}

	/// <summary>
	/// Taps as a player would: to start, then whenever below the next gap, until the given number
	/// of obstacles is passed; then stops tapping, so the player falls and the run ends.
	/// </summary>
	public static void Play(int obstacles)
	{
		var script = GameObject.Find("Scripts").GetComponent<GameScript>();
		var player = GameObject.Find("Player").transform;
		var background = GameObject.Find("1 - Background w/ Obstacles").transform;
		for (int frame = 0; frame < 3000 && Application.loadedLevel == 1; frame++)
		{
			float gap = 0;
			// The next obstacle is the first child whose x is above the player's x minus 1; with
			// none, the gap stays 0.
			foreach (Transform obstacle in background)
			{
				if (obstacle.position.x > player.position.x - 1)
				{
					gap = obstacle.position.y;
					break;
				}
			}
			// && binds tighter than ||: before the start it always taps, then only while the score
			// is under the target and the player is more than 0.5 below the gap's y, e.g. for a
			// gap at -2 it taps below -2.5.
			if (!script.hasStarted || script.score < obstacles && player.position.y < gap - 0.5f) Host.Tap();
			Host.Frame();
		}
	}
}
