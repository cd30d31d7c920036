/*
 * Drives the shop screen by sliding the Main rect with iTween ValueTo, whose per-frame values come
 * back through MoveGuiElement and are written to uGuiElement's anchoredPosition. Opening the shop
 * hides main and tweens Main to (0,0) over half a second. Closing the shop or picking a sub-shop
 * sets Main to (0,1000) at once, and each sub-shop button shows its own panel and hides the other
 * two. The alert shows a needed amount, btn_video adds coins through GameConstants, and the
 * free-coins button hands a rewarded state to the AdController on the UI-tagged object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class UIManager : MonoBehaviour {
  public GameObject mainPanel;
  public GameObject shoppanel;
  public GameObject ballshop, charshop, stickshop, alertdialog, main;
  /// <summary>
  /// Every tween method sets this to Main before starting, so the callback always writes to Main's
  /// position.
  /// </summary>
  public RectTransform uGuiElement;
  public RectTransform Main;
  public GameObject txt_coin;
  public GameObject alertt;
  // Use this for initialization
  void Start () {
  }

  public void btn_shop(){
    main.SetActive (false);
    uGuiElement = Main;
    iTween.ValueTo(uGuiElement.gameObject, iTween.Hash(
	      "from", uGuiElement.anchoredPosition,
	      "to", new Vector2(0, 0),
	      "time", 0.5f,
	      "onupdatetarget", this.gameObject,
	      "onupdate", "MoveGuiElement"
	    ));
  }
  /// <summary>
  /// iTween calls this each frame with the interpolated Vector2; it moves whichever rect
  /// uGuiElement holds at that moment.
  /// </summary>
  public void MoveGuiElement(Vector2 position)
  {
    uGuiElement.anchoredPosition = position;
  }

  public void done(){
    uGuiElement = Main;
    iTween.ValueTo(uGuiElement.gameObject, iTween.Hash(
      "from", uGuiElement.anchoredPosition,
      "to", new Vector2(0, 0),
      "time", 0.5f,
      "onupdatetarget", this.gameObject,
      "onupdate", "MoveGuiElement"
    ));
    // The sub-shop panels hide right away while Main is still sliding back to (0,0).
    ballshop.SetActive (false);
	charshop.SetActive (false);
	stickshop.SetActive (false);
  }

  public void btn_shopClose(){
    main.SetActive (true);
    uGuiElement = Main;
    // A time of 0 places Main at (0,1000) immediately instead of animating.
    iTween.ValueTo(uGuiElement.gameObject, iTween.Hash(
      "from", uGuiElement.anchoredPosition,
      "to", new Vector2(0, 1000),
      "time", 0f,
      "onupdatetarget", this.gameObject,
      "onupdate", "MoveGuiElement"
    ));
  }
  public void btn_ballshop(){
    uGuiElement = Main;
    iTween.ValueTo(uGuiElement.gameObject, iTween.Hash(
      "from", uGuiElement.anchoredPosition,
      "to", new Vector2(0, 1000),
      "time", 0f,
      "onupdatetarget", this.gameObject,
      "onupdate", "MoveGuiElement"
    ));
    ballshop.SetActive (true);
	charshop.SetActive (false);
	stickshop.SetActive (false);
  }
  public void btn_charshop(){
    uGuiElement = Main;
    iTween.ValueTo(uGuiElement.gameObject, iTween.Hash(
      "from", uGuiElement.anchoredPosition,
      "to", new Vector2(0, 1000),
      "time", 0f,
      "onupdatetarget", this.gameObject,
      "onupdate", "MoveGuiElement"
    ));
    ballshop.SetActive (false);
	charshop.SetActive (true);
	stickshop.SetActive (false);
  }
  public void btn_stickshop(){
    uGuiElement = Main;
    iTween.ValueTo(uGuiElement.gameObject, iTween.Hash(
      "from", uGuiElement.anchoredPosition,
      "to", new Vector2(0, 1000),
      "time", 0f,
      "onupdatetarget", this.gameObject,
      "onupdate", "MoveGuiElement"
    ));
    ballshop.SetActive (false);
	charshop.SetActive (false);
	stickshop.SetActive (true);
  }

  public void showAlert(float need){
  	// Shows "* " followed by need, so 15 displays as "* 15".
  	alertt.GetComponent<Text>().text = "* "+need;
	alertdialog.SetActive (true);
  }
  public void btn_closeAlert() {
  	alertdialog.SetActive (false);
  }
  public void btn_video(){
  	// Reads the current coins and stores them plus 20, so 100 becomes 120.
  	GameConstants.updateCoins (GameConstants.getCoins () + 20f);
  	alertdialog.SetActive (false);
  }

  public void freeCoinsButtonClicked()
  {
      GameObject obj = GameObject.FindGameObjectWithTag("UI");
      // Without a UI-tagged object nothing happens, and the ad state is left unchanged.
      if(obj != null){
        AdConstants.currentState = AdConstants.States.OnRewarded;

        GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ChangeState();
      }
  }

  public void youtubeChannelButtonClicked()
  {
      Application.OpenURL("https://channel.example/videos");
  }
  // Update is called once per frame
  void Update () {
  	
  }
}
