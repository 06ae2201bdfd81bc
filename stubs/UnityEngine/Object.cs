// Stand-in for the Unity engine, written from what the scripts call (not Unity's code):
// objects, components and behaviours of the open scene.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object counts as false and compares equal to null, as in the engine.
		public static implicit operator bool (Object o) { return (object)o != null && !o.destroyed; }
		public static bool operator == (Object a, Object b) { return a ? (object)a == (object)b : !b; }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return base.Equals (o); }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name; }

		// The prefabs are blank, so a copy is a new empty object named as the engine names it.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject (original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy (Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject o)
			{
				Host.objects.Remove (o);
				foreach (Component c in o.components)
					c.destroyed = true;
			}
			else if (obj is Component c)
				c.gameObject.components.Remove (c);
		}

		// The host keeps no other scene, so there is nothing to keep the object from.
		public static void DontDestroyOnLoad (Object target) { }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value) { active = value; }

		public T AddComponent<T> () where T : Component, new ()
		{
			T c = new T ();
			c.gameObject = this;
			c.name = name;
			components.Add (c);
			return c;
		}

		public T[] GetComponents<T> ()
		{
			List<T> found = new List<T> ();
			foreach (Component c in components)
				if (c is T t)
					found.Add (t);
			return found.ToArray ();
		}

		public T GetComponent<T> ()
		{
			T[] found = GetComponents<T> ();
			return found.Length > 0 ? found[0] : default (T);
		}

		public Component GetComponent (string type)
		{
			return components.Find (c => c.GetType ().Name == type);
		}

		// This object's and its active descendants' components.
		public T[] GetComponentsInChildren<T> ()
		{
			List<T> found = new List<T> ();
			foreach (GameObject o in Host.objects)
				if (o.activeInHierarchy && o.transform.IsChildOf (transform))
					found.AddRange (o.GetComponents<T> ());
			return found.ToArray ();
		}

		public static GameObject Find (string name)
		{
			return Host.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Host.objects.Find (o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public T[] GetComponentsInChildren<T> () { return gameObject.GetComponentsInChildren<T> (); }
	}

	// A child's position is its own: it is not composed with its parent's.
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value.x, value.y, value.z); } }
		public Vector3 forward { get { return rotation * new Vector3 (0, 0, 1); } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		// Turns by euler angles about the object's own axes.
		public void Rotate (Vector3 eulers)
		{
			rotation = rotation * Quaternion.Euler (eulers.x, eulers.y, eulers.z);
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis (angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			rotation = Quaternion.Euler ((float)(-System.Math.Asin (d.y / d.magnitude) * 180 / System.Math.PI), (float)(System.Math.Atan2 (d.x, d.z) * 180 / System.Math.PI), 0);
		}

		public bool IsChildOf (Transform t)
		{
			return this == t || parent != null && parent.IsChildOf (t);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public bool useGUILayout = true;
		internal bool awoken, started;

		public void Invoke (string methodName, float time)
		{
			InvokeRepeating (methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Host.timers.Add (new Host.Timer { owner = this, method = methodName, due = Host.now + time, repeat = repeatRate });
		}

		// Runs the routine to its first yield now; the host resumes it when its wait is over.
		public void StartCoroutine (IEnumerator routine)
		{
			Host.Resume (this, routine);
		}

		public void StartCoroutine (string methodName)
		{
			StartCoroutine ((IEnumerator)Host.Call (this, methodName));
		}
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}

// Gun.cs only has the using; an empty namespace would not reach another assembly, so it holds one type.
namespace UnityEngine.UI
{
	class Placeholder { }
}
