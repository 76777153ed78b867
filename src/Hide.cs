/*
 * Public method that deactivates this component's GameObject when called.
 */
using UnityEngine;

public class Hide : MonoBehaviour {

	public void HideMe()
	{
		this.gameObject.SetActive(false);
	}
}
