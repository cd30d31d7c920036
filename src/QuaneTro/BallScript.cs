using UnityEngine;

namespace QuaneTro
{
	/// <summary>
	/// The ball, tagged Player. Each kick stores where it left from, so the HUD can put it back.
	/// </summary>
	[RequireComponent(typeof(Rigidbody))]
	public class BallScript : MonoBehaviour
	{
		public static BallScript Share;
		public static bool ballSet;
		public static bool isPlay;
		public GameObject SoccerPlayer;
		// The force of a kick at full power.
		public float kickForce = 20f;

		void Awake()
		{
			Share = this;
		}

		/// <summary>
		/// Counts a stroke and kicks the ball away from the player, harder as power goes from 0 to 1.
		/// </summary>
		public void fireBall(float power)
		{
			GameConstants.BallpositionStore.Add(transform.position);
			GameConstants.Ballpositionindex++;
			GameObject.FindWithTag("Game").GetComponent<GameScript>().currentNumberOfStrokes++;

			Vector3 direction = (transform.position - SoccerPlayer.transform.position).normalized;
			GetComponent<Rigidbody>().AddForce(direction * (power * kickForce));
		}

		public void RestartBallPosition()
		{
			if (GameConstants.Ballpositionindex >= 0)
			{
				transform.position = GameConstants.BallpositionStore[GameConstants.Ballpositionindex];
				GetComponent<Rigidbody>().velocity = Vector3.zero;
			}
		}

		// The goal is a collider tagged Finish.
		void OnCollisionEnter(Collision col)
		{
			if (col.gameObject.tag == "Finish")
			{
				Object.FindObjectOfType<GamePlayManager>().gameObject.SendMessage("displaySummaryDilog");
			}
		}
	}
}
