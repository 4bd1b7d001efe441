// Stand-in for the Unity engine: the members that src/ calls, written from those callers.
// Objects, components and the platform calls; the frame loop is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public readonly Transform transform;
		public string tag = "Untagged";
		private bool active = true;
		private readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			active = value;
			if (value)
				Engine.Wake (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour)
				Engine.behaviours.Add (component as MonoBehaviour);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Matches the whole name only, where Unity also accepts a hierarchy path separated by
		/// slashes.
		/// </summary>
		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>
		/// A tag that no object carries gives an empty array here, where Unity throws for a tag
		/// that is not defined in the project.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.Where (o => o.tag == tag && o.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Transform parent;
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void StartCoroutine (IEnumerator routine)
		{
			// Runs to its first yield now, then on from frame to frame.
			if (routine.MoveNext ())
				Engine.coroutines.Add (routine);
		}
	}

	public class BoxCollider : Component
	{
		public Vector3 size;
	}

	public class Camera : Component
	{
		public Color32 backgroundColor;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
		}
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString ()
		{
			return string.Format ("#{0:X2}{1:X2}{2:X2}{3:X2}", r, g, b, a);
		}
	}

	public class Material : Object
	{
		public Material (string name)
		{
			this.name = name;
		}

		public void SetColor (string property, Color32 color)
		{
			Device.Say ("renderer: material " + name + " " + property + " = " + color);
		}
	}

	public class Texture2D : Object
	{
		public readonly int width, height;
		private readonly Color32[] pixels;

		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color32[width * height];
		}

		public void SetPixel (int x, int y, Color32 color)
		{
			pixels [y * width + x] = color;
		}

		public Color32 GetPixel (int x, int y)
		{
			return pixels [y * width + x];
		}
	}

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class Font : Object
	{
		public Font (string name)
		{
			this.name = name;
		}

		// Glyph rendering keeps each request in the stand-ins' log.
		public void RequestCharactersInTexture (string characters, int size, FontStyle style)
		{
			Device.Say ("glyphs: " + name + " " + size + "px " + style + " " + characters);
		}
	}

	public class AudioClip : Object
	{
		public AudioClip (string name)
		{
			this.name = name;
		}
	}

	// The sound device: says which clip it plays.
	public class AudioSource : Component
	{
		public void PlayOneShot (AudioClip clip)
		{
			Device.Say ("sound: " + clip.name);
		}
	}

	public static class Screen
	{
		public static int width = 640, height = 1136;
	}

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;

		// The URL opener: web and mail links open; no other app is installed, so an app link
		// opens nothing and the game keeps running.
		public static void OpenURL (string url)
		{
			bool opens = url.StartsWith ("http") || url.StartsWith ("mailto:");
			Device.Say ("open " + url + (opens ? string.Empty : ": no app installed for it"));
		}
	}

	public static class Debug
	{
		public static void LogError (object message)
		{
			Device.Say ("error: " + message);
		}
	}

	// The leaderboard: keeps the scores reported during the run and shows them.
	public static class Social
	{
		private static readonly List<string> scores = new List<string> ();

		public static void ReportScore (long score, string board)
		{
			scores.Add (board + " " + score);
			Device.Say ("leaderboard: reported " + score + " to " + board);
		}

		public static void ShowLeaderboardUI ()
		{
			Device.Say ("leaderboard: shows " + (scores.Count == 0 ? "no scores" : string.Join (", ", scores)));
		}
	}

	// Kept in a file between runs, as a device keeps them: Open reads it, Save writes it.
	public static class PlayerPrefs
	{
		private static string file;
		private static Dictionary<string, string> values = new Dictionary<string, string> ();

		public static void Open (string path)
		{
			file = path;
			values = File.Exists (path) ? File.ReadAllLines (path).Select (l => l.Split ('=', 2)).ToDictionary (p => p [0], p => p [1]) : new Dictionary<string, string> ();
		}

		/// <summary>
		/// Every value is kept as text in one key space, so an int key read with GetString gives
		/// its digits and a non-numeric string read with GetInt makes int.Parse throw; Unity
		/// returns the default when the stored type differs.
		/// </summary>
		public static int GetInt (string key, int defaultValue)
		{
			return values.ContainsKey (key) ? int.Parse (values [key]) : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value.ToString ();
		}

		public static string GetString (string key, string defaultValue)
		{
			return values.ContainsKey (key) ? values [key] : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
		}

		public static void DeleteKey (string key)
		{
			values.Remove (key);
		}

		/// <summary>
		/// Values reach the file only through this call, where Unity also writes the prefs to disk
		/// when the application quits.
		/// </summary>
		public static void Save ()
		{
			File.WriteAllLines (file, values.Select (p => p.Key + "=" + p.Value));
		}
	}
}
