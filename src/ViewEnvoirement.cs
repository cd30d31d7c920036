using UnityEngine;

/// <summary>
/// On the main camera: switches between the normal and a wider field of view. GameConstants.ViewCheck
/// is true while the view is normal.
/// </summary>
[RequireComponent(typeof(Camera))]
public class ViewEnvoirement : MonoBehaviour {
	public float normalFieldView = 60;
	public float wideFieldView = 80;

	public void IncreaseFieldView() {
		GameConstants.ViewCheck = !GameConstants.ViewCheck;
		GetComponent<Camera>().fieldOfView = GameConstants.ViewCheck ? normalFieldView : wideFieldView;
	}
}
