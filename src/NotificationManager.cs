using UnityEngine;

public class NotificationManager : MonoBehaviour
{
	public static NotificationManager Instance;

	public bool isPlaying = false;

	void Awake ()
	{
		Instance = this;
	}

	public static void setPlaying (bool value)
	{
		Instance.isPlaying = value;
	}

	/// <summary>
	/// A game left in play when the app goes to the background gets one reminder, a day later.
	/// </summary>
	void OnApplicationPause (bool pauseStatus)
	{
		if (pauseStatus && isPlaying) {
			LocalNotifications.Schedule ("Your game is waiting for you!", 24 * 60 * 60);
		}
	}
}
