// The start program, in the Unity engine's place: loads the scene and prints the first screen;
// then, for each word, a tap or an event and a second of frames, what changed on the screen and
// what each stand-in was asked.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		// SCREEN is width x height, as "640x1136" gives 640 and 1136; a value without an x fails
		// at the second index.
		string[] size = Setting ("SCREEN", "640x1136").Split ('x');
		Screen.width = int.Parse (size [0]);
		Screen.height = int.Parse (size [1]);
		Application.platform = Enum.Parse<RuntimePlatform> (Setting ("PLATFORM", "Android"));
		PlayerPrefs.Open (Setting ("PREFS", "playerprefs.txt"));

		Scene.Load ();
		Console.WriteLine ("first screen:");
		// With neither a snapshot nor a seen set, every active object counts as new, so the whole
		// first screen prints.
		PrintChanges (null, null);

		foreach (string word in args) {
			Dictionary<string, string> before = Snapshot ();
			// Taken before the word, so anything that comes into view during it prints whole
			// rather than as changes.
			HashSet<GameObject> seen = new HashSet<GameObject> (Engine.objects.Where (o => o.activeInHierarchy));
			Console.WriteLine ("> " + word);
			try {
				if (!Scene.Do (word))
					Console.WriteLine ("  the button is hidden: the tap does nothing");
			} catch (ArgumentException e) {
				Console.WriteLine ("  " + e.Message);
			}
			PrintChanges (before, seen);
		}
		// The prefs reach the file only here, once, after the last word.
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Prints each object that came into view whole, the changes of the others, then what the
	/// stand-ins were asked. With no snapshot before, the whole screen.
	/// </summary>
	private static void PrintChanges (Dictionary<string, string> before, HashSet<GameObject> seen)
	{
		foreach (GameObject o in Engine.objects) {
			string path = Path (o);
			Dictionary<string, string> d = Describe (o);
			if (o.activeInHierarchy && (seen == null || !seen.Contains (o))) {
				// Every description has "shown" and "at", so a newly seen bare object at the
				// origin whose shown state did not change is left out.
				if (d.Count > 2 || d ["at"] != "at (0, 0)" || (before != null && before [path + "|shown"] != d ["shown"]))
					Console.WriteLine ("  " + path + ": " + string.Join (", ", d.Values));
			} else if (before != null) {
				foreach (KeyValuePair<string, string> p in d) {
					if (!before.TryGetValue (path + "|" + p.Key, out string was) || was != p.Value)
						Console.WriteLine ("  " + path + ": " + p.Value);
				}
			}
		}
		foreach (string what in Device.asked)
			Console.WriteLine ("  asked: " + what);
		// Cleared so that each word reports only what it asked.
		Device.asked.Clear ();
	}

	private static string Setting (string name, string defaultValue)
	{
		return Environment.GetEnvironmentVariable (name) ?? defaultValue;
	}

	private static string Path (GameObject o)
	{
		Transform parent = o.transform.parent;
		return (parent == null ? string.Empty : Path (parent.gameObject) + "/") + o.name;
	}

	private static Dictionary<string, string> Snapshot ()
	{
		Dictionary<string, string> shot = new Dictionary<string, string> ();
		foreach (GameObject o in Engine.objects) {
			foreach (KeyValuePair<string, string> p in Describe (o))
				shot [Path (o) + "|" + p.Key] = p.Value;
		}
		return shot;
	}

	private static Dictionary<string, string> Describe (GameObject o)
	{
		Dictionary<string, string> d = new Dictionary<string, string> ();
		d ["shown"] = o.activeSelf ? "shown" : "hidden";
		d ["at"] = "at (" + o.transform.localPosition.x + ", " + o.transform.localPosition.y + ")";
		if (LeanTween.isTweening (o))
			d ["swinging"] = "swinging";
		UIWidget widget = o.GetComponent<UIWidget> ();
		if (widget != null) {
			d ["colour"] = "colour " + widget.color;
			if (widget.width > 0)
				d ["size"] = "size " + widget.width + "x" + widget.height;
		}
		UISprite sprite = o.GetComponent<UISprite> ();
		if (sprite != null && sprite.spriteName != null)
			d ["sprite"] = "sprite " + sprite.spriteName;
		UILabel label = o.GetComponent<UILabel> ();
		if (label != null)
			d ["text"] = "text \"" + label.text + "\"";
		UIButton button = o.GetComponent<UIButton> ();
		if (button != null)
			d ["button"] = "button colour " + button.defaultColor;
		Camera camera = o.GetComponent<Camera> ();
		if (camera != null)
			d ["background"] = "background " + camera.backgroundColor;
		return d;
	}
}
