/*
 * Moves a lightning bolt from its launch point until its local x passes 1000, then deactivates it.
 */
using UnityEngine;

public class JupiterLighting : MonoBehaviour {

	bool up= false;
	bool fly = false;
	Vector3 down  =  new Vector3(0.2f,-0.2f,0);
	Vector3 upV  =  new Vector3(0.2f,-0.2f,0);
	// Use this for initialization
	void Start () {
	
	}
	
	public void FlyMe (Vector3 pos, bool up)
	{
		this.gameObject.SetActive(true);
		this.transform.position = pos;
		fly = true;
		this.up = up;
		if(up)
		{
			this.transform.localEulerAngles = new Vector3(0,0,90);
		}else
		{
			this.transform.localEulerAngles = Vector3.zero;
		}
	}
	void Update()
	{
		if(fly)
		{
			if(!up)
			{
				// Translate works in local space, so the same step vector heads down-right at
				// rotation 0 and up-right at rotation 90.
				transform.Translate(down);
			}else
			{
				transform.Translate(upV);
			}
			if(transform.localPosition.x >1000)
			{
				this.gameObject.SetActive(false);
				fly = false;
			}
		}
	}
}
