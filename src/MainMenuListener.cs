/*
 * Handles the main menu. It matches the sound icon to the saved sound setting, tells the ad
 * controller whether the app has just started or the player has returned to the menu, and quits on
 * Escape. Its buttons lead to other menus or external pages. Menu changes load the target prefab
 * from Resources and destroy this menu's root.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuListener : MonoBehaviour {
	public GameObject soundOffSprite;
	// Use this for initialization
	void Start () {
		if (ControllerScript.isSoundOn()) {
			soundOffSprite.SetActive (false);
		} else {
			soundOffSprite.SetActive (true);
		}

		// The ad state changes only when an object tagged UI exists. The first main-menu visit of
		// a run reports OnBecomeActive and clears isfirstTime; later visits report OnMainMenu.
		GameObject obj = GameObject.FindGameObjectWithTag("UI");
		
		if(obj != null)
		{
			if(AdConstants.isfirstTime)
			{
				AdConstants.isfirstTime = false;
				AdConstants.currentState = AdConstants.States.OnBecomeActive;
				GameObject.FindGameObjectWithTag("UI").GetComponent <AdController>().ChangeState();
			}
			else
			{
				AdConstants.currentState = AdConstants.States.OnMainMenu;
				GameObject.FindGameObjectWithTag("UI").GetComponent <AdController>().ChangeState();
				
			}
		}

	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// On Android the back button also arrives as Escape, so it quits the app from here.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
	
	public void unlockAll() {
		
		
		ControllerScript.setMaximumUnlockEpisode (GameConstants.TOTAL_NUMBER_OF_EPISODES);

		// Sets CURRENT_PLAYING_EPISODE to each episode in turn before raising its level maximum,
		// and leaves it at the last episode when done.
		for (int i = 1; i <= GameConstants.TOTAL_NUMBER_OF_EPISODES; i++) {
			ControllerScript.CURRENT_PLAYING_EPISODE=i;
			ControllerScript.setMaximumUnlockLevel (GameConstants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE);
		}
	}

	public void TutorialLabel()
	{

	}

	public void ballStores() {

		UnityEngine.Object.Instantiate (Resources.Load ("Dialogues/BallStore"));
		
		UnityEngine.Object.Destroy (transform.root.gameObject);
	}

	public void ShowKamcordVideos() {
	}

	public void CloseAlert() {
		if (ControllerScript.hasUserRatedApp ()) {
		} else {
		}
	}
	
	public void StartButtonClicked() {

		UnityEngine.Object.Instantiate (Resources.Load ("Menus/EpisodeSelectionMenu"));
		
		UnityEngine.Object.Destroy (transform.root.gameObject);
	}
	
	public void OpenFacebook() {
		Application.OpenURL("https://www.facebook.com/examplestudio");
	}
	public void EditPlayerButtonClicked() {
		
		UnityEngine.Object.Instantiate (Resources.Load ("Menus/ChangePlayerMenu"));
		
		UnityEngine.Object.Destroy (transform.root.gameObject);
	}

	public void GetCoinsButtonClicked() {

		UnityEngine.Object.Instantiate (Resources.Load ("Menus/CoinsShopMenu"));
		
		UnityEngine.Object.Destroy (transform.root.gameObject);
	}

	public void RateUsButtonClicked() {

		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
	}

	/// <summary>
	/// Top scores reuses the rate-us action and opens the store page.
	/// </summary>
	public void TopScoresButtonClicked() {
		
		RateUsButtonClicked ();
	}

	public void SettingsButtonClicked() {

		UnityEngine.Object.Instantiate (Resources.Load ("SubMenus/GameSettingsMenu"));
	}

	/// <summary>
	/// Destroys this menu before loading the store, the opposite order to ballStores; both open the
	/// same prefab.
	/// </summary>
	public void ShopButtonClicked() {
		
		UnityEngine.Object.Destroy (transform.root.gameObject);

		UnityEngine.Object.Instantiate (Resources.Load ("Dialogues/BallStore"));
	}
	
	public void MoreGamesButtonClicked() {
		
		GameObject obj = GameObject.FindGameObjectWithTag("UI");
		
		if(obj != null)
		{
			AdConstants.currentState = AdConstants.States.OnMoreGames;
			
			GameObject.FindGameObjectWithTag("UI").GetComponent <AdController>().ChangeState();			
		}
	}
	
	public void AchievmentButtonClicked() {
		Debug.Log ("cgefe clidke");
	}
	
	public void SoundButtonClicked() {
		
		// The icon and the setting change together: the off sprite shows while sound is off.
		if(ControllerScript.isSoundOn()){
			soundOffSprite.SetActive(true);
			ControllerScript.toggleSoundOnOff(false);
		}
		else{
			soundOffSprite.SetActive(false);
			ControllerScript.toggleSoundOnOff(true);
		}
	}
}
