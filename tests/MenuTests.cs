/*
 * Drives the menu listeners through the Scenes helpers and checks their effects on PlayerPrefs,
 * statics, the stub scene and the printed log. GameTest resets these before each test, so saved
 * values such as coins and unlocked episodes start at their defaults, and a test that needs other
 * values sets them first. A dialog that a button opens appears only as a "(Clone)" placeholder, so
 * the test attaches the dialog script and its label itself before sending Start.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// The first Start runs with AdConstants.isfirstTime reset to true by GameTest and is expected
	/// to report OnBecomeActive; after a reload, Start reports OnMainMenu.
	/// </summary>
	[Fact]
	public void MainMenuShowsSoundAndTellsAdsFirstActiveThenMainMenu()
	{
		MainMenuListener menu = Scenes.MainMenu();
		Scenes.Send("Start", menu);
		Assert.False(menu.soundOffSprite.activeSelf);
		Assert.Contains("Ads: OnBecomeActive", Printed);

		// Saved before the reload: LoadLevel clears the scene but not PlayerPrefs, so the rebuilt
		// menu reads sound off.
		ControllerScript.toggleSoundOnOff(false);
		Application.LoadLevel("MainMenu");
		menu = Scenes.MainMenu();
		Scenes.Send("Start", menu);
		Assert.True(menu.soundOffSprite.activeSelf);
		Assert.Contains("Ads: OnMainMenu", Printed);
	}

	/// <summary>
	/// Each click flips the saved setting. The off case is checked first, because play only ever
	/// starts the stub source and nothing here stops it.
	/// </summary>
	[Fact]
	public void SoundToggleIsSavedAndMenuMusicPlaysOnlyWhileOn()
	{
		MainMenuListener menu = Scenes.MainMenu();
		MenuMusicController music = Scenes.Add<MenuMusicController>("MenuMusic");
		menu.SoundButtonClicked();
		music.play();
		Assert.True(menu.soundOffSprite.activeSelf);
		Assert.False(ControllerScript.isSoundOn());
		Assert.False(music.GetComponent<AudioSource>().isPlaying);

		menu.SoundButtonClicked();
		music.play();
		Assert.False(menu.soundOffSprite.activeSelf);
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
	}

	/// <summary>
	/// Only Settings leaves the main menu in place; every other button is expected to destroy it.
	/// ballStores opens the same BallStore prefab as the shop button.
	/// </summary>
	[Theory]
	[InlineData("StartButtonClicked", "EpisodeSelectionMenu(Clone)", true)]
	[InlineData("EditPlayerButtonClicked", "ChangePlayerMenu(Clone)", true)]
	[InlineData("GetCoinsButtonClicked", "CoinsShopMenu(Clone)", true)]
	[InlineData("SettingsButtonClicked", "GameSettingsMenu(Clone)", false)]
	[InlineData("ShopButtonClicked", "BallStore(Clone)", true)]
	[InlineData("ballStores", "BallStore(Clone)", true)]
	public void MainMenuButtonsOpenTheirMenus(string button, string opened, bool closesMainMenu)
	{
		MainMenuListener menu = Scenes.MainMenu();
		menu.gameObject.SendMessage(button);
		Assert.NotNull(Scenes.Find(opened));
		// !menu.gameObject uses Object's implicit bool, which is true once the menu object is
		// destroyed.
		Assert.Equal(closesMainMenu, !menu.gameObject);
	}

	[Fact]
	public void UnlockAllOpensEveryLevelOfEveryEpisode()
	{
		// The loop steps CURRENT_PLAYING_EPISODE because the level key is kept per episode.
		Scenes.MainMenu().unlockAll();
		Assert.Equal(3, ControllerScript.getMaximumUnlockEpisode());
		for (ControllerScript.CURRENT_PLAYING_EPISODE = 1; ControllerScript.CURRENT_PLAYING_EPISODE <= 3; ControllerScript.CURRENT_PLAYING_EPISODE++)
			Assert.Equal(12, ControllerScript.getMaximumUnlockLevel());
	}

	/// <summary>
	/// The stub OpenURL only logs, so the URLs are checked in the printed text; the package id
	/// comes from the stub AdConstants.
	/// </summary>
	[Fact]
	public void LinksOpenTheirPagesAndMoreGamesTellsTheAds()
	{
		MainMenuListener menu = Scenes.MainMenu();
		menu.TopScoresButtonClicked();
		menu.OpenFacebook();
		Scenes.Add<UIManager>("Shop").youtubeChannelButtonClicked();
		menu.MoreGamesButtonClicked();
		Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.example.app", Printed);
		Assert.Contains("Open URL: https://www.facebook.com/examplestudio", Printed);
		Assert.Contains("Open URL: https://channel.example/videos", Printed);
		Assert.Contains("Ads: OnMoreGames", Printed);
	}

	[Fact]
	public void BackKeyOnTheMainMenuQuits()
	{
		MainMenuListener menu = Scenes.MainMenu();
		// A frame with no key must not quit; only the frame that holds Escape does.
		Scenes.Frame(menu);
		Assert.DoesNotContain("Quit", Printed);
		Scenes.Frame(menu, KeyCode.Escape);
		Assert.Contains("Quit", Printed);
	}

	[Fact]
	public void EpisodeMenuLocksFollowTheUnlockedEpisodeAndOpensLevelsOrGoesBack()
	{
		ControllerScript.setMaximumUnlockEpisode(2);
		EpisodeMenuListener menu = Scenes.EpisodeMenu(Scenes.Child("EpisodeSelectionMenu"));
		Scenes.Send("Start", menu);
		// The implicit bool is false only for null or destroyed objects, so the open episode's
		// lock is expected destroyed, not just hidden.
		Assert.False(menu.episodeTwoLock);
		Assert.True(menu.episodeThreeLock);
		// The default coin count on a fresh device is 50.
		Assert.Equal("50", menu.coinsLabel.text);

		menu.EpisodeOnceButtonClicked();
		Assert.Equal(1, ControllerScript.CURRENT_PLAYING_EPISODE);
		Assert.Equal(GameConstants.GAME_MODE_PLAY_LEVELS, ControllerScript.GAME_MODE);
		Assert.NotNull(Scenes.Find("CanvasLevelSelection(Clone)"));
		Assert.False(menu.gameObject);

		// A fresh menu, because clicking episode 1 destroyed the first one.
		menu = Scenes.EpisodeMenu(Scenes.Child("EpisodeSelectionMenu"));
		menu.BackButtonClicked();
		Assert.NotNull(Scenes.Find("CanvasMainMenu(Clone)"));
	}

	[Fact]
	public void LockedEpisodeWithEnoughCoinsIsBoughtThroughTheConfirmDialog()
	{
		// Level 5 is saved under episode 1, so the assert after the purchase shows that episode 2
		// starts at level 1 and episode 1's level is untouched.
		GameConstants.updateCoins(1500);
		ControllerScript.setMaximumUnlockLevel(5);
		EpisodeMenuListener menu = Scenes.EpisodeMenu(Scenes.Child("EpisodeSelectionMenu"));
		menu.EpisodeTwoButtonClicked();
		GameObject dialog = Scenes.Find("CanvasConfirmPurchaseDialogue(Clone)");
		ConfirmPurchaseDialogueListener confirm = dialog.AddComponent<ConfirmPurchaseDialogueListener>();
		confirm.coinsLabel = Scenes.Add<Text>("Price", dialog);
		Scenes.Send("Start", confirm);
		// The label shows the static coinsRequiredToUnlock, which has to be set to 1000 before
		// Start runs.
		Assert.Equal("1000", confirm.coinsLabel.text);

		// Calls processUnlockItem on the first EpisodeMenuListener found, then destroys the
		// dialog's root; 1500 minus 1000 leaves 500.
		confirm.yesButtonClicked();
		Assert.Equal(500, GameConstants.getCoins());
		Assert.Equal(2, ControllerScript.getMaximumUnlockEpisode());
		Assert.Equal(1, ControllerScript.getMaximumUnlockLevel());
		ControllerScript.CURRENT_PLAYING_EPISODE = 1;
		Assert.Equal(5, ControllerScript.getMaximumUnlockLevel());
		Assert.NotNull(Scenes.Find("CanvasLevelSelection(Clone)"));
		Assert.False(dialog);
		Assert.False(menu.gameObject);
	}

	[Fact]
	public void LockedEpisodeWithTooFewCoinsShowsTheShortfall()
	{
		// With the default 50 coins, episode 3's 2000 is short by 1950, so only the get-coins
		// dialog opens and nothing unlocks.
		EpisodeMenuListener menu = Scenes.EpisodeMenu(Scenes.Child("EpisodeSelectionMenu"));
		menu.EpisodeThreeButtonClicked();
		Assert.Null(Scenes.Find("CanvasConfirmPurchaseDialogue(Clone)"));
		GameObject dialog = Scenes.Find("CanvasGetCoinsDialogue(Clone)");
		GetCoinsDIalogScript getCoins = dialog.AddComponent<GetCoinsDIalogScript>();
		getCoins.coinsLabel = Scenes.Add<Text>("Shortfall", dialog);
		Scenes.Send("Start", getCoins);
		Assert.Equal("1950", getCoins.coinsLabel.text);
		Assert.Equal(1, ControllerScript.getMaximumUnlockEpisode());

		getCoins.closeButtonClicked();
		Assert.False(dialog);
	}

	[Fact]
	public void OpenLevelButtonLoadsPlayAndLockedOneDoesNothing()
	{
		// Built for its Ads object, whose OnPlaying line the open click is expected to produce.
		Scenes.MainMenu();
		GameObject levels = Scenes.Child("CanvasLevelSelection");
		LevelSelectionListener open = Scenes.LevelButton(levels, 1);
		LevelSelectionListener locked = Scenes.LevelButton(levels, 2);
		// After AddComponent, the overlay that applies is expected as child 0: Open for button 1
		// and Lock for button 2.
		Assert.Equal("Open", open.transform.GetChild(0).gameObject.name);
		Assert.Equal("Lock", locked.transform.GetChild(0).gameObject.name);

		// A locked click logs LOCKED and must not load the play scene.
		locked.OnthisButtonClick();
		Assert.Contains("LOCKED", Printed);
		Assert.NotEqual(ControllerScript.GAME_PLAY_SCENE, Application.loadedLevelName);

		open.OnthisButtonClick();
		Assert.Equal(1, ControllerScript.CURRENT_PLAYING_LEVEL);
		Assert.Contains("Ads: OnPlaying", Printed);
		Assert.Equal(ControllerScript.GAME_PLAY_SCENE, Application.loadedLevelName);
	}

	[Fact]
	public void RateDialogOpensTheStoreFromThreeStarsAndMarksTheAppRated()
	{
		GiveStarDialogManager dialog = RateDialog();
		Assert.False(dialog.OkButton.activeSelf);
		// The star is passed as an object named by its count; two stars record the rating without
		// opening the store.
		dialog.starButtonClicked(Scenes.Child("2"));
		Assert.True(dialog.OkButton.activeSelf);
		dialog.okClicked();
		Assert.DoesNotContain("Open URL", Printed);
		Assert.True(ControllerScript.hasUserRatedApp());
		Assert.False(dialog.gameObject);

		dialog = RateDialog();
		dialog.starButtonClicked(Scenes.Child("3"));
		dialog.okClicked();
		Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.example.app", Printed);

		dialog = RateDialog();
		dialog.exitButtonClicked();
		Assert.False(dialog.gameObject);
	}

	/// <summary>
	/// Builds a fresh dialog each time because ok and exit destroy it; Start is expected to hide
	/// OkButton.
	/// </summary>
	static GiveStarDialogManager RateDialog()
	{
		GiveStarDialogManager dialog = Scenes.Add<GiveStarDialogManager>("CanvasRateUs");
		dialog.OkButton = Scenes.Child("Ok", dialog.gameObject);
		Scenes.Send("Start", dialog);
		return dialog;
	}

	/// <summary>
	/// Finishing from episode 1 opens episode 2, leaves 50 of the 150 coins, loads MainMenu and
	/// sets the time scale back to 1.
	/// </summary>
	[Fact]
	public void EpisodeCompleteUnlocksTheNextEpisodeOnlyFromTheHighestAndNotPastTheLast()
	{
		GameConstants.updateCoins(150);
		Time.timeScale = 0;
		Scenes.Add<EpisodeCompleteMenuListener>("EpisodeComplete").mainMenuButtonCLicked();
		Assert.Equal(2, ControllerScript.getMaximumUnlockEpisode());
		Assert.Equal(50, GameConstants.getCoins());
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);

		// The maximum is already 2, so a second finish of episode 1 leaves it at 2; finishing
		// episode 3 with 3 open keeps 3 and the coins at 50.
		Scenes.Add<EpisodeCompleteMenuListener>("EpisodeComplete").mainMenuButtonCLicked();
		Assert.Equal(2, ControllerScript.getMaximumUnlockEpisode());
		ControllerScript.CURRENT_PLAYING_EPISODE = 3;
		ControllerScript.setMaximumUnlockEpisode(3);
		Scenes.Add<EpisodeCompleteMenuListener>("EpisodeComplete").mainMenuButtonCLicked();
		Assert.Equal(3, ControllerScript.getMaximumUnlockEpisode());
		Assert.Equal(50, GameConstants.getCoins());

		EpisodeCompleteMenuListener menu = Scenes.Add<EpisodeCompleteMenuListener>("EpisodeComplete");
		menu.Cancel();
		Assert.False(menu.gameObject);
	}

	[Fact]
	public void NoVideoPanelCloses()
	{
		GameObject panel = Scenes.Child("NoVideoPanel");
		// ok is expected to destroy the whole panel, not just its own Ok object.
		Scenes.Add<NovideoListiner>("Ok", panel).ok();
		Assert.False(panel);
	}
}
