using UnityEngine;

/// <summary>
/// The HUD's tutorial hand; the HUD moves it itself.
/// </summary>
public class handRotation : MonoBehaviour {
}
