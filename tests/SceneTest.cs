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
}
