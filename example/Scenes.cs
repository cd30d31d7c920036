/*
 * Builds by hand what the scenes and prefabs would hold, wiring each listener's public fields to
 * fresh child objects, and drives the stub engine by sending messages. Child and Add put objects
 * straight into the stub scene, Send calls a named method on the whole object, and Frame wraps one
 * Update with the keys held in that frame. Of the builders, only PlayScene sends Start itself;
 * callers send Start to the menus when they need it.
 */
using System.Linq;
using QuaneTro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity's part: builds what the scenes and prefabs hold and runs the engine's messages.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Holds the play scene's parts so callers reach them without searching by name or tag.
	/// </summary>
	public class Play
	{
		public GamePlayManager manager;
		public MenuMusicController music;
		public BallScript ball;
		public GameScript game;
		public HudMenuListener hud;
		public ViewEnvoirement view;
		public GameObject goal;
	}

	/// <summary>
	/// The stub GameObject constructor adds the object to the scene at once; an object with no
	/// parent is a root, which Roots lists.
	/// </summary>
	public static GameObject Child(string name, GameObject parent = null, string tag = "Untagged")
	{
		GameObject go = new GameObject(name) { tag = tag };
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// The new() constraint lets the stub AddComponent create T. Types named by RequireComponent,
	/// such as BallScript's Rigidbody, are added first, and Awake runs before this returns.
	/// </summary>
	public static T Add<T>(string name, GameObject parent = null, string tag = "Untagged") where T : Component, new()
	{
		return Child(name, parent, tag).AddComponent<T>();
	}

	/// <summary>
	/// The message goes to the script's whole object, so every script there that has the method
	/// runs it, not only the one passed; a script without the method is skipped.
	/// </summary>
	public static void Send(string message, params Component[] scripts)
	{
		foreach (Component script in scripts)
			script.gameObject.SendMessage(message);
	}

	/// <summary>One frame: Update on each script, with the keys pressed in this frame.</summary>
	public static void Frame(Component script, params KeyCode[] keys)
	{
		// Keys go in before Update and are cleared after it, so GetKeyDown is true only during
		// this frame; passing no keys gives a frame with none.
		Input.keysDown.UnionWith(keys);
		Send("Update", script);
		Input.keysDown.Clear();
	}

	/// <summary>The active object of that name, such as a prefab's "(Clone)".</summary>
	public static GameObject Find(string name)
	{
		// Inactive objects are skipped; among equal names the first created wins, and no match
		// gives null.
		return Object.FindObjectsOfType<GameObject>().FirstOrDefault(go => go.name == name);
	}

	public static string Roots()
	{
		// Names the active roots in creation order; after MainMenu on an empty scene this gives
		// "Ads, CanvasMainMenu".
		return string.Join(", ", Object.FindObjectsOfType<GameObject>().Where(go => go.transform.parent == null).Select(go => go.name));
	}

	public static MainMenuListener MainMenu()
	{
		// The AdController sits beside the menu, tagged UI, and its ChangeState prints the ad
		// state that tests look for.
		Add<AdController>("Ads", null, "UI");
		MainMenuListener menu = Add<MainMenuListener>("CanvasMainMenu");
		// A plain child, so tests read its activeSelf as the state of the sound-off icon.
		menu.soundOffSprite = Child("SoundOff", menu.gameObject);
		return menu;
	}

	public static EpisodeMenuListener EpisodeMenu(GameObject root)
	{
		// Attaches to an existing root, such as the clone that StartButtonClicked opened, instead
		// of making a new object.
		EpisodeMenuListener menu = root.AddComponent<EpisodeMenuListener>();
		menu.episodeTwoLock = Child("EpisodeTwoLock", root);
		menu.episodeThreeLock = Child("EpisodeThreeLock", root);
		menu.coinsLabel = Add<Text>("Coins", root);
		return menu;
	}

	/// <summary>A level button: named by its level, with the open and the lock overlay as children 0 and 1.</summary>
	public static LevelSelectionListener LevelButton(GameObject root, int level)
	{
		GameObject button = Child(level.ToString(), root);
		Child("Open", button);
		Child("Lock", button);
		// The listener goes on last, so its Awake runs with both overlays already in place.
		return button.AddComponent<LevelSelectionListener>();
	}

	public static Play PlayScene()
	{
		Play play = new Play();
		play.music = Add<MenuMusicController>("MenuMusic");
		play.manager = Add<GamePlayManager>("GamePlayManager");
		// Played before Start is sent, so this source already reports isPlaying when the manager
		// starts.
		play.manager.gameObject.AddComponent<AudioSource>().Play();
		GameObject player = Child("SoccerPlayer");
		// One unit behind the ball at the origin, so BallScript's kick direction, ball minus
		// player, is (0, 0, 1).
		player.transform.position = new Vector3(0, 0, -1);
		Add<Animator>("Model", player);
		play.ball = Add<BallScript>("Ball", null, "Player");
		play.ball.gameObject.AddComponent<Renderer>();
		play.ball.SoccerPlayer = player;
		// fireBall finds this object by the Game tag to count strokes; without the tag the lookup
		// gives null and the call throws.
		play.game = Add<GameScript>("Game", null, "Game");
		// ViewEnvoirement requires the Camera, and the stub's Camera.main looks up the MainCamera
		// tag.
		play.view = Add<ViewEnvoirement>("Main Camera", null, "MainCamera");
		// Finish is the tag that BallScript's OnCollisionEnter checks.
		play.goal = Child("Goal", null, "Finish");

		// Program looks up the HUD tag after the goal to see whether the HUD is still shown.
		GameObject canvas = Child("CanvasHUD", null, "HUD");
		HudMenuListener hud = play.hud = canvas.AddComponent<HudMenuListener>();
		hud.strokes = Add<Text>("Strokes", canvas);
		hud.totalCoins = Add<Text>("Coins", canvas);
		hud.levelNumber = Add<Text>("Level", canvas);
		hud.powerBar = Add<Image>("PowerBar", canvas).gameObject;
		// The stub Image starts full at 1, so the bar is emptied here.
		hud.powerBar.GetComponent<Image>().fillAmount = 0;
		hud.slideVal = Add<Image>("Slide", canvas);
		hud.RestartPositionLable = Add<Text>("RestartLabel", canvas).gameObject;
		hud.buyStrokeButton = Child("BuyStroke", canvas);
		hud.hand = Child("Hand", canvas);
		hud.shootbtn = Child("Shoot", canvas);
		hud.joyStickButton = Child("JoyStickButton", canvas);
		hud.trailNode = Child("Trail", canvas);
		hud.restartposition = Child("Restart", canvas);
		hud.HitLable = Child("HitLabel", canvas);
		// Sent after every HUD field is set, in argument order, so the manager's Start runs before
		// the HUD's.
		Send("Start", play.manager, play.hud);
		return play;
	}
}
