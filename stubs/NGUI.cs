// Stand-in for the NGUI widgets that src/ uses, written from its calls: sprites, labels,
// buttons and the click delegates.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public int width, height;
	public Color32 color = new Color32 (255, 255, 255, 255);
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UILabel : UIWidget
{
	public string text = string.Empty;

	public void UpdateNGUIText ()
	{
	}
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate> ();
	public Color32 defaultColor, hover, pressed, disabledColor;
	private GameObject target;

	/// <summary>
	/// The object the button tints: its own unless set.
	/// </summary>
	public GameObject tweenTarget {
		get { return target ?? gameObject; }
		set { target = value; }
	}
}

public class EventDelegate
{
	public delegate void Callback ();

	private readonly Callback callback;

	private EventDelegate (Callback callback)
	{
		this.callback = callback;
	}

	public static void Add (List<EventDelegate> list, Callback callback)
	{
		list.Add (new EventDelegate (callback));
	}

	public static void Execute (List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray ())
			d.callback ();
	}
}
