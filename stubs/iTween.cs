// Stand-in for the iTween tweening plug-in: Hash, and ValueTo, which tweens a value in a straight line
// from "from" to "to" over "time" seconds of frames, calling the "onupdate" method of
// "onupdatetarget" with each value and ending on "to".
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	float elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void ValueTo(GameObject target, Hashtable args)
	{
		target.AddComponent<iTween>().args = args;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float from = System.Convert.ToSingle(args["from"]);
		float to = System.Convert.ToSingle(args["to"]);
		float part = System.Math.Min(1, elapsed / System.Convert.ToSingle(args["time"]));
		((GameObject)args["onupdatetarget"]).SendMessage((string)args["onupdate"], from + (to - from) * part);
		if (part >= 1)
			Destroy(this);
	}
}
