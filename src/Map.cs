using System.Collections.Generic;

/// <summary>
/// A temple: its star count, which is also its number counting from 1, its name and its levels.
/// </summary>
public class Map
{
	public int numStar;
	public string name;
	public List<string> lstLevel;
}
