/*
 * Holds the game's shared settings and progress state as static members, and wraps PlayerPrefs so
 * progress, coins and item choices persist across sessions. Static fields last for the life of the
 * running app and are shared by every scene, but only values written through the save and update
 * methods survive a restart. Each getter reads a PlayerPrefs key with a default for when nothing
 * has been stored yet, and most keys have a matching save or update method that writes them. The
 * item update methods check the value against an allowed set before writing, and then save at
 * once. No member needs an instance, even though the class derives from MonoBehaviour.
 */
using UnityEngine;
using System.Collections.Generic;



	public class GameConstants : MonoBehaviour
	{

        public static int MapLevelNo;

        /// <summary>
        /// Compile-time constants are copied into each place that uses them, so changing one means
        /// rebuilding that code.
        /// </summary>
        public const string IOS_RATE_US_LINK = "http://itunes.apple.com/app/idYOUR_IOS_APP_ID";
        public const string ANDROID_RATE_US_LINK = "https://play.google.com/store/apps/details?id=YOUR_ANDROID_PACKAGE_ID";

        public const string IOS_DEVELOPER_ACCOUNT_LINK = "https://itunes.apple.com/us/developer/example-studio/idYOUR_DEVELOPER_ID";
        public const string ANDROID_DEVELOPER_ACCOUNT_LINK = "https://play.google.com/store/apps/developer?id=Example+Studio";

        public const int ScoreIncrementFactor = 10;
        public const string IOS_LEADERBOARD_KEY = "topScores.Leaderboard.ExampleStudio.minigolfDesert";
        public const string GOOGLE_ANALYTICS_TRACKING_ID = "YOUR_GOOGLE_ANALYTICS_TRACKING_ID";

        public static int randomLevel;

        /// <summary>
        /// These fields are runtime copies only. saveMaximumLevelPlayed and getMaximumLevelPlayed
        /// below go straight to PlayerPrefs and never read or write these fields, so callers must
        /// keep the two in step.
        /// </summary>
        public static int MaximumLevelPlayed = 0;
        public static int initialMaximumLevelPlayed = 0;

        public static bool hudMoreGamesButtonClicked = false;
        /// <summary>
        /// These counts are plain static fields rather than const, so code can reassign them at
        /// runtime and every reader then sees the new value.
        /// </summary>
        public static int TOTAL_NUMBER_OF_TEAMS = 10;
        public static int TOTAL_NUMBER_OF_EPISODES = 3;

        public static string FacebookLink = string.Empty;

        public static int currentLevel = 1;
        public static int TOTAL_NUMBER_OF_LEVELS_PER_EPISODE = 12;

        /// <summary>
        /// The length is fixed at four, so valid indexes are 0 to 3, and every entry starts false.
        /// </summary>
        public static bool[] random = new bool[4];
        public static int timer = 60;
        public static bool timerTargetAvailable = false;
        public static bool canthrow = true;
        public static bool canDestory = true;
        public static bool magnet = false;
        public static int Diamondspick = 0;
        public static int DiamondsaddedCoin = 10;

        /// <summary>
        /// The list is created once, when the class is first used, and is kept across scene loads,
        /// so entries build up until some code clears it. Ballpositionindex is a separate counter
        /// that nothing in this class updates.
        /// </summary>
        public static List<Vector3> BallpositionStore = new List<Vector3>();
        public static int Ballpositionindex = 0;
        public static bool NotEnoughCoins = false;
        public static bool ViewCheck = true;
   

        //FOR COINS
        public const string INAPPKEY_100COINS = "com.realfootball.coins100a";
        public const string INAPPKEY_250COINS = "com.realfootball.coins250";
        public const string INAPPKEY_500COINS = "com.realfootball.coins500";
        public const string INAPPKEY_1000COINS = "com.realfootball.coins1000";
        public const string INAPPKEY_5000COINS = "com.realfootball.coins5000";
        public const string INAPPKEY_10000COINS = "com.realfootball.coins10000";
        public const string INAPPKEY_REMOVEADS = "com.realfootball.removeads";

        public const string base64EncodedPublicKey = "YOUR_GOOGLE_PLAY_BASE64_PUBLIC_KEY";


        public const string LEADERBOARD_ID = "REPLACE_WITH_YOUR_ID";
        public const string LEADERBOARD_LEVELS = "leaderboard_levels";
        public const string LEADERBOARD_KO = "leaderboard_ko";
        public const string LEADERBOARD_TIME = "leaderboard_time";
        public const string LEADERBOARD_COINS = "leaderboard_coins";
        public const string LEADERBOARD_SECS = "leaderboard_secs";
        public const string LEADERBOARD_WALL = "leaderboard_wall";


        /// <summary>
        /// Holds six prices, indexed 0 to 5. Reading index 6 or higher throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static int[] CoinsRequiredForBall = 
			{100,200,300,400,500,600 };

		/// <summary>
		/// Holds 36 entries in six rows of six, which equals TOTAL_NUMBER_OF_EPISODES times
		/// TOTAL_NUMBER_OF_LEVELS_PER_EPISODE at their starting values (3 × 12 = 36).
		/// </summary>
		public static int[] parLevel = new int[]{
			10,8,10,10,8,8,
			12,12,8,10,7,10,
			15,12,14,10,10,10,
			12,10,7,12,9,12,
			10,11,15,12,16,15,
			13,15,10,10,8,10


		};


		public enum RandomTargetPosition{
			first,sec,third
		}
		public static string leaderBoardKey = string.Empty;

		/// <summary>
		/// These are static fields rather than const, so they can be reassigned while the game
		/// runs, and they are compared by value as strings.
		/// </summary>
		public static string STADIUM_1 = "1";
		public static string STADIUM_2 = "2";
		public static string STADIUM_3 = "3";
		public static string STADIUM_4 = "4";

		/// <summary>
		/// Game modes are identified by string value, so code that compares modes should use these
		/// fields rather than typing the text again.
		/// </summary>
		public static string GAME_MODE_EASY_COINS = "GAME_MODE_EASY_COINS";
		public static string GAME_MODE_AGINST_WALL = "GAME_MODE_AGINST_WALL";
		public static string GAME_MODE_PLAY_LEVELS = "GAME_MODE_PLAY_LEVELS";
		public static string GAME_MODE_AGAINST_CLOCK = "GAME_MODE_AGAINST_CLOCKE";
		public static string GAME_MODE_KNOCK_OUT = "GAME_MODE_KNOCK_OUT";
		public static string GAME_MODE_SECS = "GAME_MODE_SECS";
    


		public static string LEADERBOARD_NAME = "leaderboard_levels";
		public static int getEmail = 0;
		public static int signupGooglePlayServices = 0;
		public static int consectiveLevelsCleared = 0;

        /// <summary>
        /// This writes PlayerPrefs without calling Save, unlike the update methods further down.
        /// The value reaches disk whenever PlayerPrefs is next saved.
        /// </summary>
        public static void saveMaximumLevelPlayed(int num)
        {
            PlayerPrefs.SetInt("MaximumLevelPlayed", num);
        }

        /// <summary>
        /// Returns 0 when the key has never been written, as on a first launch.
        /// </summary>
        public static int getMaximumLevelPlayed()
        {
            return PlayerPrefs.GetInt("MaximumLevelPlayed", 0);
        }


        public static void saveinitialMaximumLevelPlayed(int num)
        {
            // The key contains a trailing space, so the getter below and any other reader must use
            // exactly the same string to find this value.
            PlayerPrefs.SetInt("initialMaximumLevelPlayed ", num);
        }

        public static int getinitialMaximumLevelPlayed()
        {
            // Must use the same trailing-space key as the setter above, or it falls back to 0.
            return PlayerPrefs.GetInt("initialMaximumLevelPlayed ", 0);
        }


        /// <summary>
        /// Reads the stored count, adds one and writes it back, then saves right away. Example: a
        /// stored 4 becomes 5, and on a first launch the default 0 becomes 1.
        /// </summary>
        public static void recordAMatchComplete()
        {
            int matchesPlayed = totalNumberOfMatchesPlayed();
            matchesPlayed++;
            PlayerPrefs.SetInt("MatchedPlayed", matchesPlayed);
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Returns 0 until some code stores a value under the MatchedWon key.
        /// </summary>
        public static int totalNumberOfMatchesWon()
        {
            return PlayerPrefs.GetInt("MatchedWon", 0);
        }

        public static int totalNumberOfMatchesPlayed()
        {
            return PlayerPrefs.GetInt("MatchedPlayed", 0);
        }
        //METHODS FOR COINS AND BALL SAVING RETURN//

        public static void updateCoins(float coins)
        {

            // This replaces the stored balance rather than adding to it. To award 10 coins, pass
            // getCoins() + 10. The value is stored as a float, so fractional amounts are kept.
            PlayerPrefs.SetFloat("COINS_KEY", coins);
            PlayerPrefs.Save();
        }

        public static float getCoins()
        {
            // A player who has never had coins saved starts with a balance of 50.
            return PlayerPrefs.GetFloat("COINS_KEY", 50);
        }

        public static void updateCBall(int ball)
        {

            // Only 0 to 4 are accepted. Any other value, such as 5 or -1, is silently ignored:
            // nothing is written, and the earlier selection stays in place.
            if (ball == 0 || ball == 1 || ball == 2 || ball == 3 || ball == 4)
            {
                PlayerPrefs.SetInt("CBALL_KEY", ball);
                PlayerPrefs.Save();
            }
        }

        public static int getCBall()
        {

            // Returns selection 0 when nothing has been stored yet.
            return PlayerPrefs.GetInt("CBALL_KEY", 0);
        }




        public static void updateBall1(int ball)
        {

            // Accepts only 0 or 1. A value such as 2 is dropped without an error. The same rule
            // applies to updateBall2 through updateBall4.
            if (ball == 0 || ball == 1)
            {
                PlayerPrefs.SetInt("BALL1_KEY", ball);
                PlayerPrefs.Save();
            }
        }

        public static int getBall1()
        {

            // Returns 0 until updateBall1 has stored a 1, which is also the state on a first
            // launch.
            return PlayerPrefs.GetInt("BALL1_KEY", 0);
        }


        public static void updateBall2(int ball)
        {

            if (ball == 0 || ball == 1)
            {
                PlayerPrefs.SetInt("BALL2_KEY", ball);
                PlayerPrefs.Save();
            }
        }

        public static int getBall2()
        {

            return PlayerPrefs.GetInt("BALL2_KEY", 0);
        }


        public static void updateBall3(int ball)
        {

            if (ball == 0 || ball == 1)
            {
                PlayerPrefs.SetInt("BALL3_KEY", ball);
                PlayerPrefs.Save();
            }
        }

        public static int getBall3()
        {

            return PlayerPrefs.GetInt("BALL3_KEY", 0);
        }


        public static void updateBall4(int ball)
        {

            if (ball == 0 || ball == 1)
            {
                PlayerPrefs.SetInt("BALL4_KEY", ball);
                PlayerPrefs.Save();
            }
        }

        public static int getBall4()
        {

            return PlayerPrefs.GetInt("BALL4_KEY", 0);
        }


        public static void updateCChar(int charr)
        {

            // Uses the same 0 to 4 rule as updateCBall: anything outside that range leaves the
            // stored choice unchanged.
            if (charr == 0 || charr == 1 || charr == 2 || charr == 3 || charr == 4)
            {
                PlayerPrefs.SetInt("CCHAR_KEY", charr);
                PlayerPrefs.Save();
            }
        }

        public static int getCChar()
        {

            return PlayerPrefs.GetInt("CCHAR_KEY", 0);
        }




        public static void updateChar1(int ball)
        {

            // The character slots follow the same two-value rule as the ball slots. Only 0 or 1 is
            // written, and it is saved immediately.
            if (ball == 0 || ball == 1)
            {
                PlayerPrefs.SetInt("CHAR1_KEY", ball);
                PlayerPrefs.Save();
            }
        }

        public static int getChar1()
        {

            return PlayerPrefs.GetInt("CHAR1_KEY", 0);
        }


        public static void updateChar2(int ball)
        {

            if (ball == 0 || ball == 1)
            {
                PlayerPrefs.SetInt("CHAR2_KEY", ball);
                PlayerPrefs.Save();
            }
        }

        public static int getChar2()
        {

            return PlayerPrefs.GetInt("CHAR2_KEY", 0);
        }


        public static void updateChar3(int ball)
        {

            if (ball == 0 || ball == 1)
            {
                PlayerPrefs.SetInt("CHAR3_KEY", ball);
                PlayerPrefs.Save();
            }
        }

        public static int getChar3()
        {

            return PlayerPrefs.GetInt("CHAR3_KEY", 0);
        }


        public static void updateChar4(int ball)
        {

            if (ball == 0 || ball == 1)
            {
                PlayerPrefs.SetInt("CHAR4_KEY", ball);
                PlayerPrefs.Save();
            }
        }

        public static int getChar4()
        {

            return PlayerPrefs.GetInt("CHAR4_KEY", 0);
        }


        public static void updateCStick(int charr)
        {

            // Uses the same 0 to 4 rule as updateCBall and updateCChar, stored under its own key.
            if (charr == 0 || charr == 1 || charr == 2 || charr == 3 || charr == 4)
            {
                PlayerPrefs.SetInt("CSTICK_KEY", charr);
                PlayerPrefs.Save();
            }
        }

        public static int getCStick()
        {

            return PlayerPrefs.GetInt("CSTICK_KEY", 0);
        }




        public static void updateStick1(int ball)
        {

            // The stick slots also accept only 0 or 1. Any other value is ignored, and nothing is
            // saved.
            if (ball == 0 || ball == 1)
            {
                PlayerPrefs.SetInt("STICK1_KEY", ball);
                PlayerPrefs.Save();
            }
        }

        public static int getStick1()
        {

            return PlayerPrefs.GetInt("STICK1_KEY", 0);
        }


        public static void updateStick2(int ball)
        {

            if (ball == 0 || ball == 1)
            {
                PlayerPrefs.SetInt("STICK2_KEY", ball);
                PlayerPrefs.Save();
            }
        }

        public static int getStick2()
        {

            return PlayerPrefs.GetInt("STICK2_KEY", 0);
        }


        public static void updateStick3(int ball)
        {

            if (ball == 0 || ball == 1)
            {
                PlayerPrefs.SetInt("STICK3_KEY", ball);
                PlayerPrefs.Save();
            }
        }

        public static int getStick3()
        {

            return PlayerPrefs.GetInt("STICK3_KEY", 0);
        }


        public static void updateStick4(int ball)
        {

            if (ball == 0 || ball == 1)
            {
                PlayerPrefs.SetInt("STICK4_KEY", ball);
                PlayerPrefs.Save();
            }
        }

        public static int getStick4()
        {

            // Like every getter in this class, this returns 0 when its key has never been written.
            return PlayerPrefs.GetInt("STICK4_KEY", 0);
        }

      
    }
