/*
 * Attached to each level button, whose name is its level number; on wake it removes the lock or
 * unlock child, and on click it starts the level if it is unlocked.
 */
using UnityEngine;

public class LevelSelectionListener : MonoBehaviour {
		void Awake () 
		{
			int maximumUnlockLevel = ControllerScript.getMaximumUnlockLevel();
			if (int.Parse (gameObject.name) <= maximumUnlockLevel) {
				// Unlocked buttons drop child 1 and locked buttons drop child 0, so the child
				// order in the prefab matters.
				UnityEngine.Object.Destroy (this.gameObject.transform.GetChild (1).gameObject);
			} 
			else {
					
				UnityEngine.Object.Destroy (this.gameObject.transform.GetChild (0).gameObject);
			}
		}
		public void OnthisButtonClick() {
		int maximumUnlockLevel = ControllerScript.getMaximumUnlockLevel();
		
		if (int.Parse (gameObject.name) <= maximumUnlockLevel) {
			
			// Sets the level, tells the ad controller that play is starting, and then loads
			// gameplay.
			ControllerScript.CURRENT_PLAYING_LEVEL = int.Parse (gameObject.name);
				AdConstants.currentState = AdConstants.States.OnPlaying;
				GameObject.FindGameObjectWithTag ("UI").GetComponent <AdController>().ChangeState();
				ControllerScript.LoadGamePlayScene ();
		} 
		else {
	
			Debug.Log ("LOCKED");
		}
	}
}
