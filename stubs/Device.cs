// Stand-ins for the platform services that are not rebuilt here. Each says what it was asked
// in Device.asked, which the start program prints and the tests read.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class Device
{
	public static readonly List<string> asked = new List<string> ();

	public static void Say (string what)
	{
		asked.Add (what);
	}
}

// The in-app store: answers unpaid; only a test's own call sets paid.
public static class Store
{
	public static bool paid = false;

	public static void Buy (string product, Action<bool> done)
	{
		Device.Say ("store: buy " + product + ": " + (paid ? "paid" : "unpaid"));
		done (paid);
	}
}

// Facebook login: signs a local user in.
public static class FB
{
	public static void Login (Action onLoggedIn)
	{
		Device.Say ("facebook: signed in as the local user");
		onLoggedIn ();
	}
}

// The share sheet: says the message and the picture it gets, a row of pixels a line.
public static class ShareSheet
{
	public static void Share (string message, Texture2D picture)
	{
		StringBuilder rows = new StringBuilder ();
		for (int y = picture.height - 1; y >= 0; y--) {
			rows.Append ("\n ");
			for (int x = 0; x < picture.width; x++)
				rows.Append (" " + picture.GetPixel (x, y));
		}
		Device.Say ("share sheet: \"" + message + "\" with a " + picture.width + "x" + picture.height + " picture:" + rows);
	}
}

// Local notifications: says what was scheduled.
public static class LocalNotifications
{
	public static void Schedule (string text, int seconds)
	{
		Device.Say ("notification in " + seconds + " s: " + text);
	}
}
