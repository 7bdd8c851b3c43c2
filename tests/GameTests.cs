/*
 * Plays the example's scenes directly through Host. Each test loads a scene, sends touches,
 * trigger entries, collisions or key presses, advances frames, and then asserts on the scene name,
 * sprites, PlayerPrefs, quit state or script statics. Host, PlayerPrefs, Console.Out and the
 * script statics are shared by the whole process. For that reason parallel runs are turned off and
 * the constructor resets these before every test.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the example's scenes on the engine stand-in, from a fresh install.
/// </summary>
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this reset runs before each one: no scenes,
	/// objects, keys or saved values, volume 1, no quit.
	/// </summary>
	public GameTests()
	{
		Host.Reset();
		Scenes.Register();
		// Clears the ad session kept in a static, so a session from an earlier test doesn't carry
		// over.
		StartRevMob.revmob = null;
	}

	/// <summary>
	/// Unlike Program.Play, keeps running frames after a quit.
	/// </summary>
	private static void Play(int frames, float deltaTime = 0.5f)
	{
		for (int frame = 0; frame < frames; frame++)
		{
			Host.Frame(deltaTime);
		}
	}

	private static GameObject Find(string name)
	{
		return Host.Find(name);
	}

	/// <summary>
	/// The first frame starts the Levels entries; the two after the touch let the load take effect
	/// and start Level1's scripts.
	/// </summary>
	private static void EnterLevel1()
	{
		Host.Load("Levels");
		Play(1);
		Host.Touch(Find("Level1"));
		Play(2);
	}

	/// <summary>
	/// Swaps Console.Out only while the action runs, and the finally restores it even if the action
	/// throws.
	/// </summary>
	private static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	[Fact]
	public void SplashLoadsTheMenuOnceTwoSecondsHavePassedNotBefore()
	{
		// Three frames make 1.5 s, still on Teaser; the fourth, at 2 s, lands on Menu.
		Host.Load(Host.SceneNames[0]);
		Play(3);
		Assert.Equal("Teaser", Application.loadedLevelName);
		Play(1);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void BallEnteringAMenuTriggerLoadsItsLevelOrQuits()
	{
		Host.Load("Menu");
		// Quitting shows without a frame, but the load asked for by Play needs one.
		Host.Trigger(Find("Ball"), Find("Exit"));
		Assert.True(Host.HasQuit);
		Host.Trigger(Find("Ball"), Find("Play"));
		Play(1);
		Assert.Equal("Levels", Application.loadedLevelName);
	}

	[Fact]
	public void ContactByAnObjectNotTaggedPlayerChangesNothing()
	{
		Host.Load("Level1");
		Play(1);
		// Made after the load so it belongs to Level1; it has a collider but keeps the Untagged
		// tag.
		GameObject box = new GameObject("Box");
		box.AddComponent<Collider2D>();
		Host.Trigger(box, Find("Star1"));
		Host.Trigger(box, Find("Center"));
		Host.Collide(box, Find("Stickman"));
		Play(1);
		Assert.Equal(0, Score.Stars);
		Assert.NotNull(Find("Star1"));
		Assert.NotNull(Find("Stickman"));
		Assert.False(Find("WinGame").activeSelf);
		// Loading Menu removed the first box, so a new one is made.
		Host.Load("Menu");
		box = new GameObject("Box");
		box.AddComponent<Collider2D>();
		Host.Trigger(box, Find("Play"));
		Host.Trigger(box, Find("Exit"));
		Play(1);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.False(Host.HasQuit);
	}

	[Fact]
	public void LevelSelectLocksEntriesBeyondProgressAndShowsTheBestStars()
	{
		// An empty builder lets Level2 load with no objects.
		Host.AddScene("Level2", () => { });
		// With application 1, entries 1 and 2 are open, showing stars from Score0 (3) and Score1
		// (1), while entry 3 shows Lock and no stars.
		PlayerPrefs.SetFloat("application", 1f);
		PlayerPrefs.SetFloat("Score0", 3f);
		PlayerPrefs.SetFloat("Score1", 1f);
		Host.Load("Levels");
		Play(1);
		Assert.Equal("S3", Scenes.SpriteOf("Stars1"));
		Assert.Equal("Level2", Scenes.SpriteOf("Level2"));
		Assert.Equal("S1", Scenes.SpriteOf("Stars2"));
		Assert.Equal("Lock", Scenes.SpriteOf("Level3"));
		Assert.Equal("none", Scenes.SpriteOf("Stars3"));
		Host.Touch(Find("Level3"));
		Play(1);
		Assert.Equal("Levels", Application.loadedLevelName);
		Host.Touch(Find("Level2"));
		Play(1);
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void PlainButtonLoadsItsLevelAndRetryReloadsItsOwnScene()
	{
		Host.Load("Level1");
		// Activating WinGame makes Retry and ToLevels active in the hierarchy, so the next frame
		// starts them; the reload rebuilds WinGame as inactive.
		Find("WinGame").SetActive(true);
		Play(1);
		Host.Touch(Find("Retry"));
		Play(1);
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.False(Find("WinGame").activeSelf);
		Find("WinGame").SetActive(true);
		Play(1);
		Host.Touch(Find("ToLevels"));
		Play(1);
		Assert.Equal("Levels", Application.loadedLevelName);
	}

	[Fact]
	public void PressingTheControlTurnsTheWheelByMaxAFrameUntilReleased()
	{
		// max is set before the first frame, so Start already sees 3; two held frames make 2 × 3 =
		// 6 degrees.
		Host.Load("Level1");
		((Control)Find("Control").GetComponent(typeof(Control))).max = 3;
		Host.Touch(Find("Control"));
		Play(2);
		Assert.Equal(6f, Find("Wheel").transform.eulerAngles.z);
		Host.Release(Find("Control"));
		Play(2);
		Assert.Equal(6f, Find("Wheel").transform.eulerAngles.z);
	}

	[Fact]
	public void EachStarTakenCountsOnceAndStarsGUIShowsTheCount()
	{
		Host.Load("Level1");
		// A third star lets the loop take three, with the count going 0, 1, 2, 3.
		new GameObject("Star3").AddComponent<Star>();
		Play(1);
		for (int count = 0; count < 3; count++)
		{
			Assert.Equal("S" + count, Scenes.SpriteOf("StarsGUI"));
			Host.Trigger(Find("Ball"), Find("Star" + (count + 1)));
			Play(1);
			Assert.Equal(count + 1, Score.Stars);
			Assert.Null(Find("Star" + (count + 1)));
		}
		Assert.Equal("S3", Scenes.SpriteOf("StarsGUI"));
	}

	[Fact]
	public void StickmanHitByTheBallIsRemoved()
	{
		Host.Load("Level1");
		// No frame is needed, because Destroy removes the object at once.
		Host.Collide(Find("Ball"), Find("Stickman"));
		Assert.Null(Find("Stickman"));
	}

	[Fact]
	public void ReachingTheCentreShowsTheWinPanelAndSavesProgressAndStars()
	{
		// From a fresh save: two stars, then the centre, gives Score0 2 and application 1.
		EnterLevel1();
		GameObject ball = Find("Ball");
		Host.Trigger(ball, Find("Star1"));
		Host.Trigger(ball, Find("Star2"));
		Host.Trigger(ball, Find("Center"));
		Play(2);
		Assert.True(Find("WinGame").activeSelf);
		Assert.Null(Find("Ball"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("application"));
		Assert.Equal(2f, PlayerPrefs.GetFloat("Score0"));
	}

	[Fact]
	public void ReplayingAnEarlierLevelWithFewerStarsKeepsProgressAndTheBest()
	{
		// Replaying level 1 with one star keeps both the higher progress (2) and the best score
		// (3).
		PlayerPrefs.SetFloat("application", 2f);
		PlayerPrefs.SetFloat("Score0", 3f);
		EnterLevel1();
		Host.Trigger(Find("Ball"), Find("Star1"));
		Host.Trigger(Find("Ball"), Find("Center"));
		Play(2);
		Assert.Equal(2f, PlayerPrefs.GetFloat("application"));
		Assert.Equal(3f, PlayerPrefs.GetFloat("Score0"));
	}

	[Fact]
	public void SoundToggleFlipsAndSavesTheVolumeStartingOn()
	{
		Host.Load("Menu");
		Play(1);
		Assert.Equal("tVolume", Scenes.SpriteOf("Sound"));
		Host.Touch(Find("Sound"));
		Play(1);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("fVolume", Scenes.SpriteOf("Sound"));
		// The defaults passed to GetInt differ here (1) and below (0), so each assertion can only
		// pass on a saved value.
		Assert.Equal(0, PlayerPrefs.GetInt("volume", 1));
		Host.Touch(Find("Sound"));
		Play(1);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("tVolume", Scenes.SpriteOf("Sound"));
		Assert.Equal(1, PlayerPrefs.GetInt("volume", 0));
	}

	[Fact]
	public void ClickOnAnAudioVolumeThatIsNotTheToggleChangesNothing()
	{
		Host.Load("Menu");
		// A plain AudioVolume keeps button false.
		GameObject plain = new GameObject("Plain");
		plain.AddComponent<AudioVolume>();
		Play(1);
		Host.Touch(plain);
		Play(1);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("volume", 1));
	}

	[Fact]
	public void MusicObjectSurvivesSceneLoads()
	{
		Host.Load("Menu");
		// Taken before the load, so Assert.Contains checks that same instance survived.
		GameObject music = Find("Music");
		Host.Trigger(Find("Ball"), Find("Play"));
		Play(1);
		Assert.Contains(music, Host.Objects);
		Assert.Null(Find("Sound"));
	}

	[Fact]
	public void WinScreenShowsThePickedBackground()
	{
		Host.Load("Level1");
		Play(1);
		// Activated after the first frame, so BackgroundWin starts only in the second, after
		// Background has picked Num.
		Find("WinGame").SetActive(true);
		Play(1);
		Assert.Equal("Background" + Background.Num, Scenes.SpriteOf("Background"));
		Assert.Equal(Scenes.SpriteOf("Background"), Scenes.SpriteOf("WinBackground"));
	}

	[Fact]
	public void EscapeGoesBackFromANazadSceneAndQuitsFromAQuitScene()
	{
		Host.Load("Level1");
		// In Level1, nazad targets Levels.
		Host.Press(KeyCode.Escape);
		Play(1);
		Assert.Equal("Levels", Application.loadedLevelName);
		Host.Load("Menu");
		// Starts Menu's scripts first, and shows that no quit happens without the key.
		Play(1);
		Assert.False(Host.HasQuit);
		Host.Press(KeyCode.Escape);
		Play(1);
		Assert.True(Host.HasQuit);
	}

	[Fact]
	public void AdSessionStartsWithTheAppIdsAndShowsABottomBanner()
	{
		string printed = Printed(() =>
		{
			Host.Load("Menu");
			Play(1);
		});
		Assert.Contains("RevMob app id for Android: YOUR_ANDROID_APP_ID", printed);
		Assert.Contains("Bottom banner at x 320, y 670, 640 by 50", printed);
	}

	[Fact]
	public void SecondBannerShowsOnlyAfter30Seconds()
	{
		Host.Load("Menu");
		// Split on "banner" minus one counts its occurrences in the captured text: one within 31
		// one-second frames, then one more in the next frame.
		Assert.Equal(1, Printed(() => Play(31, 1f)).Split("banner").Length - 1);
		Assert.Equal(1, Printed(() => Play(1, 1f)).Split("banner").Length - 1);
	}

	[Fact]
	public void CalvelinCircleTurnsOneDegreeAFrame()
	{
		Host.Load("Menu");
		// Three frames give 3 degrees even though each frame is 0.5 s.
		Play(3);
		Assert.Equal(3f, Find("Circle").transform.eulerAngles.z);
	}
}
