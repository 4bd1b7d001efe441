using UnityEngine;

public class Audio : MonoBehaviour
{
	private static Audio instance;

	public AudioSource source;
	public AudioClip[] clips;

	void Awake ()
	{
		instance = this;
	}

	public static Audio Instance ()
	{
		return instance;
	}

	/// <summary>
	/// Plays the effect's clip while sound is on in the settings; otherwise nothing.
	/// </summary>
	public void PlayEffect (Effect effect)
	{
		if (SettingsPanel.SND_ENABLED) {
			source.PlayOneShot (clips [(int)effect]);
		}
	}
}
