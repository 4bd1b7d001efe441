using UnityEngine;

/// <summary>
/// Stored settings and progress, over PlayerPrefs; every write is saved at once.
/// </summary>
public class DB
{
	public static int getInt (string key, int defaultValue)
	{
		return PlayerPrefs.GetInt (key, defaultValue);
	}

	public static void setInt (string key, int value)
	{
		PlayerPrefs.SetInt (key, value);
		PlayerPrefs.Save ();
	}
}
