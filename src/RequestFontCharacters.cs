/*
 * In Awake, asks the assigned font to put its number and text character sets into its texture at
 * fixed sizes. It picks the sizes in three screen-height bands: up to 480, up to 1280, and above.
 * The glyphs are therefore already in the font texture when labels first draw.
 */
using UnityEngine;

public class RequestFontCharacters : MonoBehaviour {

	public static RequestFontCharacters Instance;
	public Font font;
	public FontStyle style;

	void Awake(){
		Instance = this;
		
		// When no font is assigned, nothing is requested.
		if (font!= null) {
			if (Screen.height <= 480) {
				font.RequestCharactersInTexture (numbers, 26, style);
				font.RequestCharactersInTexture (mainText, 22, style);
				font.RequestCharactersInTexture ("NewHighScore ", 40, style);
			} else if (Screen.height <= 1280) {
				font.RequestCharactersInTexture (numbers, 64, style);
				font.RequestCharactersInTexture (numbers, 56, style);
				font.RequestCharactersInTexture (mainText, 34, style);
				font.RequestCharactersInTexture ("NewHighScore ", 80, style);
			} else {
				font.RequestCharactersInTexture (mainText, 100, style);
				font.RequestCharactersInTexture (numbers, 80, style);
				font.RequestCharactersInTexture (mainText, 60, style);
			}
		}
	}

	/// <summary>
	/// Static fields are initialised before any instance exists, so Awake can read them.
	/// </summary>
	private static string numbers = "0123456789full:-";
	private static string mainText = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789:!?;.,'+%&()=*<>|_-üğşçöÜĞŞİÇÖı";
}
