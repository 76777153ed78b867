/*
 * Cycles speech-bubble lines from Resources story/god<mapId> without end: fade in over 2 seconds,
 * hold 8, fade out over 2, wait 6, then show a random line. The first line appears only when
 * GamePlay.loadLevel is 0, and later picks come from the second line onward.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Dialog : MonoBehaviour
{
	public Text lb_dialog;
	public GameObject buble;
	string [] details;
	public Image img;
	// Use this for initialization
	void Start()
	{
		LoadDialogs();
		if(GamePlay.loadLevel ==0)
			ShowDialog(true);
		else
			ShowDialog(false);
	}
	public void LoadDialogs()
	{
		string pstory = "story/god"+GamePlay.mapId;
		TextAsset storyText= (TextAsset)Resources.Load(pstory);
		string strStory = storyText.text;
		details = strStory.Split('\n');
		
	}
	public void ShowDialog(bool first)
	{
		if(first)
			lb_dialog.text = details[0]; 
		else
		{
			lb_dialog.text = details[Random.Range(1,details.Length)]; 
		}
		iTween.ValueTo(gameObject, iTween.Hash("from",0f,"to",1f,"onupdatetarget",gameObject,"onupdate","UpdateValue","time",2));
		StartCoroutine(HideBuble());
	}
	/// <summary>
	/// iTween calls this by name; it sets the alpha of both the image and the label.
	/// </summary>
	public void UpdateValue(float value)
	{
		img.color = new Color(img.color.r,img.color.g,img.color.b,value);
		lb_dialog.color = new Color(lb_dialog.color.r,lb_dialog.color.g,lb_dialog.color.b,value);
	}
	IEnumerator HideBuble()
	{
		yield return new WaitForSeconds(8f);
		iTween.ValueTo(gameObject, iTween.Hash("from",1f,"to",0f,"onupdatetarget",gameObject,"onupdate","UpdateValue","time",2));
		StartCoroutine(ShowBubble());
		
	}
	IEnumerator ShowBubble()
	{
		yield return new WaitForSeconds(6f);
		ShowDialog(false);
		
	}
}
