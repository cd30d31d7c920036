/*
 * Handles the episode-complete menu: returning to the main menu may first unlock the next episode
 * for a coin charge, and Cancel closes the menu.
 */
using UnityEngine;

public class EpisodeCompleteMenuListener : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void mainMenuButtonCLicked() {
		
		// Example: playing episode 2 with maximum 2 of 3 raises the maximum to 3 and deducts
		// COINS_TO_SKIP_LEVEL, while replaying 1 with maximum 2 changes nothing.
		if(ControllerScript.CURRENT_PLAYING_EPISODE <= ControllerScript.getMaximumUnlockEpisode()  && ControllerScript.CURRENT_PLAYING_EPISODE+1 > ControllerScript.getMaximumUnlockEpisode()
			&&ControllerScript.CURRENT_PLAYING_EPISODE <GameConstants.TOTAL_NUMBER_OF_EPISODES)
		{
			ControllerScript.setMaximumUnlockEpisode(ControllerScript.CURRENT_PLAYING_EPISODE+1);
			GameConstants.updateCoins(GameConstants.getCoins() - ControllerScript.COINS_TO_SKIP_LEVEL);
		}

		
		Application.LoadLevel("MainMenu");
		// Restores normal time, since the summary screen sets timeScale to 0.
		Time.timeScale = 1;
	}
	
	public void Cancel() {
		
		UnityEngine.Object.Destroy (transform.root.gameObject);
	}
}
