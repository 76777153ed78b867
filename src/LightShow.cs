/*
 * Shows the image fully transparent, then ChangeTrans sets its alpha from 0 (invisible) to 1
 * (opaque).
 */
using UnityEngine;
using UnityEngine.UI;

public class LightShow : MonoBehaviour {

    public Image img;
	void Start () {
	
	}

    public void ShowMe(Vector3 pos)
    {

        gameObject.SetActive(true);

        img.color = new Color(1,1,1,0);
    }

    public void ChangeTrans(float value)
    {
        img.color = new Color(1, 1, 1, value);
    }

}
