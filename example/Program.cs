/*
 * Plays one scripted session from the first registered scene, printing what the player would see
 * after each step. Main alternates two kinds of steps: host events (touches, releases, trigger
 * entries, collisions, key presses) sent straight to objects of the loaded scene, and Play, which
 * advances half-second frames. A scene change asked for by a script only takes effect at the end
 * of a Host.Frame. Because of that, each step that leads to a new scene is followed by enough Play
 * frames before Main looks up that scene's objects.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: plays one session on the engine stand-in as a player and the physics would, frame by frame,
/// and prints what the scripts show.
/// </summary>
public static class Program
{
	/// <summary>
	/// Set the first time a load lands in a scene holding an object named Music, then kept, so
	/// later loads report whether that same instance is still in Host.Objects.
	/// </summary>
	private static GameObject music;

	public static void Main()
	{
		Scenes.Register();
		Host.Load(Host.SceneNames[0]);
		// Counts simulated seconds at 0.5 per frame; if the fourth frame performs the load, the
		// loop ends with time 2.
		float time = 0f;
		while (Application.loadedLevelName == "Teaser")
		{
			Program.Play(1);
			time += 0.5f;
		}
		Console.WriteLine("The splash gave way to " + Application.loadedLevelName + " after " + time + " s");
		// Host.Frame calls Start only inside a frame, so this lets the new Menu scripts start
		// before the touch.
		Program.Play(1);
		Host.Touch(Host.Find("Sound"));
		Program.Play(1);
		Console.WriteLine("Sound toggle clicked: AudioListener.volume " + AudioListener.volume + ", sprite " + Scenes.SpriteOf("Sound"));
		// The ball entering Play only asks for a load, which lands at the end of a frame; the
		// second frame starts the new scene's scripts.
		Host.Trigger(Host.Find("Ball"), Host.Find("Play"));
		Program.Play(2);
		// Levels has no Level2 builder, and Host.Load would throw on that name, so this step
		// relies on the entry staying locked on a fresh save.
		Host.Touch(Host.Find("Level2"));
		Program.Play(1);
		Console.WriteLine("Locked level 2 clicked: still in " + Application.loadedLevelName + ", it shows " + Scenes.SpriteOf("Level2"));
		Host.Touch(Host.Find("Level1"));
		Program.Play(2);
		Console.WriteLine("Background: " + Scenes.SpriteOf("Background"));
		Transform wheel = Host.Find("Wheel").transform;
		Host.Touch(Host.Find("Control"));
		Program.Play(5);
		Console.WriteLine("Control held for 5 frames: the wheel is at " + wheel.eulerAngles.z + " degrees");
		Host.Release(Host.Find("Control"));
		Program.Play(3);
		Console.WriteLine("Control released, 3 frames later: the wheel is at " + wheel.eulerAngles.z + " degrees");
		// Trigger and Collide deliver at once, with no frame, so all three contacts happen before
		// the Play that follows.
		GameObject ball = Host.Find("Ball");
		Host.Trigger(ball, Host.Find("Star1"));
		Host.Trigger(ball, Host.Find("Star2"));
		Host.Collide(ball, Host.Find("Stickman"));
		Program.Play(1);
		Console.WriteLine("Both stars taken: StarsGUI shows " + Scenes.SpriteOf("StarsGUI") + "; stickman " + Program.Presence("Stickman"));
		Host.Trigger(ball, Host.Find("Center"));
		Program.Play(2);
		Console.WriteLine("Centre reached: WinGame shown " + Host.Find("WinGame").activeSelf + ", win background " + Scenes.SpriteOf("WinBackground") + ", sphere " + Program.Presence("Ball"));
		Console.WriteLine("Saved: Score0 " + PlayerPrefs.GetFloat("Score0") + ", application " + PlayerPrefs.GetFloat("application"));
		Host.Touch(Host.Find("ToLevels"));
		Program.Play(2);
		for (int level = 1; level <= 3; level++)
		{
			Console.WriteLine("Level " + level + " shows " + Scenes.SpriteOf("Level" + level) + ", stars " + Scenes.SpriteOf("Stars" + level));
		}
		// The key reads as pressed only during the next frame, because Host.Frame clears keys
		// after Update.
		Host.Press(KeyCode.Escape);
		Program.Play(2);
		Host.Trigger(Host.Find("Ball"), Host.Find("Exit"));
		Program.Play(1);
		Console.WriteLine("Exit trigger: quit " + Host.HasQuit);
	}

	/// <summary>
	/// Runs frames of half a second, telling of each scene load and whether the music object is still there.
	/// </summary>
	private static void Play(int frames)
	{
		// Stops early once a script has quit, so no frames run after Application.Quit.
		for (int frame = 0; frame < frames && !Host.HasQuit; frame++)
		{
			// Taken before the frame because a load requested during it replaces the scene at the
			// frame's end.
			string scene = Application.loadedLevelName;
			Host.Frame(0.5f);
			if (Application.loadedLevelName != scene)
			{
				// The null-coalescing assignment keeps the first Music found rather than looking
				// it up again after each load.
				Program.music = Program.music ?? Host.Find("Music");
				Console.WriteLine("Loaded " + Application.loadedLevelName + (Program.music == null ? "" : "; music object there: " + Host.Objects.Contains(Program.music)));
			}
		}
	}

	private static string Presence(string objectName)
	{
		// Destroy removes the object from Host.Objects, so Find returns null at once.
		return Host.Find(objectName) == null ? "gone" : "still there";
	}
}
