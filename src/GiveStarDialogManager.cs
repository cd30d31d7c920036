/*
 * Runs a star-rating dialog: choosing a star enables OK, and OK opens the app's store page for
 * ratings above two, marks the app as rated and closes the dialog.
 */
using UnityEngine;

public class GiveStarDialogManager : MonoBehaviour {
	public GameObject[] stars;
	public GameObject OkButton;
	int starNumber;

	// Use this for initialization
	void Start () {

		OkButton.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnCollisionEnter(Collision col) {
		
		print (col.gameObject.name);
	}
	
	public void starButtonClicked(GameObject buttonClicked) {
		
		
		// Star buttons must be named with their number, because the name is parsed as the rating.
		starNumber = int.Parse (buttonClicked.name);
		
		OkButton.SetActive (true);
	}
	
	public void exitButtonClicked() {
		
		UnityEngine.Object.Destroy (transform.root.gameObject);
	}

	public void okClicked() {
		rateNowButtonClicked ();
	}
	
	private void rateNowButtonClicked() {
		
		if (starNumber > 2) {
			
			Application.OpenURL("https://play.google.com/store/apps/details?id=" + AdConstants.packageName);
		}
		
		ControllerScript.userHasRatedApp ();
		
		UnityEngine.Object.Destroy (transform.root.gameObject);
	}
}
