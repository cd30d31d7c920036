using UnityEngine;

/// <summary>
/// Keeps the round's state; PAUSE stops game time and PLAY runs it.
/// </summary>
public class GameManager {
	public static string currentState = GameScript.State.PLAY.ToString();

	public static void enterState(string state) {
		currentState = state;
		Time.timeScale = state == GameScript.State.PAUSE.ToString() ? 0 : 1;
	}
}
