/*
 * Opens an external web page in the system browser and logs the click.
 */
using UnityEngine;

public class Dynomite : MonoBehaviour
{
	
	public void LoadDynomite()
	{
		Application.OpenURL("http://promo.example/php/open.php?id=72");
		Debug.Log("CLickes");
	}
}
