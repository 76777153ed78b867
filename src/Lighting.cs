/*
 * Flashes lightning at random intervals. Update adds up elapsed time, and when the wait runs out
 * LightThemUp shows a random sprite, possibly flipped, and plays one of two thunder sounds.
 * LateHide then hides it 0.1 seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Lighting : MonoBehaviour {
    public Sprite[] lightSprite;
    public Image img;
    private float nextLighting = 3;

    private float timer = 0;

	// Use this for initialization
	void Start () {
        img.color = new Color(1, 1, 1, 0);
	}
	
	// Update is called once per frame
	void Update () {

        timer += Time.deltaTime;
        if (timer >= nextLighting)
        {
            timer = 0;
            LightThemUp();
        }
	}

    public void LightThemUp()
    {
        if (Random.Range(0, 2) == 0)
            transform.localEulerAngles = new Vector3(0, 0, 180);
        else
            transform.localEulerAngles = Vector3.zero;

        // The integer Random.Range excludes its maximum, so the next wait is a whole number from 1
        // to 7 seconds.
        nextLighting = Random.Range(1, 8);
        img.color = new Color(1, 1, 1, 1);
        // Picks one of the first three sprites, so lightSprite needs at least three entries.
        img.sprite = lightSprite[Random.Range(0,3)];

        if (Random.Range(0, 2) > 0)
            STSound.Instance.Play_Island___Lightning_02c();
        else
            STSound.Instance.Play_Island___Lightning_03d();

        StartCoroutine(LateHide());
    }

    IEnumerator LateHide()
    {
        yield return new WaitForSeconds(0.1f);
        img.color = new Color(1, 1, 1, 0);
    }
}
