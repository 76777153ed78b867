/*
 * Every 2 to 6 seconds, with the delay picked anew after each throw, plays one of two throw
 * animations at random and launches the lightning from the up or down point.
 */
using UnityEngine;

public class JupiterArm : MonoBehaviour {

	public Animator control;
	float timeCounter = 0;
	public JupiterLighting l;
	public Transform up;
	public Transform down;
	int timeThrow = 3;
	void Start()
	{
		RandTimeThrow();
	}
	public void RandTimeThrow()
	{
		timeThrow = Random.Range(2,7);
	}
	public void RandThrow()
	{
		if(Random.Range(0,2) > 0){
			control.Play("throw2");
			l.FlyMe(up.position,true);
		}else
		{
			control.Play("throw1");
			l.FlyMe(down.position,false);
		}
		
	}
	void Update()
	{
		timeCounter += Time.deltaTime;
		if(timeCounter > timeThrow)
		{
			RandThrow();
			RandTimeThrow();
			timeCounter = 0;
		}
	}
}
