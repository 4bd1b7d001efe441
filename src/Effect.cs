/// <summary>
/// The sound effects; each value indexes its clip in Audio.clips.
/// </summary>
public enum Effect
{
	CLICK,
	PLAY_BTN
}
