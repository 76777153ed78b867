/*
 * Parses level text files from Resources/levelsData into Level objects. Lines are scanned for
 * #key# markers, and the text after the last '#' on a line is taken as the value.
 */
using UnityEngine;
using System.Collections.Generic;

public class DataLoader  {
	public static Level LoadLevel(string levelName)
	{
		//load Map
		Level  ld = new Level();
		string pmap = "levelsData/"+levelName;
		TextAsset mapText= (TextAsset)Resources.Load(pmap);
		string strMap = mapText.text;
		string [] LINES = strMap.Split('\n');
		bool isMap = false;
		int numTile  = 0;
		for(int i=0;i<LINES.Length;i++)
		{
			if(LINES[i].Contains("#uuid#"))
			{
				string id =LINES[i].Substring(LINES[i].LastIndexOf("#")+1);
				Debug.Log("id : "+id);
				ld.id = id;
			}
			
			if(LINES[i].Contains("#name#"))
			{
				string key =LINES[i].Substring(LINES[i].LastIndexOf("#")+1);
				Debug.Log("name : "+key);
				ld.name = key;
			}
            if (LINES[i].Contains("#title#"))
            {
                string title = LINES[i].Substring(LINES[i].LastIndexOf("#") + 1);
                Debug.Log("title : " + title);
                ld.title = title;
            }
			
			if(LINES[i].Contains("#difficulty#"))
			{
				string key =LINES[i].Substring(LINES[i].LastIndexOf("#")+1);
				Debug.Log("difficulty : "+key);
				// int.Parse throws if the difficulty value is not a plain integer.
				ld.dificult = int.Parse(key);
			}
			
			// Every line after the #data# marker is kept as a map row, and each character other
			// than '0' counts as a tile, so a row 0110 adds 2.
			if(isMap)
			{
				ld.mapData.Add(LINES[i]);
				for(int j=0;j<LINES[i].Length;j++)
				{
					if(!LINES[i][j].ToString().Equals("0"))
					{
						numTile++;
					}
					
				}
			}
			if(LINES[i].Contains("#data#"))
			{
				isMap = true;
				ld.mapData = new List<string>();
			}
		}
		ld.numTile = numTile;
		return ld;
	}
	/// <summary>
	/// Re-reads the whole file and returns the last #uuid# value, or null if there is none.
	/// </summary>
	public static string GetId(string levelName)
	{
		string id = null;
		string pmap = "levelsData/"+levelName;
		TextAsset mapText= (TextAsset)Resources.Load(pmap);
		string strMap = mapText.text;
		string [] LINES = strMap.Split('\n');
		
		for(int i=0;i<LINES.Length;i++)
		{
			if(LINES[i].Contains("#uuid#"))
			{
				id =LINES[i].Substring(LINES[i].LastIndexOf("#")+1);
			}
		}
		return id;
	}
}
