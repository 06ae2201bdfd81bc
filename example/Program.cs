// The start: does the engine's part for the scripts and no more. It builds a scene, feeds each typed input
// to the engine stand-in for one frame, steps frames and prints; see README.md for the commands.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// The invariant culture makes "0.5" parse and print the same whatever culture the machine
	/// uses.
	/// </summary>
	static CultureInfo invariant = CultureInfo.InvariantCulture;

	public static void Main ()
	{
		string line;
		while ((line = Console.ReadLine ()) != null)
			Do (line);
	}

	public static void Do (string line)
	{
		// Text after the first '#' is dropped and repeated spaces collapse, so a blank or
		// comment-only line yields no words and does nothing.
		string[] w = line.Split ('#')[0].Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		// A missing word, a bad number, an unknown enum name or a Must failure ends just this
		// command, and the catch prints it.
		try
		{
			switch (w[0])
			{
			case "pref":
				// A value that parses as an int is stored as an int and anything else as a string,
				// so "3.5" stays text.
				if (int.TryParse (w[2], out int n))
					PlayerPrefs.SetInt (w[1], n);
				else
					PlayerPrefs.SetString (w[1], w[2]);
				break;
			case "load":
				Scenes.Load (w[1], w.Length > 2 ? w[2] : "");
				break;
			case "set":
				Set (Must (Named (w[1]).GetComponent (w[2]), "component " + w[2] + " on " + w[1]), w[3], w[4]);
				break;
			case "wait":
				float frame = w.Length > 2 ? Number (w[2]) : 0.02f;
				// The wait is split into frames of the given length and rounded, so "wait 1 0.25"
				// runs 4 frames. Without a length, frames are 0.02 s, so "wait 1" runs 50.
				for (int i = (int)Math.Round (Number (w[1]) / frame); i > 0; i--)
					Host.Frame (frame);
				break;
			case "click":
				Input.mousePosition = new Vector3 (Number (w[1]), Number (w[2]), 0);
				Input.mouseDown = true;
				Host.Frame (0.02f);
				break;
			case "key":
				Input.keyDown = Enum.Parse<KeyCode> (w[1]);
				Host.Frame (0.02f);
				break;
			case "touch":
				// X Y PHASE, or X Y PHASE FINGER for each finger down
				int size = w.Length == 4 ? 3 : 4;
				Input.touches = new Touch[(w.Length - 1) / size];
				for (int i = 0; i < Input.touches.Length; i++)
					Input.touches[i] = new Touch { position = new Vector2 (Number (w[1 + i * size]), Number (w[2 + i * size])), phase = Enum.Parse<TouchPhase> (w[3 + i * size]), fingerId = size == 4 ? int.Parse (w[4 + i * size]) : 0 };
				Host.Frame (0.02f);
				break;
			case "fire":
				GunHandler guns = Must (GameObject.Find ("Player"), "Player in this scene").GetComponent<GunHandler> ();
				guns.Gun[guns.CurrentGun].Shoot ();
				Host.Frame (0.02f);
				break;
			case "print":
				// Names can hold spaces, as "Main Camera" does, so the remaining words are joined
				// back together.
				Print (Named (string.Join (" ", w, 1, w.Length - 1)));
				break;
			default:
				Console.WriteLine ("unknown command: " + line);
				break;
			}
		}
		catch (Exception e)
		{
			Console.WriteLine ("cannot do '" + line.Trim () + "': " + e.Message);
		}
	}

	static float Number (string s)
	{
		return float.Parse (s, invariant);
	}

	static T Must<T> (T found, string what)
	{
		if (found == null)
			throw new ArgumentException ("no " + what);
		return found;
	}

	// By name, inactive objects too.
	static GameObject Named (string name)
	{
		return Must (Host.objects.Find (o => o.name == name), "object " + name);
	}

	// A public field as in the Inspector, static ones too, else a bool parameter of an Animator.
	static void Set (Component c, string member, string value)
	{
		FieldInfo f = c.GetType ().GetField (member);
		// Convert.ChangeType reads "3" as an int, "0.5" as a float and "true" as a bool. Fields of
		// other types, such as Vector3 or references, throw.
		if (f != null)
			f.SetValue (c, Convert.ChangeType (value, f.FieldType, invariant));
		else
			Must (c as Animator, "member " + member + " on " + c.GetType ().Name).SetBool (member, bool.Parse (value));
	}

	static void Print (GameObject o)
	{
		Transform t = o.transform;
		Console.WriteLine ("{0}: active {1}, position {2}, rotation {3}, scale {4}", o.name, o.activeInHierarchy, t.position, t.eulerAngles, t.localScale);
		foreach (Component c in o.GetComponents<Component> ())
		{
			if (c is Transform)
				continue;
			string s = "  " + c.GetType ().Name;
			foreach (MemberInfo m in c.GetType ().GetMembers (BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
			{
				Type owner = m.DeclaringType;
				// Members declared by Object, Component and MonoBehaviour, such as name, transform
				// and useGUILayout, are skipped, but Behaviour's enabled still prints.
				if (owner == typeof (UnityEngine.Object) || owner == typeof (Component) || owner == typeof (MonoBehaviour))
					continue;
				if (m is FieldInfo f)
					s += " " + m.Name + "=" + Show (f.GetValue (c));
				else if (m is PropertyInfo p && p.GetIndexParameters ().Length == 0)
					s += " " + m.Name + "=" + Show (p.GetValue (c));
			}
			Console.WriteLine (s);
		}
	}

	static string Show (object v)
	{
		// A destroyed object converts to false and prints as "null".
		if (v is UnityEngine.Object u)
			return u ? u.ToString () : "null";
		// Strings are enumerable too, so they are kept whole. Arrays and lists print in brackets,
		// with each item passed through Show.
		if (v is IEnumerable e && !(v is string))
			return "[" + string.Join (", ", e.Cast<object> ().Select (Show)) + "]";
		return v is IFormattable x ? x.ToString (null, invariant) : v == null ? "null" : v.ToString ();
	}
}
