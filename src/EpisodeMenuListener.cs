/*
 * Drives the episode selection menu. On Start it shows the coin balance and removes the lock
 * overlays of unlocked episodes. Each episode button sets CURRENT_PLAYING_EPISODE, then opens
 * level selection or, when the episode is locked, starts an unlock flow. That flow stores the
 * price in the static requredCoins and shows a purchase confirmation if the player can afford it,
 * or a get-coins dialog with the shortfall if not. processUnlockItem completes a purchase by
 * charging requredCoins, so it must come after a locked-episode click.
 */
using UnityEngine;
using UnityEngine.UI;

public class EpisodeMenuListener : MonoBehaviour {
	public GameObject episodeTwoLock;
	public GameObject episodeThreeLock;

	/// <summary>
	/// Static, so the spawned dialogs and the later processUnlockItem call all see the same price.
	/// </summary>
	public static float requredCoins;

	public Text coinsLabel;
	void Start(){
		updateCoins ();
		// Only 2 and 3 remove locks; case 3 removes both, and any other maximum leaves both
		// overlays in place.
		switch(ControllerScript.getMaximumUnlockEpisode())
		{
		    case 3:
				Object.Destroy(episodeThreeLock);
				Object.Destroy(episodeTwoLock);
				break;
			
		    case 2:
				Object.Destroy(episodeTwoLock);
				break;
		}
	}
	public void BackButtonClicked() {
		
		UnityEngine.Object.Instantiate (Resources.Load ("Menus/CanvasMainMenu"));
		UnityEngine.Object.Destroy (transform.root.gameObject);

	}
	
	public void EpisodeOnceButtonClicked() {

		// Episode one has no lock check and always opens its levels.
		ControllerScript.CURRENT_PLAYING_EPISODE = 1;

		openLevelMenu ();
	}
	
	public void EpisodeTwoButtonClicked() {

		ControllerScript.CURRENT_PLAYING_EPISODE = 2;
		
		if(ControllerScript.CURRENT_PLAYING_EPISODE <= ControllerScript.getMaximumUnlockEpisode())
			openLevelMenu();
		else{
			
			requredCoins = ControllerScript.COINS_TO_UNLOCK_EPISODE_2;
			displayLockedDoalog(ControllerScript.COINS_TO_UNLOCK_EPISODE_2 - GameConstants.getCoins()) ;
		}
	}

	public void EpisodeThreeButtonClicked() {
		
		ControllerScript.CURRENT_PLAYING_EPISODE = 3;
		
		if(ControllerScript.CURRENT_PLAYING_EPISODE <= ControllerScript.getMaximumUnlockEpisode())
			openLevelMenu();
		else{

			requredCoins = ControllerScript.COINS_TO_UNLOCK_EPISODE_3;

			displayLockedDoalog(ControllerScript.COINS_TO_UNLOCK_EPISODE_3 - GameConstants.getCoins()) ;
		}
	}

	/// <summary>
	/// The choice rests on requredCoins and not on the argument; the argument, price minus balance,
	/// only goes to the get-coins dialog. Example: a price of 500 with 320 coins shows a shortfall
	/// of 180.
	/// </summary>
	private void displayLockedDoalog(float coinsRequiredToUnlock)
	{
		if(requredCoins <= GameConstants.getCoins ())
		{
			ConfirmPurchaseDialogueListener.coinsRequiredToUnlock = requredCoins;
			Object.Instantiate(Resources.Load ("Dialogues/CanvasConfirmPurchaseDialogue"));
			
		}
		else
		{
			
			GetCoinsDIalogScript.coinsRequiredToUnlock = coinsRequiredToUnlock;
			
			Object.Instantiate(Resources.Load ("Dialogues/CanvasGetCoinsDialogue"));
		}
	}
	public void processUnlockItem()
	{
		GameConstants.updateCoins (GameConstants.getCoins () - requredCoins);
		// The clicked episode becomes the highest unlocked one, and the maximum unlocked level is
		// reset to 1.
		ControllerScript.setMaximumUnlockEpisode (ControllerScript.CURRENT_PLAYING_EPISODE);
		ControllerScript.setMaximumUnlockLevel (1);
		openLevelMenu ();

	}

	private void openLevelMenu()
	{
		UnityEngine.Object.Instantiate (Resources.Load ("Menus/CanvasLevelSelection"));
		ControllerScript.GAME_MODE = GameConstants.GAME_MODE_PLAY_LEVELS;
		
		// The whole root is destroyed so that the episode menu leaves the screen.
		UnityEngine.Object.Destroy (gameObject.transform.root.gameObject);
	}
	private void updateCoins()
	{
		coinsLabel.text = string.Empty + GameConstants.getCoins ();
	}
}
