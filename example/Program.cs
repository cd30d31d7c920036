/*
 * Plays one session with no engine. It builds the main menu and presses Start, then attaches the
 * episode menu to the clone that opened and picks episode 1 and level 1. It then builds the play
 * scene, kicks twice and fakes the goal collision, printing labels and the root objects after each
 * step. Each step finds its menu by the "(Clone)" name that the previous button created, so the
 * steps only work in this order. Statics such as CURRENT_PLAYING_EPISODE carry each choice into
 * the next scene.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: walks from the main menu through one round, doing the engine's part, and prints what
/// the game shows on the way.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Console.WriteLine("== Main menu");
		MainMenuListener mainMenu = Scenes.MainMenu();
		Scenes.Send("Start", mainMenu);
		// On a fresh device SOUND_KEY is unset, so isSoundOn reads its default of 1 and prints
		// True.
		Console.WriteLine("Coins: " + GameConstants.getCoins() + ", sound on: " + ControllerScript.isSoundOn());
		mainMenu.StartButtonClicked();
		// Roots lists only active top-level objects, so a destroyed menu drops out and the new
		// "(Clone)" appears.
		Console.WriteLine("Opened: " + Scenes.Roots());

		Console.WriteLine("== Episode menu");
		// Find gives null if StartButtonClicked opened nothing, and EpisodeMenu would then throw
		// on the null root.
		EpisodeMenuListener episodeMenu = Scenes.EpisodeMenu(Scenes.Find("EpisodeSelectionMenu(Clone)"));
		Scenes.Send("Start", episodeMenu);
		Console.WriteLine("Coins: " + episodeMenu.coinsLabel.text);
		episodeMenu.EpisodeOnceButtonClicked();
		Console.WriteLine("Opened: " + Scenes.Roots());

		Console.WriteLine("== Level selection, episode " + ControllerScript.CURRENT_PLAYING_EPISODE);
		// Button "1" is open on a fresh device, because getMaximumUnlockLevel defaults to 1 for
		// each episode.
		Scenes.LevelButton(Scenes.Find("CanvasLevelSelection(Clone)"), 1).OnthisButtonClick();

		Console.WriteLine("== Play, level " + ControllerScript.CURRENT_PLAYING_LEVEL);
		// Loading GamePlay empties the stub scene, so the play scene is built here by hand.
		Scenes.Play play = Scenes.PlayScene();
		Console.WriteLine("Scene: " + Scenes.Roots());
		play.hud.StartGame();
		Scenes.Frame(play.hud);
		Console.WriteLine("Strokes left: " + play.hud.strokes.text + ", coins: " + play.hud.totalCoins.text);
		// Each Frame below sends Update with this step, so 10 and 6 frames cover 1.0 and 0.6
		// seconds of game time.
		Time.deltaTime = 0.1f;
		foreach (int frames in new[] { 10, 6 })
		{
			play.hud.ShootButtonClicked();
			for (int i = 0; i < frames; i++)
				Scenes.Frame(play.hud);
			Console.WriteLine("Kick at power " + play.hud.powerBar.GetComponent<UnityEngine.UI.Image>().fillAmount);
			play.hud.ShootButtonClicked();
			Scenes.Frame(play.hud);
			// The ball sits at the origin and the player at (0, 0, -1), so fireBall kicks along +z
			// with power times kickForce 20; a power of 0.5 adds (0, 0, 10). The stub Rigidbody
			// adds the force to velocity, which fireBall never clears between kicks.
			Console.WriteLine("Ball velocity " + play.ball.GetComponent<Rigidbody>().velocity + ", strokes left: " + play.hud.strokes.text);
		}

		Console.WriteLine("== Ball reaches the goal");
		// BallScript reacts only to a collision with an object tagged Finish, which the goal is,
		// and then sends displaySummaryDilog to GamePlayManager.
		play.ball.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = play.goal });
		// The cast uses Object's implicit bool, so a missing or destroyed HUD prints False.
		Console.WriteLine("HUD shown: " + (bool)GameObject.FindGameObjectWithTag("HUD") + ", menu music playing: " + play.music.GetComponent<AudioSource>().isPlaying + ", time scale: " + Time.timeScale);
		Console.WriteLine("Scene: " + Scenes.Roots());
	}
}
