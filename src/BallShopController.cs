/*
 * Shows the coin balance and each ball's price, and lets the player pick a ball, spending coins
 * when the ball's unlock status reads "true" and the balance covers its price. The chosen 0-based
 * index is kept in the static BallNumber, so WhichBallIsSelected can return it after this menu is
 * destroyed. ShowCoins reloads the balance from GameConstants on Start and after every purchase,
 * keeping the cached coins field in step with the stored balance. Buttons pass 1-based ball
 * numbers, and every lookup subtracts one.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class BallShopController : MonoBehaviour
{
	/// <summary>
	/// Static, so the selection outlives this menu; holds a 0-based index.
	/// </summary>
	public static int BallNumber;
	/// <summary>
	/// Cached balance, refreshed only by ShowCoins and read by SelectBall and
	/// OpenRequireCoinsPanel.
	/// </summary>
	private float coins;
	public Text coinsText;

	/// <summary>
	/// Indexed in parallel with GameConstants.CoinsRequiredForBall and the ball unlock statuses;
	/// its length sets how many balls are listed.
	/// </summary>
	public Text[] TextOfBall;

	public Transform RequireCoinsPanel;
	public Text RequireCoinsPanel_Text;
	void Start()
	{
		ShowCoins ();
	}
	private void ShowCoins()
	{
		coins = GameConstants.getCoins ();
		coinsText.text = coins.ToString ();

		for (int i = 0; i < TextOfBall.Length; i++) 
		{
			// The status is compared as a string: "true" shows the price, "false" shows 0 and
			// hides the entry's parent, and any other value leaves the label as it is.
			if(ControllerScript.getUnlockBall_Status(i) == "true")
				TextOfBall [i].text = GameConstants.CoinsRequiredForBall [i].ToString ();
			else if(ControllerScript.getUnlockBall_Status(i) == "false")
			{
				TextOfBall [i].text = "0";
				TextOfBall [i].transform.parent.gameObject.SetActive(false);
			}
		}
	}
	/// <summary>
	/// Example with b = 3, a price of 50 at index 2 and 80 coins: status "true" selects index 2 and
	/// leaves 30 coins; status "false" selects index 2 for free; status "true" with only 40 coins
	/// opens the shortfall panel showing 10.
	/// </summary>
	public void SelectBall(int b)
	{
		if (coins >= GameConstants.CoinsRequiredForBall [b - 1]  && ControllerScript.getUnlockBall_Status(b-1) == "true") 
		{
			BallNumber = b - 1;
			
			ControllerScript.UnlockBall(BallNumber);

			coins -= GameConstants.CoinsRequiredForBall [BallNumber];
			// The balance is saved before ShowCoins runs, because ShowCoins reads it back from
			// GameConstants.
			GameConstants.updateCoins (coins);
			ShowCoins ();
		}

		else if (ControllerScript.getUnlockBall_Status(b-1) == "false") 
		{
			BallNumber = b - 1;
		}
		else 
		{
			OpenRequireCoinsPanel(b - 1);
		}
	}
	public static int WhichBallIsSelected()
	{
		return BallNumber;
	}
	/// <summary>
	/// Both navigation methods load the next menu prefab from Resources and destroy this menu's
	/// whole root hierarchy.
	/// </summary>
	public void goBack()
	{
		UnityEngine.Object.Instantiate (Resources.Load ("Menus/CanvasStore"));
		UnityEngine.Object.Destroy (transform.root.gameObject);
	}

	public void StartButtonClicked() {
		
		UnityEngine.Object.Instantiate(Resources.Load("Menus/LevelMap"));
		UnityEngine.Object.Destroy(transform.root.gameObject);
	}
	
	public void OpenRequireCoinsPanel(int Ball)
	{
		RequireCoinsPanel.gameObject.SetActive (true);
		// Shows the shortfall, which is the price minus the cached coins.
		RequireCoinsPanel_Text.text = (GameConstants.CoinsRequiredForBall [Ball] - coins).ToString ();
	}
	public void HideRequireCoinsPanel()
	{
		RequireCoinsPanel.gameObject.SetActive (false);
	}
}
