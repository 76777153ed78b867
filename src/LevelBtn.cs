/*
 * Level select button. LoadLevelInfo sets its number, lock state, medal and thumbnail. ClickMe
 * starts the level when it is unlocked, by storing its name in GamePlay and loading the GamePlay
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelBtn : MonoBehaviour


{
	
	public Text lb_stt;
	public GameObject img_locked;	
	public Image img_level;
	public Image img_medal;
	string level;
	public bool isLocked;
	// Use this for initialization
	void Start()
	{
		
	}
	public void LoadLevelInfo(int stt,string level, bool isLocked, int medal)
	{
		this.level = level;
		lb_stt.text = stt + string.Empty;
		
		this.isLocked = isLocked;
		// Lock visuals are only switched on here; passing false leaves the lock image and the
		// number as they were.
		if(this.isLocked)
		{
			img_locked.SetActive(true);
			lb_stt.gameObject.SetActive(false);
		}
		if(medal >=0 && medal < 3)
		{
			img_medal.gameObject.SetActive(true);
			img_medal.sprite = LevelSelect.Instance.medalList[medal];
		}
		// The thumbnail is loaded from Resources levels/<level>.
		img_level.sprite = Resources.Load<Sprite>("levels/"+level);
	}
	public void SetLock(bool isLocked)
	{
		this.isLocked = isLocked;
		if(this.isLocked)
		{
			img_locked.SetActive(true);
			lb_stt.gameObject.SetActive(false);
		}
	}
	public void ClickMe()
	{
		if(!isLocked)
		{
			STSound.Instance.Play_UI_General_Click_02();
			Debug.Log("go to level "+ level);
			GamePlay.levelPlay = level;
			GamePlay.UpdateGameStatus(GamePlay.GAME_PLAYING);
			//init GamePlay
			GamePlay.loadLevel = 1;
			Application.LoadLevel("GamePlay");
		}else
		{
			Debug.Log(level+" is locked");
		}
	}
}
