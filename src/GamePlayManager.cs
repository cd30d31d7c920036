/*
 * Sets up a level when the scene starts. It records the highest level reached, sends an analytics
 * event the first time a level beyond the previous best is entered, and loads the level prefab by
 * number from Resources. Progress is tracked in two separate counters, one for levels up to 30 and
 * one for levels above 30. displaySummaryDilog ends play by switching to menu music, removing the
 * HUD, freezing time and choosing the summary menu or the rate-us menu.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using UnityEngine.Analytics;
public class GamePlayManager : MonoBehaviour {
	
	public int hitsRemaining = 5;
	public bool hitToTargetSuccessfull;
	private static GamePlayManager mInstance;
	
	private GameObject targetParents;
	public int targetRemaining;
	public int score;

	public static Texture2D ballMat;
	public void Awake() {
	}
	
	// Use this for initialization
	void Start () {
	
		instantiateLevel ();
		
	}	
	public void instantiateLevel()
	{
				
		
		GameConstants.MaximumLevelPlayed = GameConstants.getMaximumLevelPlayed ();
		GameConstants.initialMaximumLevelPlayed = GameConstants.getinitialMaximumLevelPlayed ();
		GameConstants.MapLevelNo = ControllerScript.CURRENT_PLAYING_LEVEL;
		
		// Levels above 30 use MaximumLevelPlayed and the others use initialMaximumLevelPlayed. The
		// value saved is the old maximum plus one, and the field is then set to the level number.
		// Example: with a best of 34, entering level 35 saves 35 and logs levelHigh 35.
		if (GameConstants.MapLevelNo > 30 && GameConstants.MapLevelNo > GameConstants.MaximumLevelPlayed) {
			GameConstants.MaximumLevelPlayed++;
			GameConstants.saveMaximumLevelPlayed (GameConstants.MaximumLevelPlayed);
			GameConstants.MaximumLevelPlayed = GameConstants.MapLevelNo;
			UnityEngine.Analytics.Analytics.CustomEvent ("LevelNumber", new Dictionary<string, object>
				() {
						{ "levelHigh", ControllerScript.CURRENT_PLAYING_LEVEL}
					});
			Debug.Log(" if........"+ControllerScript.CURRENT_PLAYING_LEVEL);
		} else if(GameConstants.MapLevelNo<=30 && GameConstants.MapLevelNo>GameConstants.initialMaximumLevelPlayed)
		{
			Debug.Log("else if........"+ControllerScript.CURRENT_PLAYING_LEVEL);
			GameConstants.initialMaximumLevelPlayed++;
			
			GameConstants.saveinitialMaximumLevelPlayed (GameConstants.initialMaximumLevelPlayed);
			
			GameConstants.initialMaximumLevelPlayed = GameConstants.MapLevelNo;

			
			UnityEngine.Analytics.Analytics.CustomEvent ("LevelNumber", new Dictionary<string, object>
				() {
					{ "level", ControllerScript.CURRENT_PLAYING_LEVEL}
				});
		}
		
		
		
		// The prefab path is built from the level number, so level 7 loads Levels/Levels/Level7.
		UnityEngine.Object.Instantiate (Resources.Load ("Levels/Levels/Level" + ControllerScript.CURRENT_PLAYING_LEVEL));
		QuaneTro.BallScript.ballSet =true;
		
		
	}
	public  static int brinozo=1;
	
	private void displaySummaryDilog(){
		
		gameObject.GetComponent<AudioSource>().Stop();
		MenuMusicController.instance.play ();
		
		Destroy (GameObject.FindGameObjectWithTag ("HUD"));
		// A timeScale of 0 freezes time-based play while the summary is shown; the
		// episode-complete main-menu button sets it back to 1.
		Time.timeScale = 0;

		ControllerScript.numberOfTimesGameFinish++;

		// The rate-us menu is offered on the second finish and on every fifth finish, unless the
		// player has already rated. Finishes 2, 5 and 10 qualify; finish 3 does not.
		if (ControllerScript.numberOfTimesGameFinish % 5 == 0 || ControllerScript.numberOfTimesGameFinish == 2) {

			if(ControllerScript.hasUserRatedApp()) {

				Instantiate(Resources.Load ("SubMenus/SummaryMenu"));
			}
			else {
				
				Instantiate(Resources.Load ("SubMenus/RateUsMenu"));

			}
		} else {

			Instantiate(Resources.Load ("SubMenus/SummaryMenu"));
		}
	}
}
