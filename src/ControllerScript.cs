using UnityEngine;

/// <summary>
/// The current round and the player's progress. The static fields reset when the app restarts,
/// while the PlayerPrefs-backed methods keep their values on the device, as in GameConstants.
/// </summary>
public class ControllerScript : MonoBehaviour
{
	public static int CURRENT_PLAYING_EPISODE = 1;
	public static int CURRENT_PLAYING_LEVEL = 1;
	public static string GAME_MODE;
	public static int Current_no_of_strokes;
	public static int numberOfTimesGameFinish = 0;

	public const int COINS_TO_UNLOCK_EPISODE_2 = 1000;
	public const int COINS_TO_UNLOCK_EPISODE_3 = 2000;
	public const int COINS_TO_SKIP_LEVEL = 100;
	public const int COINS_TO_BUY_A_STROKE = 25;

	public const string GAME_PLAY_SCENE = "GamePlay";

	/// <summary>
	/// Sound is on until the player turns it off.
	/// </summary>
	public static bool isSoundOn()
	{
		return PlayerPrefs.GetInt("SOUND_KEY", 1) == 1;
	}

	public static void toggleSoundOnOff(bool isOn)
	{
		PlayerPrefs.SetInt("SOUND_KEY", isOn ? 1 : 0);
		PlayerPrefs.Save();
	}

	public static bool hasUserRatedApp()
	{
		return PlayerPrefs.GetInt("USER_RATED_KEY", 0) == 1;
	}

	public static void userHasRatedApp()
	{
		PlayerPrefs.SetInt("USER_RATED_KEY", 1);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Episode 1 is always open.
	/// </summary>
	public static int getMaximumUnlockEpisode()
	{
		return PlayerPrefs.GetInt("MAX_UNLOCK_EPISODE_KEY", 1);
	}

	public static void setMaximumUnlockEpisode(int episode)
	{
		PlayerPrefs.SetInt("MAX_UNLOCK_EPISODE_KEY", episode);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Kept per episode, for CURRENT_PLAYING_EPISODE; level 1 of each episode is open.
	/// </summary>
	public static int getMaximumUnlockLevel()
	{
		return PlayerPrefs.GetInt("MAX_UNLOCK_LEVEL_KEY" + CURRENT_PLAYING_EPISODE, 1);
	}

	public static void setMaximumUnlockLevel(int level)
	{
		PlayerPrefs.SetInt("MAX_UNLOCK_LEVEL_KEY" + CURRENT_PLAYING_EPISODE, level);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// "true" while the ball is still for sale, "false" once it is owned.
	/// </summary>
	public static string getUnlockBall_Status(int ball)
	{
		return PlayerPrefs.GetString("UNLOCK_BALL_KEY" + ball, "true");
	}

	public static void UnlockBall(int ball)
	{
		PlayerPrefs.SetString("UNLOCK_BALL_KEY" + ball, "false");
		PlayerPrefs.Save();
	}

	public static void LoadGamePlayScene()
	{
		Application.LoadLevel(GAME_PLAY_SCENE);
	}
}
