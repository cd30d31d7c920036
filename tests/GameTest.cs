using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game keeps static state (PlayerPrefs, the scene, its statics), so each test starts from a
/// fresh device and an empty scene, and reads what the game prints.
/// </summary>
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Application.LoadLevel("Test");
		ControllerScript.CURRENT_PLAYING_EPISODE = 1;
		ControllerScript.CURRENT_PLAYING_LEVEL = 1;
		ControllerScript.numberOfTimesGameFinish = 0;
		AdConstants.isfirstTime = true;
		GameConfig.setPaused(false);
		Time.timeScale = 1;
		Time.deltaTime = 0.02f;
		Console.SetOut(output);
	}

	protected string Printed { get { return output.ToString(); } }
}
