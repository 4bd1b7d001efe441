public class Config
{
	public enum DecorationThemeType {
		NONE,
		NEW_YEAR
	}

	/// <summary>
	/// The holiday decoration set in use; ThemeManager chooses it on waking.
	/// </summary>
	public static DecorationThemeType DECORATION_TYPE = DecorationThemeType.NONE;
}
