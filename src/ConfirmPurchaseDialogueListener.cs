using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Asks before a locked episode is bought; yes unlocks it through the episode menu.
/// </summary>
public class ConfirmPurchaseDialogueListener : MonoBehaviour {
	public static float coinsRequiredToUnlock;
	public Text coinsLabel;

	void Start() {
		coinsLabel.text = string.Empty + coinsRequiredToUnlock;
	}

	public void yesButtonClicked() {
		Object.FindObjectOfType<EpisodeMenuListener>().processUnlockItem();
		UnityEngine.Object.Destroy (transform.root.gameObject);
	}

	public void noButtonClicked() {
		UnityEngine.Object.Destroy (transform.root.gameObject);
	}
}
