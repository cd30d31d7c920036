/*
 * Runs the in-level HUD. On Start it resets per-level state, finds the ball, speedometer, player
 * and joystick by tag, and hides the shooting controls until StartGame. Every frame Update swings
 * the power bar while it is charging, refreshes coins, strokes left and the restart label, shows
 * the buy-stroke button when one stroke or fewer remain, opens the pause menu on Escape and counts
 * down the magnet timer. A shot takes two presses: the first starts the power bar, and the second
 * picks a kick animation and, after a delay, fires the ball with the bar's fill.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
namespace QuaneTro
{
	public class HudMenuListener : MonoBehaviour
	{
		
		/// <summary>
		/// Mirrored into the soccer player's animator bools slow, medium and fast; power drives
		/// fast.
		/// </summary>
		public bool medium;
		public bool slow;
		public bool power;
		public bool idle;
		public Sprite[] mySprites;
		public Animator animator;
		
		public float x;
		public float y;
		public float z;
		public float delay;
		public float time;
		public string EaseType;
		public string LoopType;
		
		public Text strokes;
		public Text totalCoins;
		public Image strokesSpriteBG;
		private GameScript m_gameScript;
		public Text levelNumber;
		public handRotation hr;
		public GameObject powerBar;
		public GameObject buyStrokeButton;
		public GameObject hand;
		public GameObject shootbtn;
		public GameObject joyStickButton;
		public Image slideVal;
		public GameObject trailNode;
		
		/// <summary>
		/// Guards the Left Control shortcut so that one press buys at most one stroke.
		/// </summary>
		private bool isBuyCompleted;

		public GameObject ballPos;
		public GameObject speedometer;


		public GameObject PlayerObj;
		public GameObject restartposition;
		public GameObject HitLable;
		/// <summary>
		/// True while the power bar is filling and false while it is draining.
		/// </summary>
		public bool valuepowercheck;
		/// <summary>
		/// True while the power bar is charging; the shoot button toggles it and
		/// restartballposition clears it.
		/// </summary>
		public bool Powerupdown;
		public GameObject RecordingLable;
		public GameObject shine;
		public GameObject RestartPositionLable;
		public GameObject SoccerPlayer;
		public GameObject JoyStick;

		/// <summary>
		/// Set in Awake, so the HUD that woke most recently replaces any earlier one.
		/// </summary>
		public static HudMenuListener Share;
		void Awake()
		{
			Share = this;

		}
		void Start()
		{
			
			animator = GetComponentInChildren<Animator> ();
			// This GameConstants state is static, so it is reset here at the start of each level.
			GameConstants.magnet = false;
			GameConstants.Diamondspick = 0;
			GameConstants.Ballpositionindex=-1;
			GameConstants.BallpositionStore.Clear ();
			GameConstants.ViewCheck = true;
			
			ballPos = GameObject.FindGameObjectWithTag ("Player");
			speedometer = GameObject.FindGameObjectWithTag ("panel");
			PlayerObj = GameObject.FindGameObjectWithTag ("Player");
			joyStickButton.SetActive(false);
			hand.SetActive(false);
			restartposition.SetActive(false);
			RestartPositionLable.SetActive (false);
			powerBar.SetActive(false);
			shootbtn.SetActive(false);
			
			levelNumber.text = string.Empty + ControllerScript.CURRENT_PLAYING_LEVEL;
			
			GameObject obj = GameObject.FindWithTag("Game");
			if (obj) { m_gameScript = obj.GetComponent<GameScript>() ;}
			
			totalCoins.text = string.Empty + GameConstants.getCoins ().ToString ();
			
			// Strokes left is the level's par minus the strokes taken, and parLevel is 0-based, so
			// level 1 uses parLevel[0]. This needs m_gameScript, found just above by the Game tag.
			if (GameConstants.parLevel [ControllerScript.CURRENT_PLAYING_LEVEL-1] - m_gameScript.getNomStrokes() <= 1) {
				
				buyStrokeButton.SetActive(true);
			} 
			else {
				
				buyStrokeButton.SetActive(false);
			}

			// The kick animator sits on the first child of the soccer player held by BallScript.
			SoccerPlayer = BallScript.Share.SoccerPlayer.gameObject.transform.GetChild (0).gameObject;
			JoyStick = GameObject.FindGameObjectWithTag ("controller");
			// The joystick stays hidden until StartGame shows it.
			if (JoyStick != null) {
				JoyStick.SetActive (false);
			}
		}
		/// <summary>
		/// Seconds of magnet effect; Update counts it down while GameConstants.magnet is true.
		/// </summary>
		public float timeLeft = 5.0f;
		void Update()
		{
			// While charging, the fill moves at 0.5 per second, rising from 0 to 1 and then
			// falling back, so each sweep takes about two seconds. valuepowercheck records which
			// way it is moving.
			if (Powerupdown) {
				if (powerBar.GetComponent<Image>().fillAmount == 0) {
					valuepowercheck = true;
				}
				if (powerBar.GetComponent<Image>().fillAmount < 1 && valuepowercheck) {
					powerBar.GetComponent<Image>().fillAmount += 0.5f * Time.deltaTime;				
				}
				else {
					valuepowercheck=false;
					powerBar.GetComponent<Image>().fillAmount -= 0.5f * Time.deltaTime;
				}
			}
			updateCoins ();
		
			// Trail length follows the slideVal fill at 1.5 units of local z per full fill, so a
			// fill of 0.4 gives 0.6.
			trailNode.transform.localScale = new Vector3 (trailNode.transform.localScale.x, trailNode.transform.localScale.y, slideVal.fillAmount * 1.5f);
			strokes.text = string.Empty + (GameConstants.parLevel[ControllerScript.CURRENT_PLAYING_LEVEL-1] - m_gameScript.getNomStrokes());
			// Strokes left is copied to ControllerScript.Current_no_of_strokes every frame.
			ControllerScript.Current_no_of_strokes = GameConstants.parLevel [ControllerScript.CURRENT_PLAYING_LEVEL - 1] - m_gameScript.getNomStrokes();
			// Update only ever shows this button; in this class it is hidden in Start or after a
			// successful purchase.
			if (GameConstants.parLevel [ControllerScript.CURRENT_PLAYING_LEVEL - 1] - m_gameScript.getNomStrokes () <= 1) {
				
				buyStrokeButton.SetActive(true);
			}
			
			// The paused flag stops repeated Escape presses from opening more than one pause menu.
			if(Input.GetKeyDown(KeyCode.Escape) && !GameConfig.getPaused())
			{
				
				Instantiate(Resources.Load("SubMenus/CanvasPauseMenu"));
				GameManager.enterState(GameScript.State.PAUSE.ToString());
				GameConfig.setPaused(true);
			}
			// Left Control is a shortcut for buying a stroke. isBuyCompleted blocks repeats until
			// buyStrokeButtonClicked finishes, and that method clears the flag whether or not the
			// purchase succeeds.
			if (Input.GetKeyDown(KeyCode.LeftControl) && !isBuyCompleted && buyStrokeButton.activeSelf)
			{
				isBuyCompleted = true;
				buyStrokeButtonClicked();
			}
			if(GameConstants.magnet == true){
				timeLeft -= Time.deltaTime;
				// When the timer runs out, the magnet ends and the ball's texture is set back to
				// Textures/ball_col.
				if(timeLeft < 0){
					GameConstants.magnet = false;
					
					PlayerObj.GetComponent<Renderer> (). material.mainTexture = (Resources.Load("Textures/ball_col") as Texture2D);
				}
			}
			// Ballpositionindex starts at -1 from Start, so the label shows 0 until a position is
			// stored.
			RestartPositionLable.GetComponent<Text>().text= (1 + GameConstants.Ballpositionindex).ToString();
				
			
		}
		
		private  void DestroyParticles(){
			Destroy(groundAura);
			
		}
		/// <summary>
		/// Holds the aura from the latest StartGame call, which is the one DestroyParticles
		/// removes.
		/// </summary>
		GameObject groundAura;
		/// <summary>
		/// Must run after Start, which finds ballPos and JoyStick. It spawns a ground aura at the
		/// ball and removes it five seconds later, and shows the power, shoot and restart controls.
		/// </summary>
		public void StartGame() {
			
			groundAura =Instantiate(Resources.Load ("Prefabs/CFX_GroundAura")) as GameObject;
			BallScript.isPlay = true;
			groundAura.transform.position = ballPos.transform.position ;
			
			Invoke("DestroyParticles",5);
			powerBar.SetActive(true);
			shootbtn.SetActive(true);
			
			
			restartposition.SetActive(true);
			RestartPositionLable.SetActive(true);
			// On episode 1, level 1 only, a pulsing tutorial hand and the joystick hint are shown.
			if(ControllerScript.CURRENT_PLAYING_EPISODE == 1 && ControllerScript.CURRENT_PLAYING_LEVEL == 1)
			{
				
				iTween.ShakeScale(hand,iTween.Hash(
					"x", 0.5,
					"y", 0.5,
					"z", 0.5,
					"LoopType", "pingPong",
					"delay",0.2,
					"time",0.2));
				hand.SetActive(true);
				joyStickButton.SetActive(true);
			}
			// GameManager receives the PLAY state by its enum name.
			GameManager.enterState(GameScript.State.PLAY.ToString());

			GameObject btn = GameObject.FindGameObjectWithTag ("BtnStart");
			if (btn != null) {
				btn.SetActive (false);
			}

			if (JoyStick != null) {
				JoyStick.SetActive (true);
			}




		}
		
		public void PauseButtonClicked() {
			
			Instantiate (Resources.Load ("SubMenus/CanvasPauseMenu"));
			GameManager.enterState(GameScript.State.PAUSE.ToString());
			
			GameConfig.setPaused(true);
		}
		/// <summary>
		/// Hides the joystick hint; on episode 1, level 1 it also rescales, tilts and moves the
		/// tutorial hand to a fixed local spot.
		/// </summary>
		public void joystickClicked()
		{
			joyStickButton.SetActive(false);
			Debug.Log("/.///////////////////////fssdfsadfsfsd");
			if(ControllerScript.CURRENT_PLAYING_EPISODE == 1 && ControllerScript.CURRENT_PLAYING_LEVEL == 1)
			{
				iTween.ScaleTo(hand,iTween.Hash(
					
					"x", 1,
					"y", 1,
					"z", 1,
					"LoopType", "pingPong",
					"delay",0.2,
					"time",0.2));
				
				hand.transform.rotation=Quaternion.Euler(0f,0f,-18f);
				
				hand.transform.localPosition=new Vector3(250f,-150f,-20);
			}
		}
		public void powerBarClicked()
		{
			if(ControllerScript.CURRENT_PLAYING_EPISODE == 1 && ControllerScript.CURRENT_PLAYING_LEVEL == 1)
			{
			}
		}
		
		private void updateCoins()
		{
			totalCoins.text = string.Empty + GameConstants.getCoins ().ToString ();
		}
		
		/// <summary>
		/// The first press starts charging; the second stops it and picks the kick from the fill.
		/// Below 0.3 is slow, below 0.7 is medium and anything else is fast, so 0.25 is slow, 0.5
		/// is medium and 0.85 is fast.
		/// </summary>
		public void ShootButtonClicked()
		{
			if(Powerupdown)
			{
				shootbtn.SetActive(false);
				if(powerBar.GetComponent<Image>().fillAmount<0.3)
				{
					Debug.Log("0.3 CHECK");
					slow=true;
					animator= SoccerPlayer.GetComponent<Animator>();
					animator.SetBool("slow",slow);

				}else if(powerBar.GetComponent<Image>().fillAmount<0.7 && powerBar.GetComponent<Image>().fillAmount >0.2)
				{
					medium=true;
					animator= SoccerPlayer.GetComponent<Animator>();
					animator.SetBool("medium",medium);

				}
				else
				{
					power=true;
					animator= SoccerPlayer.GetComponent<Animator>();
					animator.SetBool("fast",power);

				}
				Powerupdown=false;
				
				HitLable.SetActive(false);
				hand.SetActive(false);

				StartCoroutine(Shoot());
				Debug.Log("................2");

			}else{
				Powerupdown=true;
				HitLable.SetActive(true);
			}
		}




		/// <summary>
		/// Waits 0.8 seconds for the kick animation, then fires the ball with the bar's fill and
		/// returns the animator to idle. Charging has stopped by then, so the fill has not changed
		/// during the wait.
		/// </summary>
		public System.Collections.IEnumerator Shoot()
		{
			yield return new WaitForSeconds(0.8f);
			animator = SoccerPlayer.GetComponent<Animator>();

			idle = true;
			power=false;
			slow=false;
			medium = false;
			ballPos.GetComponent<BallScript>().fireBall(powerBar.GetComponent<Image>().fillAmount);
			animator.SetBool("idle",idle);
			animator.SetBool("slow",slow);
			animator.SetBool("medium",medium);
			animator.SetBool("fast",power);
		}
		/// <summary>
		/// Costs COINS_TO_BUY_A_STROKE and gives one stroke back by lowering the game script's
		/// stroke count. Example: par 4 with 3 strokes taken shows 1 left, and buying makes it 2.
		/// If coins are short, it shows a toast and sets GameConstants.NotEnoughCoins.
		/// </summary>
		public void buyStrokeButtonClicked() {


		Debug.Log("/////////////////////////////////////ju");
			if(GameConstants.getCoins () >= ControllerScript.COINS_TO_BUY_A_STROKE) 
			{
			Debug.Log("/////////////////////////////////////ju2222");
				GameConstants.updateCoins(GameConstants.getCoins() - ControllerScript.COINS_TO_BUY_A_STROKE);
				totalCoins.text = string.Empty + GameConstants.getCoins ().ToString ();
				
				Hashtable args = iTween.Hash("x",1.5f,
				                             "y",1.5f,
				                             "z",1.5f,
				                             "Time",0.3f);
				// Pops the coin label from 1.5 times its size back to normal.
				iTween.ScaleFrom(totalCoins.gameObject, args);
				
				buyStrokeButton.SetActive(false);
				m_gameScript.currentNumberOfStrokes--;
				
			}
			else{
				
				
				Instantiate(Resources.Load ("SubMenus/Toast"));
				GameConstants.NotEnoughCoins = true;
				Debug.Log("Not enough coins");
				
				
			}
			
				isBuyCompleted = false;
		}
		/// <summary>
		/// Cancels any charge in progress before moving the ball back to a restart position.
		/// </summary>
		public void restartballposition()
		{
			Powerupdown=false;
			HitLable.SetActive(false);
			GameObject.FindWithTag ("Player").GetComponent<BallScript> ().RestartBallPosition ();
		}
		public void ViewMode()
		{
			Camera.main.GetComponent<ViewEnvoirement> ().IncreaseFieldView ();
		}
		
	}
}
