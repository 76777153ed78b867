/*
 * Plays a bird's fly clip, or one of two idle clips chosen at random.
 */
using UnityEngine;

public class Bird : MonoBehaviour

{

    public Animator anim;
    // Use this for initialization
    void Start()
    {

    }
     public void DoFly()
     {

         anim.Play("birdFly");
     }
     public void DoIdle()
     {
	     // Integer Range excludes its upper bound, so r is 0 or 1.
	     int r = Random.Range(0,2);
	     switch(r)
	     {
	     case 0:
		     anim.Play("BirdIdle");
		     break;
	     case 1:
		     anim.Play("BirdIdle1");
		     break;
	     }
 

     }
}
