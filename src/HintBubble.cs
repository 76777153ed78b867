/*
 * Shows a hint text at a given position and hides the bubble again after two seconds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class HintBubble : MonoBehaviour
{
	public Text lb_hint;
	// Use this for initialization
	void Start()
	{
		
	}
	public void ShowHint(string hint, Vector3 pos)
	{
		this.gameObject.SetActive(true);
		lb_hint.text = hint;
		transform.position = pos;
		// Each call starts its own two-second timer.
		StartCoroutine(HideHint());
		
		
	}
	IEnumerator HideHint()
	{
		yield return new WaitForSeconds(2);
		this.gameObject.SetActive(false);
		
	}
	
}
