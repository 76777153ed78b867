using UnityEngine;

/// <summary>
/// The temple screen; its play button shows once a temple is picked.
/// </summary>
public class MapSelect : Singleton<MapSelect>
{
	public GameObject btn_play;
	public void ShowPlay()
	{
		btn_play.SetActive(true);
	}
}
