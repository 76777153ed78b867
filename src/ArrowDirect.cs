/*
 * Animates a direction-hint arrow that bobs along the way it points. ShowDirect rotates it for
 * direction 0 to 3, shows it and resets it to the local position captured in Start. While GamePlay
 * reports the playing state, Update slides it outward until it is more than disMove from that
 * start, then back until it reaches the start again, with isforward carrying the phase between
 * frames.
 */
using UnityEngine;

public class ArrowDirect : MonoBehaviour {
	/// <summary>
	/// Direction code: 0 moves along +y, 1 along +x, 2 along -y, 3 along -x; any other value leaves
	/// the arrow still.
	/// </summary>
	int direct ;
	float initx;
	float inity;
	float disMove = 10;
	bool isforward = true;
	float speed =0.5f;
	/// <summary>
	/// The rest position is captured once here, and both ShowDirect and the return leg measure
	/// against it.
	/// </summary>
	void Start()
	{
		initx = transform.localPosition.x;
		inity = transform.localPosition.y;
	}
	public void ShowDirect(int direct)
	{
		switch(direct)
		{
		case 0:
			transform.localEulerAngles = new Vector3(0,0,90);
			break;
		case 1:
			transform.localEulerAngles = new Vector3(0,0,0);
			break;
		case 2:
			transform.localEulerAngles = new Vector3(0,0,-90);
			break;
		case 3:
			transform.localEulerAngles = new Vector3(0,0,180);
			break;
		}
		this.direct =  direct;
		this.gameObject.SetActive(true);
		// Resetting to the rest position with isforward true makes a repeated call restart the
		// swing instead of resuming it.
		this.transform.localPosition = new Vector3(initx,inity,transform.localPosition.z);
		isforward = true;
	}
	public void HideArrow()
	{
		this.gameObject.SetActive(false);
	}
	void Update()
	{
		if(GamePlay.isGamePlaying())
		{
			// Steps are per frame, not scaled by deltaTime: with speed 0.5 and disMove 10 the
			// outward leg flips after 21 frames, at an offset of 10.5.
			if(isforward)
			{
				switch(direct)
				{
				case 0:
					transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y + speed,transform.localPosition.z);
					if(Mathf.Abs(transform.localPosition.y - inity) > disMove)
					{
						isforward = !isforward;
					}
					break;
				case 1:
					transform.localPosition = new Vector3(transform.localPosition.x + speed,transform.localPosition.y,transform.localPosition.z);
					if(Mathf.Abs(transform.localPosition.x - initx) > disMove)
					{
						isforward = !isforward;
					}
					break;
				case 2:
					transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y - speed,transform.localPosition.z);
					if(Mathf.Abs(transform.localPosition.y - inity) > disMove)
					{
						isforward = !isforward;
					}
					break;
				case 3:
					transform.localPosition = new Vector3(transform.localPosition.x - speed ,transform.localPosition.y,transform.localPosition.z);
					if(Mathf.Abs(transform.localPosition.x - initx) > disMove)
					{
						isforward = !isforward;
					}
					break;
				}

			}else
			{
				// The return leg ends once the offset is zero or past it, and the next frame heads
				// outward again.
				switch(direct)
				{
				case 0:
					transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y - speed,transform.localPosition.z);
					if(transform.localPosition.y - inity <=0 )
					{
						isforward = !isforward;
					}
					break;
				case 1:
					transform.localPosition = new Vector3(transform.localPosition.x - speed,transform.localPosition.y,transform.localPosition.z);
					if(transform.localPosition.x - initx <=0 )
					{
						isforward = !isforward;
					}
					break;
				case 2:
					transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y + speed ,transform.localPosition.z);
					if(inity - transform.localPosition.y <=0 )
					{
						isforward = !isforward;
					}
					break;
				case 3:
					transform.localPosition = new Vector3(transform.localPosition.x + speed,transform.localPosition.y,transform.localPosition.z);
					if(-transform.localPosition.x + initx <= 0 )
					{
						isforward = !isforward;
					}
					break;
				}
			}
		}
	}
}
