// Stand-in for the Unity engine (not Unity's code): time, screen, input, the engine's services and the
// components the scripts use. What a player would see or hear as an event is printed as one line.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1280, height = 800;
	}

	public enum KeyCode { None, Escape }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
		public int fingerId;
	}

	// The host sets the input for one frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown;
		public static KeyCode keyDown;
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch (int index) { return touches[index]; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }
		public static bool GetKeyDown (KeyCode key) { return key == keyDown; }
	}

	public static class Application
	{
		public static void LoadLevel (string name) { Console.WriteLine ("LoadLevel " + name); }
		public static void OpenURL (string url) { Console.WriteLine ("OpenURL " + url); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();
		public static int GetInt (string key) { return prefs.TryGetValue (key, out object v) && v is int i ? i : 0; }
		public static string GetString (string key) { return prefs.TryGetValue (key, out object v) && v is string s ? s : ""; }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static void SetString (string key, string value) { prefs[key] = value; }
		public static void DeleteAll () { prefs.Clear (); }
	}

	// Reads the blank placeholders in Resources/ beside the program: a .prefab gives an object outside
	// the scene, any other file a sound, a missing name null.
	public static class Resources
	{
		public static Object Load (string path)
		{
			string[] files = Directory.GetFiles (Path.Combine (AppContext.BaseDirectory, "Resources"), path + ".*");
			if (files.Length == 0)
				return null;
			if (files[0].EndsWith (".prefab"))
			{
				GameObject prefab = new GameObject (path);
				Host.objects.Remove (prefab);
				return prefab;
			}
			return new AudioClip { name = path };
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { Console.WriteLine ("PlayClipAtPoint " + clip.name); }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class Collider : Component { }

	// A box of its transform's scale around its position.
	public class BoxCollider : Collider
	{
		internal bool Meets (Vector3 origin, Vector3 direction)
		{
			float near = float.MinValue, far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float lo = transform.position[i] - transform.localScale[i] / 2, hi = lo + transform.localScale[i];
				if (direction[i] == 0)
				{
					if (origin[i] < lo || origin[i] > hi)
						return false;
					continue;
				}
				float a = (lo - origin[i]) / direction[i], b = (hi - origin[i]) / direction[i];
				near = Math.Max (near, Math.Min (a, b));
				far = Math.Min (far, Math.Max (a, b));
			}
			return near <= far && far >= 0;
		}
	}

	public static class Physics
	{
		public static RaycastHit[] RaycastAll (Vector3 origin, Vector3 direction)
		{
			List<RaycastHit> hits = new List<RaycastHit> ();
			foreach (GameObject o in Host.objects)
			{
				BoxCollider box = o.GetComponent<BoxCollider> ();
				if (box && o.activeInHierarchy && box.Meets (origin, direction))
					hits.Add (new RaycastHit { collider = box });
			}
			return hits.ToArray ();
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60, orthographicSize = 5;

		public static Camera main
		{
			get
			{
				GameObject o = GameObject.FindGameObjectWithTag ("MainCamera");
				return o ? o.GetComponent<Camera> () : null;
			}
		}

		// Orthographic: the screen spans orthographicSize on either side of the camera upward, and that
		// times the screen's aspect across.
		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			float across = orthographicSize * Screen.width / Screen.height;
			return new Vector3 (c.x + (p.x / Screen.width * 2 - 1) * across, c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
		}
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey (name))
					states[name] = new AnimationState ();
				return states[name];
			}
		}

		public void CrossFade (string animation) { Console.WriteLine ("CrossFade " + gameObject.name + " " + animation); }
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public bool GetBool (string name) { return bools.TryGetValue (name, out bool b) && b; }
		public void SetBool (string name, bool value) { bools[name] = value; }
	}

	public class Renderer : Behaviour { }

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Material : Object
	{
		public Color color = Color.white;
		public override string ToString () { return color.ToString (); }
	}

	// Its position is in viewport units; its screen rect is that position in pixels plus pixelInset.
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;

		public Rect GetScreenRect ()
		{
			Vector3 p = transform.position;
			return new Rect (p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Material material = new Material ();
	}
}
