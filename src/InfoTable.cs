/*
 * Fills the map information panel. Start loads the index file levelsData/Levels. LoadInfo builds a
 * Map from that index, or reuses a cached one, and publishes it through GamePlay.mapSelected and
 * mapId. It then shows its stars and its progress from each level's saved record.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class InfoTable : MonoBehaviour
{
	string [] LINES;
	List<Map> lstMapData = new List<Map>();
	public StarShow[] lstStar;
	public GameObject[] infoObject;
	bool clicked;
	public Text lb_temple;
	public Transform pr_solve;
	public Transform pr_perfect;
	public Text lb_title;
	public Text lb_solved;
	public Text lb_perfect;
	// Use this for initialization
	void Start()
	{
		string pfile = "levelsData/Levels";
		TextAsset textFile= (TextAsset)Resources.Load(pfile);
		string strFile = textFile.text;
		LINES = strFile.Split('\n');
	}
	public void LoadInfo( string levelName, int numstar)
	{
		// The first call reveals the info objects and calls MapSelect's ShowPlay.
		if(!clicked)
			FirstShow();
		lb_title.text = levelName;
		ShowStar(numstar);
		// check if map is loaded
		for(int i=0;i<lstMapData.Count;i++)
		{
			if(lstMapData[i].numStar == numstar)
			{
				ShowMapDataInfo(lstMapData[i]);
				GamePlay.mapSelected = lstMapData[i];
				GamePlay.mapId = numstar -1;
				return;
			}
		}
		Map m = new Map();
		m.numStar = numstar;
		m.name = levelName;
		m.lstLevel = new List<string>();
		for(int i=0;i<LINES.Length;i++)
		{
			// After the first line containing the name, each non-empty line up to the next one
			// containing "level" is an entry; its text after the last '#' is kept minus its final
			// five characters.
			if(LINES[i].Contains(levelName))
			{
				for(int j=i+1;j<LINES.Length;j++)
				{
					if(LINES[j].Contains("level"))
					{
						break;
					}else
					{
						if(LINES[j].Length>0)
						{
							int stt= LINES[j].LastIndexOf("#");
							m.lstLevel.Add(LINES[j].Substring(stt+1,LINES[j].Length-6-stt));
						}
					}
					
					
				}
				break;
			}
			
		}
		lstMapData.Add(m);
		ShowMapDataInfo(m);
		GamePlay.mapSelected = m;
		GamePlay.mapId = numstar -1;
	}
	public void FirstShow()
	{
		clicked = true;
		for(int i=0; i< infoObject.Length; i++)
		{
			infoObject[i].SetActive(true);
		}
		lb_temple.text = "Temple of";
		MapSelect.Instance.ShowPlay();
	}
	public void ShowMapDataInfo(Map m)
	{
		int play=0;
		int complete = 0;
		for(int i=0;i<m.lstLevel.Count;i++)
		{
			Level l = UserInfo.Instance.LoadLevel(DataLoader.GetId(m.lstLevel[i]));
			// A medal of 0 or more counts as solved, and medal 0 also as perfect: with 10 levels,
			// 4 solved and 1 perfect, the bars scale to 0.4 and 0.1.
			if(l.medal >= 0)
			{
				play++;
				if(l.medal == 0)
					complete ++;
			}
		}
		lb_solved.text = "Solved "+play+"/"+m.lstLevel.Count;
		lb_perfect.text = "Perfect "+complete+"/"+m.lstLevel.Count;
		pr_perfect.localScale = new Vector3(complete*1.0f/m.lstLevel.Count,1,1);
		pr_solve.localScale = new Vector3(play*1.0f/m.lstLevel.Count,1,1);
	}
	
	public void ShowStar(int numStar)
	{
		// numStar counts halves: 5 gives entries 0 and 1 SetStar(1), entry 2 SetStar(2) and the
		// rest SetStar(0).
		int numx = numStar /2 ;
		bool isHalf = numStar %2 != 0;
		for(int i=0;i<numx;i++)
		{
			lstStar[i].SetStar(1);
		}
		if(isHalf)
		{
			lstStar[numx].SetStar(2);
			for(int i=numx+1;i<lstStar.Length;i++)
			{
				lstStar[i].SetStar(0);
			}
		}else
		{
			for(int i=numx;i<lstStar.Length;i++)
			{
				lstStar[i].SetStar(0);
			}
		}
	}
}
