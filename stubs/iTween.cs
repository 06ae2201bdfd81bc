// Stand-in for the iTween plug-in, written from what the scripts call (not its code). Each tween is a
// component on its object that the player loop runs; every ease type eases linearly.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutQuint }
	public enum LoopType { none, pingPong }

	string kind;
	Hashtable args;
	float elapsed, delay, time;
	bool running;
	Vector3 from, to;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable h = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, "move", args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, "scale", args); }
	public static void RotateTo (GameObject target, Hashtable args) { Launch (target, "rotate", args); }
	public static void PunchScale (GameObject target, Hashtable args) { Launch (target, "punch", args); }

	static void Launch (GameObject target, string kind, Hashtable args)
	{
		iTween t = target.AddComponent<iTween> ();
		t.kind = kind;
		t.args = args;
		t.delay = Number (args, "delay", 0);
		t.time = Number (args, "time", 1);
	}

	static float Number (Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args[key]) : otherwise;
	}

	Vector3 Value
	{
		get { return kind == "move" ? transform.position : kind == "rotate" ? transform.eulerAngles : transform.localScale; }
		set
		{
			if (kind == "move")
				transform.position = value;
			else if (kind == "rotate")
				transform.eulerAngles = value;
			else
				transform.localScale = value;
		}
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (!running)
		{
			// From the values of this moment to the axes the tween names; a punch's axes are amounts.
			running = true;
			from = Value;
			to = kind == "punch"
				? from + new Vector3 (Number (args, "x", 0), Number (args, "y", 0), Number (args, "z", 0))
				: new Vector3 (Number (args, "x", from.x), Number (args, "y", from.y), Number (args, "z", from.z));
		}
		float t = (elapsed - delay) / time;
		bool pingPong = LoopType.pingPong.Equals (args["looptype"]);
		float p = pingPong ? 1 - Math.Abs (t % 2 - 1) : Math.Min (t, 1);
		if (kind == "punch")
			p = t >= 1 ? 0 : (float)Math.Sin (Math.PI * p);
		Value = from + (to - from) * p;
		if (!pingPong && t >= 1)
			Destroy (this);
	}
}
