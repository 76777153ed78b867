using UnityEngine;
using Xunit;

// The tests share the engine stand-in's scene, PlayerPrefs and GamePlay's statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with no saved game.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Application.LoadLevel("");
		PlayerPrefs.DeleteAll();
		Host.played.Clear();
		GamePlay.loadLevel = 0;
		GamePlay.UpdateGameStatus(GamePlay.GAME_PLAYING);
	}

	/// <summary>
	/// Runs frames of 0.02 s for the given time.
	/// </summary>
	protected static void Run(float seconds)
	{
		for (int i = 0; i < System.Math.Round(seconds / 0.02f); i++)
			Host.Frame(0.02f);
	}
}
