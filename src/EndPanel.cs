/*
 * Drives the level-complete panel. LoadWinInfo fills in the times, moves, title and medal, and
 * Continue decides the next scene. Continue first sends some listed levels to the WinTemple scene,
 * then compares the solved count with mapOpen to see whether a new map has opened.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndPanel : MonoBehaviour
{
	
	public Text lb_bestSec;
	public Text lb_numMove;
	public Text lb_secPlayed;
	public Image img_cup;
	public Text lb_title;
	public Sprite[] lstCup;
	/// <summary>
	/// Solved-level threshold for each map index: map i opens once the solved count reaches
	/// mapOpen[i].
	/// </summary>
	int [] mapOpen = new int[]{0,9,19,32,48,70,94,120,146,174};
	string [] specMapWinTemple = new string[]{"tut9","strawberry","stars","sharck","triskell","ham","fusion","wolf","saturn","parchment_b"};
	// Use this for initialization
	void Start()
	{
		
	}
	public void Continue() {
		for(int i=0; i< specMapWinTemple.Length;i++) {
			// A listed level whose completion flag at that list index is still 0 marks
			// GamePlay.mapId complete and goes to WinTemple instead.
			if(GamePlay.levelPlay.Equals(specMapWinTemple[i]) && UserInfo.Instance.GetMapComplete(i) ==0) {
				UserInfo.Instance.SetMapComplete(GamePlay.mapId,1);
				Application.LoadLevel("WinTemple");
				return;
			}	
		}
		
		int c = mapOpen.Length;
		int numSol = UserInfo.Instance.GetMapSolved();
		// c becomes the first index whose threshold is not yet reached; if every threshold is met,
		// c is mapOpen.Length, so the last map opens.
		for(int i=1;i<mapOpen.Length;i++)
		{
			if(numSol < mapOpen[i])
			{
				c = i;
				break;
			}
		}
		// add coin if new map open
		if(UserInfo.Instance.CurentMapId <c -1) {
			GamePlay.nextId = c -1;
			Application.LoadLevel("StoryScene");
			UserInfo.Instance.Coin += 20;
		}else
		{
			GamePlay.loadLevel = 2;
			Application.LoadLevel("LevelSelect");
		}
	}
    public void LoadWinInfo(Level l, int numMove, int timePlayed)
    {
        if (l.bestTime > -1)
        {
            // For example, 125 seconds shows as 2:05.
            int minute = l.bestTime / 60;
            int second = l.bestTime % 60;
            string str_second = minute + ":" + (second < 10 ? "0" + second : string.Empty + second);
            lb_bestSec.text = str_second;
        }
        else
        {
            lb_bestSec.text = "#N";
        }
        lb_title.text = "\"" + l.title + "\"";
        lb_numMove.text = numMove + string.Empty;
        int minutePlayed = timePlayed / 60;
        int secondPlayed = timePlayed % 60;
        string str_secondPlayed = minutePlayed + ":" + (secondPlayed < 10 ? "0" + secondPlayed : string.Empty + secondPlayed);
        lb_secPlayed.text = "Your Time: " + str_secondPlayed + " seconds";
        if (l.medal >= 0 && l.medal < 3)
        {
            img_cup.sprite = lstCup[l.medal];
        }
        else
        {
            img_cup.enabled = false;
        }
    }


}
