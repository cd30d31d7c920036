using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tells how many more coins a locked episode needs.
/// </summary>
public class GetCoinsDIalogScript : MonoBehaviour {
	public static float coinsRequiredToUnlock;
	public Text coinsLabel;

	void Start() {
		coinsLabel.text = string.Empty + coinsRequiredToUnlock;
	}

	public void closeButtonClicked() {
		UnityEngine.Object.Destroy (transform.root.gameObject);
	}
}
