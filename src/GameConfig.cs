/// <summary>
/// Holds one shared paused flag, starting false, behind a static getter and setter.
/// </summary>
public class GameConfig {
	private static bool paused;

	public static bool getPaused() {
		return paused;
	}

	public static void setPaused(bool isPaused) {
		paused = isPaused;
	}
}
