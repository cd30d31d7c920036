/*
 * Drives the gameplay scene through the shared Scenes helper and checks what the HUD, ball, game
 * counters, saved progress and log output show afterwards. Most tests call Begin to build the
 * scene, start the game and run one HUD frame, then step frames by hand with Time.deltaTime set to
 * a fixed value so timers and the power bar move by known amounts. The play field holds the
 * current scene for the helpers, so Bar and Kick are only valid after Begin or PlayScene has
 * assigned it.
 */
using QuaneTro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests : GameTest
{
	Scenes.Play play;

	/// <summary>
	/// Builds a fresh play scene and starts the game, then runs one HUD frame so labels and
	/// controls reflect the started state before a test acts.
	/// </summary>
	Scenes.Play Begin()
	{
		play = Scenes.PlayScene();
		play.hud.StartGame();
		Scenes.Frame(play.hud);
		return play;
	}

	/// <summary>
	/// Reads the power bar's Image on each access, so it follows whichever scene play currently
	/// holds.
	/// </summary>
	Image Bar { get { return play.hud.powerBar.GetComponent<Image>(); } }

	/// <summary>
	/// The first shoot click starts the bar moving, the frames let it swing, and the second click
	/// releases the kick, which lands on the frame after the release.
	/// </summary>
	void Kick(int frames)
	{
		play.hud.ShootButtonClicked();
		for (int i = 0; i < frames; i++)
			Scenes.Frame(play.hud);
		play.hud.ShootButtonClicked();
		Scenes.Frame(play.hud);
	}

	[Fact]
	public void PlayStartLoadsTheLevelSavesProgressAndSendsTheEvent()
	{
		// Level 3 is set before the scene loads, so the level prefab, the saved value and the
		// analytics line all come from it.
		ControllerScript.CURRENT_PLAYING_LEVEL = 3;
		Scenes.PlayScene();
		Assert.NotNull(Scenes.Find("Level3(Clone)"));
		Assert.True(BallScript.ballSet);
		Assert.Equal(1, GameConstants.getinitialMaximumLevelPlayed());
		Assert.Contains("Analytics event LevelNumber: level=3", Printed);
	}

	[Fact]
	public void LevelsAboveThirtyKeepTheirOwnBestAndOldLevelsSendNoEvent()
	{
		// With 31 saved as the best, playing 33 stores 32 as the best and logs levelHigh=33, while
		// replaying 31 or playing 4 below a saved initial value of 5 logs no level event.
		GameConstants.saveMaximumLevelPlayed(31);
		ControllerScript.CURRENT_PLAYING_LEVEL = 33;
		Scenes.Add<GamePlayManager>("GamePlayManager").instantiateLevel();
		Assert.Equal(32, GameConstants.getMaximumLevelPlayed());
		Assert.Equal(0, GameConstants.getinitialMaximumLevelPlayed());
		Assert.Contains("levelHigh=33", Printed);
		ControllerScript.CURRENT_PLAYING_LEVEL = 31;
		Scenes.Add<GamePlayManager>("GamePlayManager").instantiateLevel();
		Assert.Equal(0, GameConstants.getinitialMaximumLevelPlayed());
		Assert.DoesNotContain("level=31", Printed);

		GameConstants.saveinitialMaximumLevelPlayed(5);
		ControllerScript.CURRENT_PLAYING_LEVEL = 4;
		Scenes.Add<GamePlayManager>("GamePlayManager").instantiateLevel();
		Assert.DoesNotContain("level=4", Printed);
	}

	[Fact]
	public void HudStartShowsTheRoundAndStartGameShowsTheControlsAndTutorial()
	{
		play = Scenes.PlayScene();
		// Before StartGame the HUD already shows round 1 and 50 coins but hides the shoot and
		// buy-stroke buttons.
		Assert.Equal("1", play.hud.levelNumber.text);
		Assert.Equal("50", play.hud.totalCoins.text);
		Assert.False(play.hud.buyStrokeButton.activeSelf);
		Assert.False(play.hud.shootbtn.activeSelf);
		play.hud.StartGame();
		Scenes.Frame(play.hud);
		// On level 1 with no strokes used the label reads 10, and the shoot test shows it dropping
		// to 9 after one kick, so it counts strokes left.
		Assert.Equal("10", play.hud.strokes.text);
		Assert.True(play.hud.shootbtn.activeSelf && play.hud.powerBar.activeSelf && play.hud.restartposition.activeSelf);
		Assert.True(play.hud.hand.activeSelf && play.hud.joyStickButton.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void NoTutorialAfterTheFirstLevelAndBuyButtonAtOneStrokeLeft()
	{
		ControllerScript.CURRENT_PLAYING_LEVEL = 2;
		play = Scenes.PlayScene();
		// Seven strokes already used on level 2 leaves one shown, which is the case where the
		// buy-stroke button appears.
		play.game.currentNumberOfStrokes = 7;
		play.hud.StartGame();
		// The tutorial hand is checked before any frame runs, so it is StartGame itself that keeps
		// it hidden past level 1.
		Assert.False(play.hud.hand.activeSelf);
		Scenes.Frame(play.hud);
		Assert.Equal("1", play.hud.strokes.text);
		Assert.True(play.hud.buyStrokeButton.activeSelf);
	}

	[Fact]
	public void ShootSwingsTheBarAndKicksWithItsPowerCountingAStroke()
	{
		Begin();
		// At 0.5 seconds per frame the asserted fills fit a step of 0.25 per frame that turns back
		// at full: 0.25, 0.5, 0.75, 1.0, 0.75, then 0.5 on the frame before the release, which
		// matches the ball speed of 0.5 times kickForce.
		Time.deltaTime = 0.5f;
		play.hud.ShootButtonClicked();
		Assert.True(play.hud.HitLable.activeSelf);
		Scenes.Frame(play.hud);
		Assert.Equal(0.25f, Bar.fillAmount, 3);
		for (int i = 0; i < 4; i++)
			Scenes.Frame(play.hud);
		Assert.Equal(0.75f, Bar.fillAmount, 3);
		Scenes.Frame(play.hud);
		play.hud.ShootButtonClicked();
		Scenes.Frame(play.hud);

		Assert.False(play.hud.shootbtn.activeSelf || play.hud.HitLable.activeSelf);
		Assert.Equal(1, play.game.getNomStrokes());
		Assert.Equal("9", play.hud.strokes.text);
		Assert.Equal(new Vector3(0, 0, 0.5f * play.ball.kickForce).ToString(), play.ball.GetComponent<Rigidbody>().velocity.ToString());
		Assert.False(play.ball.SoccerPlayer.GetComponentInChildren<Animator>().GetBool("medium"));
		Assert.True(play.ball.SoccerPlayer.GetComponentInChildren<Animator>().GetBool("idle"));
	}

	[Fact]
	public void BuyingAStrokeSpendsCoinsByButtonOrLeftControlAndShowsTheToastWhenShort()
	{
		Begin();
		// Starting from 9 strokes and 50 coins, a LeftControl frame buys one for 25 coins (50 to
		// 25, 9 to 8), the button buys another (25 to 0, 8 to 7), and a third try at 0 coins
		// leaves 7, sets NotEnoughCoins and shows the toast.
		play.game.currentNumberOfStrokes = 9;
		Scenes.Frame(play.hud, KeyCode.LeftControl);
		Assert.Equal(25, GameConstants.getCoins());
		Assert.Equal(8, play.game.getNomStrokes());
		Assert.False(play.hud.buyStrokeButton.activeSelf);

		play.hud.buyStrokeButtonClicked();
		Assert.Equal(0, GameConstants.getCoins());
		play.hud.buyStrokeButtonClicked();
		Assert.Equal(7, play.game.getNomStrokes());
		Assert.True(GameConstants.NotEnoughCoins);
		Assert.NotNull(Scenes.Find("Toast(Clone)"));
	}

	[Fact]
	public void PauseOpensThePauseMenuOnceAndStopsTime()
	{
		Begin();
		// Two Escape frames still leave a single pause menu because the paused flag is already set
		// by the first.
		Scenes.Frame(play.hud, KeyCode.Escape);
		Scenes.Frame(play.hud, KeyCode.Escape);
		Assert.Single(Object.FindObjectsOfType<GameObject>(), go => go.name == "CanvasPauseMenu(Clone)");
		Assert.True(GameConfig.getPaused());
		Assert.Equal(0, Time.timeScale);

		// Clearing the flag lets the button open a second menu beside the first, so the once-only
		// guard rests on the flag, not on the menu already being open.
		GameConfig.setPaused(false);
		play.hud.PauseButtonClicked();
		Assert.True(GameConfig.getPaused());
		Assert.Equal(2, System.Array.FindAll(Object.FindObjectsOfType<GameObject>(), go => go.name == "CanvasPauseMenu(Clone)").Length);
	}

	[Fact]
	public void RestartPutsTheBallBackWhereTheLastKickLeftFrom()
	{
		Begin();
		Scenes.Frame(play.hud);
		Assert.Equal("0", play.hud.RestartPositionLable.GetComponent<Text>().text);
		// The ball is kicked from (1,0,2) and then moved, and a new shoot press starts the bar
		// before restarting, so the restart must also stop the bar and hide the hit label.
		play.ball.transform.position = new Vector3(1, 0, 2);
		Kick(3);
		play.ball.transform.position = new Vector3(5, 0, 9);
		play.hud.ShootButtonClicked();
		play.hud.restartballposition();
		Scenes.Frame(play.hud);
		Assert.Equal(new Vector3(1, 0, 2), play.ball.transform.position);
		Assert.Equal(Vector3.zero, play.ball.GetComponent<Rigidbody>().velocity);
		Assert.False(play.hud.Powerupdown || play.hud.HitLable.activeSelf);
		// The restart label goes from 0 to 1, counting restarts.
		Assert.Equal("1", play.hud.RestartPositionLable.GetComponent<Text>().text);
	}

	[Fact]
	public void ViewModeSwitchesBetweenNormalAndWideView()
	{
		Begin();
		// ViewMode toggles, so two calls leave the camera back at the normal field of view.
		play.hud.ViewMode();
		Assert.Equal(play.view.wideFieldView, Camera.main.fieldOfView);
		play.hud.ViewMode();
		Assert.Equal(play.view.normalFieldView, Camera.main.fieldOfView);
	}

	[Fact]
	public void MagnetEndsAfterItsTimeAndTheBallTextureReturns()
	{
		Begin();
		GameConstants.magnet = true;
		// With one-second frames the magnet is still on after five frames and off after the sixth,
		// when the ball texture goes back to ball_col.
		Time.deltaTime = 1;
		for (int i = 0; i < 5; i++)
			Scenes.Frame(play.hud);
		Assert.True(GameConstants.magnet);
		Scenes.Frame(play.hud);
		Assert.False(GameConstants.magnet);
		Assert.Equal("ball_col", play.ball.GetComponent<Renderer>().material.mainTexture.name);
	}

	[Fact]
	public void JoystickTutorialMovesTheHand()
	{
		Begin();
		// Clicking the joystick tutorial hides its button and moves and tilts the hand to its next
		// pose.
		play.hud.joystickClicked();
		Assert.False(play.hud.joyStickButton.activeSelf);
		Assert.Equal(new Vector3(250, -150, -20), play.hud.hand.transform.localPosition);
		Assert.Equal(Quaternion.Euler(0, 0, -18), play.hud.hand.transform.rotation);
	}

	[Fact]
	public void GoalEndsTheLevelWithTheSummaryOrTheRateMenuUntilRated()
	{
		Begin();
		// A collision with the goal ends the round: the HUD is gone, the manager's sound stops,
		// music keeps playing and time is frozen.
		Send(play, "SummaryMenu(Clone)");
		Assert.False(GameObject.FindGameObjectWithTag("HUD"));
		Assert.False(play.manager.GetComponent<AudioSource>().isPlaying);
		Assert.True(play.music.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0, Time.timeScale);

		// In this sequence the second finish shows the rate menu and the third the summary; after
		// the app is marked rated, with the finish counter set to 4, only the summary appears.
		Send(Begin(), "RateUsMenu(Clone)");
		Send(Begin(), "SummaryMenu(Clone)");
		ControllerScript.numberOfTimesGameFinish = 4;
		ControllerScript.userHasRatedApp();
		Send(Begin(), "SummaryMenu(Clone)");
		Assert.Null(Scenes.Find("RateUsMenu(Clone)"));
	}

	/// <summary>
	/// Sends a goal collision to the ball, checks that the named menu opened, then reloads the
	/// gameplay scene so the next Begin starts clean.
	/// </summary>
	static void Send(Scenes.Play round, string menu)
	{
		round.ball.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = round.goal });
		Assert.NotNull(Scenes.Find(menu));
		Application.LoadLevel(ControllerScript.GAME_PLAY_SCENE);
	}
}
