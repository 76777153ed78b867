using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One star of the temple screen, shown on its own Image; lstSprite is empty, full, half.
/// </summary>
public class StarShow : MonoBehaviour
{
	public Sprite[] lstSprite;
	public void SetStar(int state)
	{
		GetComponent<Image>().sprite = lstSprite[state];
	}
}
