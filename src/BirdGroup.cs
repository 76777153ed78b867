/*
 * Drifts a group of birds around a bounded area and changes their behaviour now and then. Update
 * moves the group along the unit velocity V at a random speed. It picks a new velocity whenever
 * the next step would leave the ±800 by ±550 box. Every 5 to 11 seconds DoCheck sets all birds
 * flying or idling and, one time in five, also re-rolls the velocity.
 */
using System.Collections;
using UnityEngine;

public class BirdGroup : MonoBehaviour

{
    public Bird[] lstBirds;

    float timer;

    public Vector3 V = Vector3.zero;


    float maxy = 550;
    float maxx = 800;
    float miny = -550;
    float minx = -800;
    float speed = 30;
    Vector3 Direct = Vector3.one;
    bool checkTurn = true;

    int checkTime = 5;

    // Use this for initialization
    void Start()
    {
        RandomVelocity();

    }
    public void RandomVelocity()
    {
        do
        {
            V.y = Random.Range(-1f, 1f);
            V.x = Random.Range(-1f, 1f);
        } while (V.y == V.x && V.y == 0);

        V.Normalize();

        speed = Random.Range(0.5f, 1.5f);
    }
    IEnumerator WaitAnd(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        checkTurn = true;

    }
    public bool isOutBound()
    {
        // The position is truncated to int and pushed 5 units ahead on each axis of motion: x 796
        // moving right tests 801 and counts as out, so the group stays put and re-rolls until a
        // direction points inward.
        Vector3 pos = transform.GetComponent<RectTransform>().localPosition;
        int x = (int)pos.x;
        int y = (int)pos.y;
        if (V.x > 0)
            x += 5;
        else if (V.x < 0)
            x -= 5;

        if (V.y > 0)
            y += 5;
        else if (V.y < 0)
            y -= 5;
        if (x < maxx && x > minx && y < maxy && y > miny)
            return false;

        return true;
    }
    public void DoCheck()
    {
        timer = 0;
        checkTime = Random.Range(5, 12);
        if(Random.Range(0,2)==0)
        {
            for(int i=0;i<lstBirds.Length;i++)
            {
                lstBirds[i].DoFly();
            }
        }else
        {
            for(int i=0;i<lstBirds.Length;i++)
            {
                lstBirds[i].DoIdle();
            }
        }
        if(Random.Range(0,5)==0)
                RandomVelocity();
    }
    void Update()
    {
        timer += Time.deltaTime;
        if(timer >= checkTime)
        {
            DoCheck();
        }
        if (!isOutBound())
        {
            transform.Translate(V * speed * Time.deltaTime, Space.World);
        }
        else
        {
            RandomVelocity();
        }
    }
}
