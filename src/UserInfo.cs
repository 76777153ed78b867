using UnityEngine;

/// <summary>
/// The player's saved progress, kept in PlayerPrefs.
/// </summary>
public class UserInfo : Singleton<UserInfo>
{
	public int Coin
	{
		get { return PlayerPrefs.GetInt("Coin", 0); }
		set { PlayerPrefs.SetInt("Coin", value); }
	}
	public bool Viper
	{
		get { return PlayerPrefs.GetInt("Viper", 0) == 1; }
		set { PlayerPrefs.SetInt("Viper", value ? 1 : 0); }
	}
	public int CurentMapId
	{
		get { return PlayerPrefs.GetInt("CurentMapId", 0); }
	}
	/// <summary>
	/// Levels solved in all temples.
	/// </summary>
	public int GetMapSolved()
	{
		return PlayerPrefs.GetInt("MapSolved", 0);
	}
	/// <summary>
	/// 0 not yet, 1 its temple level met, 2 every level perfect.
	/// </summary>
	public int GetMapComplete(int map)
	{
		return PlayerPrefs.GetInt("MapComplete" + map, 0);
	}
	public void SetMapComplete(int map, int state)
	{
		PlayerPrefs.SetInt("MapComplete" + map, state);
	}
	/// <summary>
	/// The stored medal, best time and best move of a level's uuid, -1 where none is stored.
	/// </summary>
	public Level LoadLevel(string id)
	{
		Level l = new Level();
		l.id = id;
		l.medal = PlayerPrefs.GetInt(id + "_medal", -1);
		l.bestTime = PlayerPrefs.GetInt(id + "_bestTime", -1);
		l.bestMove = PlayerPrefs.GetInt(id + "_bestMove", -1);
		return l;
	}
}
