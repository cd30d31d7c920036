using UnityEngine;

/// <summary>
/// Counts the strokes of the round, on the object tagged Game.
/// </summary>
public class GameScript : MonoBehaviour {
	public enum State {
		PLAY,
		PAUSE
	}

	public int currentNumberOfStrokes;

	public int getNomStrokes() {
		return currentNumberOfStrokes;
	}
}
