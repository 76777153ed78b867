/*
 * Plain level record. bestTime, bestMove and medal default to -1, which EndPanel and InfoTable
 * treat as no result.
 */
using System.Collections.Generic;

public class Level
{
	public string id;
	public string name;
	public string title;
	public int dificult;
	public List<string> mapData;
	
	public int numTile;
	public int worldRecord;
	public int bestTime = -1;
	public int bestMove = -1;
	public int medal = -1;
	
}
