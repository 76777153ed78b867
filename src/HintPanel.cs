/*
 * Picks one of four hint bubbles from the grid cell a message is about, and shows the hintlist
 * entry chosen by code.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintPanel : MonoBehaviour
{
	public HintBubble[] lstBubble;
	string [] hintlist = new string[]{"You can't add a tile. There's no tile to stop it from sliding.",
		"This tile can't be removed because it is a fixed tile.",
		"You can't remove this tile becasue it is on a sticky spot.",
		"There're no more tiles left on the bench"
	};
	void Start()
	{
		
	}
	public void ShowHint(Myvec2 matrix, Vector3 pos, int code)
	{
		// 3 is not on any bubble
		if(code ==3)
		{
			
			lstBubble[0].ShowHint(hintlist[code],pos);
			return;
		}
		// Tests run in order over overlapping ranges: X 7,Y 5 goes to bubble 0; X 7,Y 13 to 1; X
		// 3,Y 2 to 2; X 3,Y 14 to 3; a cell that matches none shows nothing.
		if(matrix.Y >= 0 && matrix.Y <=11 && matrix.X >= 6)
		{
			lstBubble[0].ShowHint(hintlist[code],pos);
			return;
		}
		if(matrix.Y >= 4 && matrix.Y <=15 && matrix.X >= 6)
		{
			lstBubble[1].ShowHint(hintlist[code],pos);
			return;
		}
		if(matrix.Y >= 0 && matrix.Y <=11 && matrix.X <= 9)
		{
			lstBubble[2].ShowHint(hintlist[code],pos);
			return;
		}
		if(matrix.Y >= 4 && matrix.Y <=15 && matrix.X <= 9)
		{
			lstBubble[3].ShowHint(hintlist[code],pos);
			return;
		}
	}
	
}
