/*
 * Switches between the two panels of the store menu and leaves it for either the main menu or the
 * ball shop.
 */
using UnityEngine;

public class StoreController : MonoBehaviour {
	
	public	Transform MainStorePanel;
	public	Transform StorePanel;
	
	void Start()
	{
		MainStorePanel.gameObject.SetActive (true);
		StorePanel.gameObject.SetActive (false);

	}

	/// <summary>
	/// One panel is active at a time: true shows the store panel and false shows the main panel.
	/// </summary>
	public void ShowStore(bool isStore)
	{

		if (isStore) {
			MainStorePanel.gameObject.SetActive (false);
			StorePanel.gameObject.SetActive (true);
		} else {
			MainStorePanel.gameObject.SetActive (true);
			StorePanel.gameObject.SetActive (false);		
		}
	}

	public void MainMenu()
	{

		UnityEngine.Object.Instantiate (Resources.Load ("Menus/CanvasMainMenu"));
		UnityEngine.Object.Destroy (transform.root.gameObject);
	}
	public void BallShop()
	{

		UnityEngine.Object.Instantiate (Resources.Load ("Menus/CanvasBallShop"));
		UnityEngine.Object.Destroy (transform.root.gameObject);
	}
}
