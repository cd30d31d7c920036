// Stand-in for Unity Analytics, the Unity Ads namespace and the ads kit (AdConstants,
// AdController). No ad is ever shown: the controller only prints the state it is told.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			Debug.Log("Analytics event " + customEventName + ": " + string.Join(", ", eventData.Select(pair => pair.Key + "=" + pair.Value)));
		}
	}
}

namespace UnityEngine.Advertisements
{
	/// <summary>Nothing in the game calls the ads service directly; this keeps its namespace.</summary>
	static class Advertisement
	{
	}
}

public static class AdConstants
{
	public enum States
	{
		OnBecomeActive,
		OnMainMenu,
		OnMoreGames,
		OnPlaying,
		OnRewarded
	}

	public static States currentState;
	public static bool isfirstTime = true;
	public const string packageName = "com.example.app";
}

public class AdController : MonoBehaviour
{
	public void ChangeState()
	{
		Debug.Log("Ads: " + AdConstants.currentState);
	}
}
