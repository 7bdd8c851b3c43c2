/*
 * Builds each scene from plain objects and scripts, and registers the builders so that Teaser gets
 * index 0, the scene that Program and the splash test load first. Each new GameObject joins
 * Host.Objects when it is constructed. AddComponent runs the script's Main and Awake at once, so
 * every field set after it returns is assigned after Awake but before Start, which Host.Frame runs
 * later. SpriteOf reads back the sprite name that Program and the tests print or assert.
 */
using UnityEngine;

/// <summary>
/// The game's scenes in their plainest form: objects with the scripts and inspector values each one needs,
/// registered in build order. Sprites are named blanks.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.AddScene("Teaser", Scenes.Teaser);
		Host.AddScene("Menu", Scenes.Menu);
		Host.AddScene("Levels", Scenes.Levels);
		Host.AddScene("Level1", Scenes.Level1);
	}

	/// <summary>
	/// The casts pass null through, so an object without a SpriteRenderer, or a name not found,
	/// ends in a NullReferenceException; a renderer with no sprite gives "none".
	/// </summary>
	public static string SpriteOf(string objectName)
	{
		Sprite sprite = ((SpriteRenderer)Host.Find(objectName).GetComponent(typeof(SpriteRenderer))).sprite;
		return sprite == null ? "none" : sprite.name;
	}

	private static void Teaser()
	{
		new GameObject("Teaser").AddComponent<Teaser>();
	}

	private static void Menu()
	{
		Scenes.Ball();
		// Set after Awake, so only Start and later code can see this target.
		new GameObject("Play").AddComponent<Menu>().appLevel = "Levels";
		new GameObject("Exit").AddComponent<Menu>().Exit = true;
		// The button starts out showing tVolume; the tests expect it to show tVolume on the first
		// frame at full volume.
		AudioVolume sound = Scenes.Drawn("Sound", "tVolume").AddComponent<AudioVolume>();
		sound.button = true;
		sound.fVolume = new Sprite("fVolume");
		sound.tVolume = new Sprite("tVolume");
		// The tests expect this object, unlike the rest of Menu, to stay in Host.Objects across a
		// scene load.
		new GameObject("Music").AddComponent<Audio>();
		new GameObject("Quit").AddComponent<Quit>();
		// One object carries both ad scripts.
		GameObject ads = new GameObject("Ads");
		ads.AddComponent<StartRevMob>();
		ads.AddComponent<Banner>();
		new GameObject("Circle").AddComponent<CalvelinCircle>();
	}

	private static void Levels()
	{
		new GameObject("AllScore").AddComponent<AllScore>()._Levels = new int[20];
		// Each entry's own sprite is named like the entry itself, while its stars object starts
		// with no sprite, so it reads "none" until a script sets one. The tests expect entry n to
		// show the stars saved under Score(n−1), for example Score0 for Level1.
		for (int level = 1; level <= 3; level++)
		{
			Button entry = Scenes.Drawn("Level" + level, "Level" + level).AddComponent<Button>();
			entry.Mission = true;
			entry.MissionChose = level;
			entry.LevelX = "Level" + level;
			entry.Stars = Scenes.Drawn("Stars" + level, null);
			entry.S0 = new Sprite("S0");
			entry.S1 = new Sprite("S1");
			entry.S2 = new Sprite("S2");
			entry.S3 = new Sprite("S3");
			entry.Lock = new Sprite("Lock");
		}
		new GameObject("Back").AddComponent<nazad>().LevelX = "Menu";
	}

	private static void Level1()
	{
		// Background0 through Background10, with one array instance shared by Background and
		// BackgroundWin; the tests expect the win screen to show the same pick.
		Sprite[] backgrounds = new Sprite[11];
		for (int index = 0; index < 11; index++)
		{
			backgrounds[index] = new Sprite("Background" + index);
		}
		Scenes.Drawn("Background", null).AddComponent<Background>().Backgrounds = backgrounds;
		new GameObject("Wheel").AddComponent<CircleAI>();
		new GameObject("Control").AddComponent<Control>();
		GameObject ball = Scenes.Ball();
		new GameObject("Star1").AddComponent<Star>();
		new GameObject("Star2").AddComponent<Star>();
		new GameObject("Stickman").AddComponent<Stickmans>();
		GameObject winGame = new GameObject("WinGame");
		// activeInHierarchy follows parents, so while WinGame is inactive its three children get
		// no Start, Update or messages.
		winGame.SetActive(false);
		GameObject winBackground = Scenes.Drawn("WinBackground", null);
		winBackground.AddComponent<BackgroundWin>().Backgrounds = backgrounds;
		GameObject retry = new GameObject("Retry");
		retry.AddComponent<Button>().Retry = true;
		GameObject toLevels = new GameObject("ToLevels");
		toLevels.AddComponent<Button>().LevelX = "Levels";
		// The chained assignment runs right to left, and each of the three parents ends up as
		// WinGame's transform.
		winBackground.transform.parent = retry.transform.parent = toLevels.transform.parent = winGame.transform;
		// Given the ball so that reaching the centre can act on it; the tests expect the ball to
		// be gone after a win.
		CenterWin center = new GameObject("Center").AddComponent<CenterWin>();
		center.WinGame = winGame;
		center.Sphere = ball;
		Score score = new GameObject("Score").AddComponent<Score>();
		score.LevelX = 1;
		score.LevelStarsScore = new int[20];
		StarsGUI starsGUI = Scenes.Drawn("StarsGUI", null).AddComponent<StarsGUI>();
		starsGUI.S0 = new Sprite("S0");
		starsGUI.S1 = new Sprite("S1");
		starsGUI.S2 = new Sprite("S2");
		starsGUI.S3 = new Sprite("S3");
		// Here Back leads to Levels, while in Levels it leads to Menu.
		new GameObject("Back").AddComponent<nazad>().LevelX = "Levels";
		new GameObject("Banner").AddComponent<Banner>();
	}

	/// <summary>
	/// Host.Trigger passes the ball's Collider2D, so the ball needs one; the Player tag is what the
	/// tests use to tell the ball from other objects.
	/// </summary>
	private static GameObject Ball()
	{
		GameObject ball = new GameObject("Ball");
		ball.tag = "Player";
		ball.AddComponent<Collider2D>();
		return ball;
	}

	/// <summary>
	/// Passing null for sprite gives a renderer with no sprite.
	/// </summary>
	private static GameObject Drawn(string name, string sprite)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.AddComponent<SpriteRenderer>().sprite = sprite == null ? null : new Sprite(sprite);
		return gameObject;
	}
}
