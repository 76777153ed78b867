/*
 * Sets a label's text and fades it in from transparent over 0.7 seconds; iTween calls UpdateValue
 * by name with each alpha value.
 */
using UnityEngine;
using UnityEngine.UI;

public class LabelFade : MonoBehaviour {
	
	Text lb_message ;
	// Use this for initialization
	void Start () {
		lb_message = GetComponent<Text>();
	}
	
	public void ShowLabel (string message)
	{
		lb_message.text = message;
		iTween.ValueTo(gameObject, iTween.Hash("from",0f,"to",1f,"onupdatetarget",gameObject,"onupdate","UpdateValue","time",0.7f));
	}	
	public void UpdateValue(float value)
	{
		lb_message.color = new Color(lb_message.color.r,lb_message.color.g,lb_message.color.b,value);
	}
}
