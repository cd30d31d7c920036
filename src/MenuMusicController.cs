using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MenuMusicController : MonoBehaviour {
	public static MenuMusicController instance;

	void Awake() {
		instance = this;
	}

	/// <summary>
	/// Plays only while sound is on.
	/// </summary>
	public void play() {
		if (ControllerScript.isSoundOn()) {
			GetComponent<AudioSource>().Play();
		}
	}
}
