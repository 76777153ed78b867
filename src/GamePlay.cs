/*
 * Holds static game state shared across scenes: the status code, the selected map and level, and
 * the loadLevel value that tells the next scene how it was entered.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour
{
	public const int GAME_PLAYING = 0;
	public const int GAME_PAUSE = 1;
	public const int GAME_WIN = 2;
	public const int GAME_HINT = 3;
	public const int GAME_OTHER2 = 4;
	public static int gameStatus;
	public static int loadLevel;
	public static Map mapSelected;
	public static int mapId;
	public static int nextId;
	public static string levelPlay = string.Empty;
	
	public static void UpdateGameStatus(int status)
	{
		gameStatus = status;
	}
	public static bool isGamePlaying()
	{
		return gameStatus == GAME_PLAYING;
	}
}
