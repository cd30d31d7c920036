/*
 * Builds shop, store, menu, tween and IK components on bare game objects, assigns the UI
 * references each one reads, sends Start or Reset by hand and checks the saved player data and
 * visible UI that result. Coins start at 50 in each test. BallShop gives the ball shop three price
 * tiles and a shortfall panel, which the ball shop test rebuilds after changing the selected ball
 * to see what persists.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
	/// <summary>
	/// Each tile's price Text sits under its own child object, so the test can check whether a
	/// bought ball's tile is hidden through the Text's parent.
	/// </summary>
	static BallShopController BallShop()
	{
		BallShopController shop = Scenes.Add<BallShopController>("CanvasBallShop");
		shop.coinsText = Scenes.Add<Text>("Coins", shop.gameObject);
		shop.TextOfBall = new Text[3];
		for (int i = 0; i < shop.TextOfBall.Length; i++)
			shop.TextOfBall[i] = Scenes.Add<Text>("Price", Scenes.Child("Tile" + i, shop.gameObject));
		shop.RequireCoinsPanel = Scenes.Child("RequireCoins", shop.gameObject).transform;
		shop.RequireCoinsPanel_Text = Scenes.Add<Text>("Shortfall", shop.RequireCoinsPanel.gameObject);
		Scenes.Send("Start", shop);
		return shop;
	}

	[Fact]
	public void BallShopSellsBallsSelectsOwnedOnesAndShowsTheShortfall()
	{
		// With 250 coins the second ball's tile reads 200, and SelectBall(2) buys it, leaving 50
		// and selecting ball index 1, so SelectBall is one-based while the selection read back is
		// zero-based.
		GameConstants.updateCoins(250);
		BallShopController shop = BallShop();
		Assert.Equal("250", shop.coinsText.text);
		Assert.Equal("200", shop.TextOfBall[1].text);

		shop.SelectBall(2);
		Assert.Equal("false", ControllerScript.getUnlockBall_Status(1));
		Assert.Equal(50, GameConstants.getCoins());
		Assert.Equal("0", shop.TextOfBall[1].text);
		Assert.False(shop.TextOfBall[1].transform.parent.gameObject.activeSelf);
		Assert.Equal(1, BallShopController.WhichBallIsSelected());

		// Picking a ball that can't be afforded shows a shortfall of 50 and keeps the current
		// selection.
		shop.SelectBall(1);
		Assert.Equal("50", shop.RequireCoinsPanel_Text.text);
		Assert.True(shop.RequireCoinsPanel.gameObject.activeSelf);
		Assert.Equal(1, BallShopController.WhichBallIsSelected());
		shop.HideRequireCoinsPanel();
		Assert.False(shop.RequireCoinsPanel.gameObject.activeSelf);

		// A rebuilt shop still hides the bought ball's tile, and selecting it again costs nothing,
		// so ownership is read from saved data.
		BallShopController.BallNumber = 0;
		shop = BallShop();
		Assert.False(shop.TextOfBall[1].transform.parent.gameObject.activeSelf);
		shop.SelectBall(2);
		Assert.Equal(1, BallShopController.WhichBallIsSelected());
		Assert.Equal(50, GameConstants.getCoins());

		// Leaving the shop opens the store, and starting from a new shop opens the level map.
		shop.goBack();
		Assert.NotNull(Scenes.Find("CanvasStore(Clone)"));
		BallShop().StartButtonClicked();
		Assert.NotNull(Scenes.Find("LevelMap(Clone)"));
	}

	[Fact]
	public void StoreShowsOnePanelAtATimeAndLeavesToMainMenuOrBallShop()
	{
		StoreController store = Scenes.Add<StoreController>("CanvasStore");
		store.MainStorePanel = Scenes.Child("Main", store.gameObject).transform;
		store.StorePanel = Scenes.Child("Store", store.gameObject).transform;
		Scenes.Send("Start", store);
		Assert.True(store.MainStorePanel.gameObject.activeSelf && !store.StorePanel.gameObject.activeSelf);
		store.ShowStore(true);
		Assert.True(!store.MainStorePanel.gameObject.activeSelf && store.StorePanel.gameObject.activeSelf);
		store.ShowStore(false);
		Assert.True(store.MainStorePanel.gameObject.activeSelf && !store.StorePanel.gameObject.activeSelf);

		store.BallShop();
		Assert.NotNull(Scenes.Find("CanvasBallShop(Clone)"));
		// Unity's null check on the destroyed object makes this false once the ball shop has
		// replaced the store.
		Assert.False(store.gameObject);
		Scenes.Add<StoreController>("CanvasStore").MainMenu();
		Assert.NotNull(Scenes.Find("CanvasMainMenu(Clone)"));
	}

	[Fact]
	public void ShopScreenSlidesSwitchesTabsAndPaysTheVideoReward()
	{
		UIManager ui = Scenes.Add<UIManager>("Shop");
		ui.main = Scenes.Child("MainButtons", ui.gameObject);
		ui.Main = Scenes.Add<RectTransform>("Slide", ui.gameObject);
		// The slide starts at y 1000; the shop button moves it to 0, choosing the character tab
		// sets it back to 1000, done returns it to 0 and closing the shop to 1000.
		ui.Main.anchoredPosition = new Vector2(0, 1000);
		ui.ballshop = Scenes.Child("Balls", ui.gameObject);
		ui.charshop = Scenes.Child("Chars", ui.gameObject);
		ui.stickshop = Scenes.Child("Sticks", ui.gameObject);
		ui.alertdialog = Scenes.Child("Alert", ui.gameObject);
		ui.alertt = Scenes.Add<Text>("AlertText", ui.alertdialog).gameObject;

		ui.btn_shop();
		Assert.False(ui.main.activeSelf);
		Assert.Equal(new Vector2(0, 0), ui.Main.anchoredPosition);
		ui.btn_charshop();
		Assert.Equal(new Vector2(0, 1000), ui.Main.anchoredPosition);
		Assert.True(!ui.ballshop.activeSelf && ui.charshop.activeSelf && !ui.stickshop.activeSelf);
		ui.btn_stickshop();
		Assert.True(!ui.charshop.activeSelf && ui.stickshop.activeSelf);
		ui.btn_ballshop();
		Assert.True(ui.ballshop.activeSelf && !ui.stickshop.activeSelf);
		ui.done();
		Assert.Equal(new Vector2(0, 0), ui.Main.anchoredPosition);
		Assert.False(ui.ballshop.activeSelf);
		ui.btn_shopClose();
		Assert.True(ui.main.activeSelf);
		Assert.Equal(new Vector2(0, 1000), ui.Main.anchoredPosition);

		// The alert shows the amount after a star; the video button closes it, and coins read 70
		// afterwards, starting from 50.
		ui.showAlert(35);
		Assert.Equal("* 35", ui.alertt.GetComponent<Text>().text);
		Assert.True(ui.alertdialog.activeSelf);
		ui.btn_video();
		Assert.Equal(70, GameConstants.getCoins());
		Assert.False(ui.alertdialog.activeSelf);
		ui.showAlert(5);
		ui.btn_closeAlert();
		Assert.False(ui.alertdialog.activeSelf);

		// The free-coins button logs nothing until an AdController exists, after which it logs a
		// rewarded ad.
		ui.freeCoinsButtonClicked();
		Assert.DoesNotContain("Ads:", Printed);
		Scenes.Add<AdController>("Ads", null, "UI");
		ui.freeCoinsButtonClicked();
		Assert.Contains("Ads: OnRewarded", Printed);
	}

	[Fact]
	public void PlayerDataKeepsCoinsSelectionsOwnedItemsAndMatchesByTheirRules()
	{
		Assert.Equal(50, GameConstants.getCoins());
		// updateCoins sets the total rather than adding to it, and fractional values are kept.
		GameConstants.updateCoins(12.5f);
		Assert.Equal(12.5f, GameConstants.getCoins());

		// Ball 5, character -1 and stick 7 are each refused, so the earlier 4, 3 and 2 stay
		// selected.
		GameConstants.updateCBall(4);
		GameConstants.updateCBall(5);
		GameConstants.updateCChar(3);
		GameConstants.updateCChar(-1);
		GameConstants.updateCStick(2);
		GameConstants.updateCStick(7);
		Assert.Equal(new[] { 4, 3, 2 }, new[] { GameConstants.getCBall(), GameConstants.getCChar(), GameConstants.getCStick() });

		// Ball3 keeps 1 after a later 2, while Stick4 goes from 1 back to 0; ball 1 was never set
		// and reads 0.
		GameConstants.updateBall3(1);
		GameConstants.updateBall3(2);
		GameConstants.updateChar2(1);
		GameConstants.updateStick4(1);
		GameConstants.updateStick4(0);
		Assert.Equal(new[] { 0, 1, 1, 0 }, new[] { GameConstants.getBall1(), GameConstants.getBall3(), GameConstants.getChar2(), GameConstants.getStick4() });

		// Two completed matches count as played but not won.
		GameConstants.recordAMatchComplete();
		GameConstants.recordAMatchComplete();
		Assert.Equal(2, GameConstants.totalNumberOfMatchesPlayed());
		Assert.Equal(0, GameConstants.totalNumberOfMatchesWon());

		GameConstants.saveinitialMaximumLevelPlayed(7);
		GameConstants.saveMaximumLevelPlayed(31);
		Assert.Equal(7, GameConstants.getinitialMaximumLevelPlayed());
		Assert.Equal(31, GameConstants.getMaximumLevelPlayed());
		// parLevel holds one entry per level across all episodes.
		Assert.Equal(GameConstants.TOTAL_NUMBER_OF_EPISODES * GameConstants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE, GameConstants.parLevel.Length);
	}

	[Fact]
	public void TweenComponentsEndAtTheirTargets()
	{
		UtweenPosition move = Scenes.Add<UtweenPosition>("Move");
		move.transform.localPosition = new Vector3(1, 2, 3);
		// Reset takes the current local position as the target, and after Start the transform is
		// already at the new target.
		Scenes.Send("Reset", move);
		Assert.Equal(new Vector3(1, 2, 3), move.To);
		move.To = new Vector3(4, 5, 6);
		Scenes.Send("Start", move);
		Assert.Equal(new Vector3(4, 5, 6), move.transform.localPosition);

		UtweenScale scale = Scenes.Add<UtweenScale>("Scale");
		Scenes.Send("Reset", scale);
		Assert.Equal(new Vector3(1, 1, 1), scale.From);
		scale.To = new Vector3(2, 2, 2);
		Scenes.Send("Start", scale);
		Assert.Equal(new Vector3(2, 2, 2), scale.transform.localScale);

		UtweenRotation rotate = Scenes.Add<UtweenRotation>("Rotate");
		rotate.To = new Vector3(0, 90, 0);
		Scenes.Send("Start", rotate);
		Assert.Equal(Quaternion.Euler(0, 90, 0), rotate.transform.localRotation);
	}

	[Fact]
	public void IKPutsTheLeftHandOnTheTarget()
	{
		IK ik = Scenes.Add<IK>("Player");
		ik.target = Scenes.Child("Ball");
		ik.target.transform.position = new Vector3(1, 2, 3);
		// Start runs before OnAnimatorIK so the Animator is in place when the left-hand goal is
		// set to the target's position.
		Scenes.Send("Start", ik);
		Scenes.Send("OnAnimatorIK", ik);
		Assert.Equal(new Vector3(1, 2, 3), ik.GetComponent<Animator>().GetIKPosition(AvatarIKGoal.LeftHand));
	}
}
