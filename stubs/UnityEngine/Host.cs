// Stand-in for the Unity engine (not Unity's code): the host's side, which holds the open scene and runs
// its frames. Only the host (the example, the tests) calls it; the scripts never do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public static List<GameObject> objects = new List<GameObject> ();
		internal static List<Timer> timers = new List<Timer> ();
		internal static double now;

		internal class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
			public float repeat;
		}

		// Empties the scene; what it held counts as destroyed from then on.
		public static void Clear ()
		{
			foreach (GameObject o in objects.ToArray ())
				Object.Destroy (o);
			timers.Clear ();
		}

		// One frame of dt seconds: Awake, Start and Update, then due invokes and coroutines; the input
		// given for the frame is dropped after it.
		public static void Frame (float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			now += Time.deltaTime;
			Time.time = (float)now;
			List<MonoBehaviour> all = new List<MonoBehaviour> ();
			foreach (GameObject o in objects.ToArray ())
				all.AddRange (o.GetComponents<MonoBehaviour> ());
			foreach (MonoBehaviour b in all)
				if (b && !b.awoken && b.gameObject.activeInHierarchy)
				{
					b.awoken = true;
					Call (b, "Awake");
				}
			foreach (MonoBehaviour b in all)
				if (b && b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Call (b, "Start");
				}
			foreach (MonoBehaviour b in all)
				if (b && b.started && b.enabled && b.gameObject.activeInHierarchy)
					Call (b, "Update");
			foreach (Timer t in timers.ToArray ())
			{
				if (!t.owner)
					timers.Remove (t);
				else if (t.due <= now + 1e-4)
				{
					if (t.repeat > 0)
						t.due += t.repeat;
					else
						timers.Remove (t);
					if (t.routine != null)
						Resume (t.owner, t.routine);
					else
						Call (t.owner, t.method);
				}
			}
			Input.mouseDown = false;
			Input.keyDown = KeyCode.None;
			Input.touches = new Touch[0];
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine != null && routine.MoveNext ())
			{
				WaitForSeconds w = routine.Current as WaitForSeconds;
				timers.Add (new Timer { owner = owner, routine = routine, due = now + (w == null ? 0 : w.seconds) });
			}
		}

		// Calls a message method by name, private ones too; as in the engine, what it throws is printed and
		// the frame goes on.
		internal static object Call (MonoBehaviour b, string method)
		{
			MethodInfo m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				return m == null ? null : m.Invoke (b, null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine (e.InnerException);
				return null;
			}
		}
	}
}
