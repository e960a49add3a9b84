/*
 * Checks the game scene by scene through the same scene builders and Press, Play and Frames
 * helpers as example/, asserting on printed lines, drawn screen text and object state. The engine,
 * both preference stores and some game counters are static, so the constructor begins every test
 * with NewRun, a fresh run of the app. Title and Game load a scene and run the frames needed for
 * its objects to have had Start, and most tests build on them.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Scenes;

// One short test for each part of the game, through the scenes that example/ builds. The engine's
// state is static, so these run one at a time, each as a new run of the app.
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for each Fact, so this reset runs before every test.
	/// </summary>
	public GameTests() => NewRun();

	static void NewRun()
	{
		Host.Reset();
		AdMob.playCount = 0;
		// These game counters are static and outside Host.Reset; the private ones are set by
		// reflection, where a renamed field would make GetField return null and SetValue throw.
		typeof(ImobileManager).GetField("ADShow_Cnt", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0);
		typeof(ResultManager).GetField("playCount", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0);
		// A new empty temp folder has no playerprefs.txt, so the saved values start empty; setting
		// Folder reads whatever file is there.
		PreviewLabs.PlayerPrefs.Folder = Directory.CreateTempSubdirectory().FullName;
		Scenes.Register();
	}

	static int Count(string line) => Host.output.Count(l => l == line);

	static string Label(string name) => GameObject.Find(name).GetComponent<UILabel>().text;

	/// <summary>
	/// The first frame builds scene 0 at its end and the second runs Start and Update on it;
	/// calling this again reloads the scene, destroying objects not kept and running Awake on the
	/// new ones.
	/// </summary>
	static void Title()
	{
		Application.LoadLevel(0);
		Frames(2);
	}

	static void Game()
	{
		Title();
		Press("OPManage", "GamePlay");
		Frames(2);
	}

	[Fact]
	public void Title_LoopsBGM01_AndGamePlayLoadsTheGame()
	{
		Title();
		var library = GameObject.FindGameObjectWithTag("SoundLibrary").GetComponent<DSSoundLiblary>();
		Assert.True(library.audiosourceBGM01.isPlaying && library.audiosourceBGM01.loop);
		Press("OPManage", "onTwitter");
		Press("OPManage", "onOsusume");
		Assert.Equal(new[] { "log: =========== Twitter ===========", "log: =========== Osusume ===========" }, Host.output.TakeLast(2));
		Press("OPManage", "GamePlay");
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void SoundLibrary_StaysOneCopyAcrossScenes_AndItsButtonsPlayTheirOwnClips()
	{
		new GameObject("TagTest").AddComponent<TagTest>();
		new GameObject("SoundLibraryLoarder").AddComponent<SoundLibraryLoarder>();
		Host.Frame();
		var library = GameObject.FindGameObjectWithTag("SoundLibrary");
		Assert.Equal("sound: BGM01, looping", Host.output.Last());
		new GameObject("SoundLibraryLoarder").AddComponent<SoundLibraryLoarder>().playbgm = SoundLibraryLoarder.PlayBGM.BGM02;
		Host.Frame();
		Assert.Equal("sound: BGM02, looping", Host.output.Last());
		Game();
		// A scene load destroys only objects without keep, so the library made before both loads
		// must be the one tagged object left.
		Assert.Same(library, GameObject.FindGameObjectsWithTag("SoundLibrary").Single());
		Assert.DoesNotContain("[PlaySE02]", Host.screen);
		library.GetComponent<DSSoundLiblary>().DebugGui = true;
		Host.output.Clear();
		Host.Click("PlaySE02");
		Host.Frame();
		Assert.Equal("sound: SE02", Host.output.Single(l => l.StartsWith("sound:")));
	}

	[Fact]
	public void Game_TapsFlapAndScore_ObstaclesAndFloorPiecesSpawn_AndAContactEndsTheRun()
	{
		int resultFrameRate = 0;
		// Wraps the builder of scene 2 to record the frame rate at the moment the Result scene is
		// built, before its own scripts run, then builds it as usual.
		Host.scenes[2] = ("Result", () => { resultFrameRate = Application.targetFrameRate; Scenes.Result(); });
		Game();
		var script = GameObject.Find("Scripts").GetComponent<GameScript>();
		var player = GameObject.Find("Player").GetComponent<Rigidbody2D>();
		Assert.Contains("Tap to Start!!", Host.screen);
		for (int tap = 1; tap <= 2; tap++)
		{
			Host.Tap();
			Host.Frame();
			Assert.True(script.hasStarted && player.velocity.y > 0);
			Assert.Equal(tap, Count("sound: SE01"));
		}
		var piece = GameObject.Find("FloorController").transform.Cast<Transform>().Single();
		Assert.Equal(4, piece.position.y);
		Assert.InRange(piece.position.x, 10.9f, 11);
		var obstacle = GameObject.Find("1 - Background w/ Obstacles").transform.Cast<Transform>().Single();
		Assert.InRange(obstacle.position.x, 7.9f, 8);
		Assert.Contains(obstacle.position.y, new float[] { 0, -1, -2, -3, -4 });
		// position is a public field of a class, so its x can be set in place; the obstacle is
		// moved far to the left of the player.
		obstacle.position.x = -18.5f;
		Host.Frame();
		// A destroyed object compares equal to null through Object's == operator, though the
		// reference itself is still held.
		Assert.True(obstacle.gameObject == null);
		Assert.Equal(1, script.score);
		Scenes.Play(3);
		Host.Frame();
		Assert.Equal(3, script.score);
		Assert.Equal(3, Count("sound: SE03"));
		Assert.Equal(1, Count("sound: SE02"));
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(15, resultFrameRate);
	}

	[Fact]
	public void Result_ShowsTheScore_AndStoresTheBestOnlyWhenBeaten_ForLaterRuns()
	{
		Game();
		Scenes.Play(2);
		Host.Frame();
		Assert.Equal(("2", "2"), (Label("SCORE"), Label("BEST")));
		string folder = PreviewLabs.PlayerPrefs.Folder;
		// NewRun picks another temp folder, so the old path is set back to read the
		// playerprefs.txt written during the first run.
		NewRun();
		PreviewLabs.PlayerPrefs.Folder = folder;
		Assert.Equal(2, PreviewLabs.PlayerPrefs.GetInt("Score"));
		Game();
		Scenes.Play(1);
		Host.Frame();
		Assert.Equal(("1", "2"), (Label("SCORE"), Label("BEST")));
		Assert.DoesNotContain(Host.output, l => l.StartsWith("log: SetHiScore"));
	}

	[Fact]
	public void Replay_AndSceneChanges_LoadTheirScenes()
	{
		Game();
		Scenes.Play(0);
		// Play returns just after the Result scene was built, and by then the rate must be 30, not
		// the 15 expected when that build starts.
		Assert.Equal(30, Application.targetFrameRate);
		var carried = GameObject.Find("Scripts");
		Press("RePlay", "RePlay");
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(carried == null);
		Assert.False(GameObject.Find("Scripts").GetComponent<GameScript>().hasStarted);
		// Counted over the whole run: level2 has been entered twice here, yet the looping BGM02
		// start is expected only once.
		Assert.Equal(1, Count("sound: BGM02, looping"));
		Scenes.Play(0);
		Press("TitleButton", "scene_change");
		Frames(2);
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(GameObject.FindGameObjectWithTag("SoundLibrary").GetComponent<DSSoundLiblary>().audiosourceBGM02.isPlaying);
		new GameObject("level2").AddComponent<level2>();
		Press("level2", "scene_change");
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Scenes.Play(1);
		Assert.Equal(2, Application.loadedLevel);
		Press("Scripts", "ReStart");
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void Ads_AdMobStaysOne_ShowsOnEveryFifthAwake_ReplacesAClosedInterstitial_ImobileShowsOnce()
	{
		Title();
		var adMob = SingletonMonoBehaviour<AdMob>.Instance;
		for (int awake = 2; awake <= 5; awake++)
		{
			Assert.Equal(0, Count("ad: interstitial interstitial-unit"));
			Title();
		}
		Assert.Equal(1, Count("ad: interstitial interstitial-unit"));
		// Instance caches a static reference, and a destroyed cached object compares equal to
		// null, so the lookup would find another AdMob if the first were gone.
		Assert.Same(adMob, SingletonMonoBehaviour<AdMob>.Instance);
		Assert.Equal(1, Count("ad: banner banner-unit at Bottom"));
		adMob.showInterstitial();
		Assert.Equal(2, Count("ad: interstitial interstitial-unit"));
		Assert.Equal(1, Count("ad: full screen YOUR_ANDROID_SPOT_ID (test)"));
	}

	[Fact]
	public void SignIn_ReportsAchievement01_AndAReportedScoreIsInTheBoardLoadedAtSignIn()
	{
		Title();
		Assert.Contains("log: 正常にをAchievementの進捗をレポート", Host.output);
		new SocialPlatform().SendScore(5);
		Title();
		Assert.Contains("log: 取得：1 achievements", Host.output);
		Assert.Contains("log: スコアを 1 受信しました。", Host.output);
		Press("OPManage", "onLunk");
		Assert.Matches(@"^leaderboard: \S+ 5$", Host.output.Last());
	}

	[Fact]
	public void Tweet_OpensTheTweetAddressWithTheEscapedMessage()
	{
		Title();
		Press("Tweet", "openURL_TWITTER");
		string opened = Host.output.Last();
		Assert.StartsWith("open: http://twitter.com/intent/tweet?text=%E2%97%8F%E2%97%8F%E7%82%B9GET", opened);
		// WebUtility.UrlEncode writes a newline as %0A and escapes ':' and '/', as the expected
		// ending shows.
		Assert.EndsWith("+%0Ahttp%3A%2F%2Fshare.example%2Fgame", opened);
	}

	[Fact]
	public void DebugOverlay_TogglesAndSwitchesPages_AndANewOverlayRestoresBoth()
	{
		var overlay = new GameObject("DSDebugMoniter");
		overlay.AddComponent<DSDebugMoniter>();
		Host.Frame();
		Assert.Contains("1920:1080", Host.screen);
		Assert.Contains("480.0dpi", Host.screen);
		Assert.Contains("Memory size", Host.screen);
		Host.Click("Memory");
		Host.Frame();
		Assert.Contains("30.0 fps", Host.screen);
		Host.Click("Dbg Info :OFF");
		Frames(2);
		// The first frame handles the click; the second draws only the toggle button.
		Assert.Equal("[Dbg Info :ON]\n", Host.screen);
		Object.Destroy(overlay);
		Host.Frame();
		new GameObject("DSDebugMoniter").AddComponent<DSDebugMoniter>();
		Host.Frame();
		Assert.Equal("[Dbg Info :ON]\n", Host.screen);
		Host.Click("Dbg Info :ON");
		Frames(2);
		Assert.Contains("[FPS]", Host.screen);
	}

	[Fact]
	public void ScreenPoints_AreLoggedAtStart()
	{
		// Screen is static and not restored by Reset, so the size is set here; the expected centre
		// 540, 960 is half of 1080 by 1920.
		Screen.width = 1080;
		Screen.height = 1920;
		new GameObject("DSScreenManager").AddComponent<DSScreenManager>();
		Host.Frame();
		Assert.Equal(new[] { "log: ScreenSize:1080, 1920", "log: ScreenCenter:540, 960", "log: ScreenCenterRight:1080, 960", "log: ScreenCenterLeft:0, 960", "log: ScreenTopCenter:540, 0" }, Host.output);
	}

	[Fact]
	public void Scrolling_TexturesMoveWithTime_TheFloorStopsAfterDead_AndParticlesPlay()
	{
		var floor = new GameObject("MoveFloor");
		var material = floor.AddComponent<Renderer>().material;
		floor.AddComponent<MoveFloor>();
		var chain = new GameObject("Kusari");
		chain.AddComponent<Renderer>();
		chain.AddComponent<MoveKusari>();
		// With no frame rate set since Reset, 30 frames of 1/30 s are one simulated second, so the
		// expected offsets are those reached after one second.
		Frames(30);
		Assert.Equal(1, material.GetTextureOffset("_MainTex").x, 3);
		Assert.Equal(10, chain.GetComponent<Renderer>().material.GetTextureOffset("_MainTex").x, 3);
		floor.GetComponent<MoveFloor>().Dead();
		Host.Frame();
		Assert.Equal(0, material.GetTextureOffset("_MainTex").x);
		var particles = new GameObject("Particle");
		particles.AddComponent<ParticleSystem>();
		particles.AddComponent<particle>();
		particles.SendMessage("PLAY");
		Assert.True(particles.GetComponent<ParticleSystem>().isPlaying);
	}
}
