/*
 * End-to-end xUnit tests that drive the program through Scene.Do the way a player would. Start
 * writes a prefs text to a temp file, resets the screen size and platform, opens PlayerPrefs on
 * that file and loads the scene. The tests then tap named buttons and check panel state,
 * PlayerPrefs values and the lines collected in Device.asked. Restart saves and reopens the same
 * file before loading again, so a test can check what survives a relaunch.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program on the scene that the start program builds and taps through it
/// as a player would; it checks what the screen shows and what the stand-ins were asked.
/// </summary>
public class JobTests : IDisposable
{
	// A game saved at 120 points; the board's top row starts with two cells of brick 1 and its
	// bottom row ends with one of brick 9.
	private const string SAVED = "savedGame=120;1100000000220000000003000000000000000000000000000000000000000000000000000000000000000000000000000009";

	/// <summary>
	/// xUnit builds a new instance for each test, so each test gets its own empty prefs file, and
	/// Dispose deletes it.
	/// </summary>
	private readonly string prefs = Path.GetTempFileName ();

	public void Dispose ()
	{
		File.Delete (prefs);
	}

	/// <summary>
	/// The file is written first because PlayerPrefs.Open reads it at once, splitting each line at
	/// its first '='. Screen and platform are static and some tests change them, so every start
	/// resets them to 640 by the given height on Android.
	/// </summary>
	private void Start (string storedPrefs = "", int height = 1136)
	{
		File.WriteAllText (prefs, storedPrefs);
		Screen.width = 640;
		Screen.height = height;
		Application.platform = RuntimePlatform.Android;
		PlayerPrefs.Open (prefs);
		Scene.Load ();
	}

	/// <summary>
	/// Quits, keeping the PlayerPrefs as the device does, and starts the program again.
	/// </summary>
	private void Restart ()
	{
		// Save must come before Open, because Open replaces the in-memory values with the file's
		// contents and unsaved changes would be lost.
		PlayerPrefs.Save ();
		PlayerPrefs.Open (prefs);
		Scene.Load ();
	}

	/// <summary>
	/// A false result from Scene.Do becomes a failure here. Tests that expect a button to be hidden
	/// call Scene.Do directly and assert false instead.
	/// </summary>
	private static void Tap (string button)
	{
		Assert.True (Scene.Do (button), button + " is hidden");
	}

	/// <summary>
	/// Empties the log after reading it, so each check sees only what was asked since the previous
	/// call. A bare Asked() call just clears it.
	/// </summary>
	private static string Asked ()
	{
		string asked = string.Join ("\n", Device.asked);
		Device.asked.Clear ();
		return asked;
	}

	[Fact]
	public void MainMenu_OpensSizedToTheScreenAndRunsEachItem ()
	{
		Start ();
		MainMenuPanel menu = MainMenuPanel.Instance;
		UIManager ui = UIManager.Instance;
		// The background takes the full screen size that Start set, 640 by 1136.
		Assert.Equal (new[] { 640, 1136 }, new[] { menu.BackGround.width, menu.BackGround.height });

		Tap ("MainMenuPanel.SettingsButton");
		Assert.True (ui.SettingsMenu.activeInHierarchy);
		Assert.Equal (ui.SettingsMenuTopPosition, ui.SettingsMenu.transform.localPosition.y);
		Tap ("SettingsPanel.btn_Close");
		Assert.False (ui.SettingsMenu.activeInHierarchy);
		Asked ();

		Tap ("MainMenuPanel.RateButton");
		Assert.Contains ("open https://play.google.com/store/apps/details", Asked ());
		Tap ("MainMenuPanel.LeaderboardButton");
		Assert.Contains ("leaderboard: shows", Asked ());

		// Facebook signs in once; bound, the same button opens the friends menu at once.
		Tap ("MainMenuPanel.FacebookButton");
		Assert.Contains ("facebook: signed in", Asked ());
		Assert.True (ui.FriendsMenu.activeInHierarchy);
		Tap ("SettingsPanel.btn_Close");
		Tap ("MainMenuPanel.FacebookButton");
		// The check covers the whole joined log: no line mentions facebook, so the second tap did
		// not sign in again.
		Assert.DoesNotContain ("facebook", Asked ());
		Assert.True (ui.FriendsMenu.activeInHierarchy);
		Tap ("SettingsPanel.btn_Close");

		// The store answers unpaid: the remove-ads button stays.
		Tap ("MainMenuPanel.RemoveAdsButton");
		Assert.Equal (0, BuyLivesPanel.Instance.Window.transform.localPosition.y);
		Tap ("BuyLivesPanel.PriceButton");
		Assert.Contains ("store: buy remove_ads: unpaid", Asked ());
		Assert.True (menu.RemoveAdsButton.gameObject.activeSelf);
		Tap ("BuyLivesPanel.HomeButton");
		Assert.False (BuyLivesPanel.Instance.Container.activeSelf);

		// Night is the first theme; the day theme tapped to is where the next run opens.
		Tap ("MainMenuPanel.ThemeButton");
		Assert.Equal (ThemeManager.themeButtonIconDayColor, menu.ThemeIcon.color);
		// The theme chosen before Restart is read back from the prefs. The day theme reports as
		// NONE, with a white background and the day icon.
		Restart ();
		Assert.Equal (ThemeManager.ThemeType.NONE, ThemeManager.Instance.getSelectedTheme ());
		Assert.Equal (new Color32 (255, 255, 255, 255), MainMenuPanel.Instance.BackGround.color);
		Assert.Equal (ThemeManager.themeButtonIconDayColor, MainMenuPanel.Instance.ThemeIcon.color);

		Tap ("MainMenuPanel.PlayButton");
		Assert.False (MainMenuPanel.Instance.gameObject.activeSelf);
		Assert.True (UIManager.Instance.GameScreen.activeSelf);
	}

	[Fact]
	public void SettingsMenu_SoundFeedbackCreditsAndPages ()
	{
		Start ();
		Tap ("MainMenuPanel.SettingsButton");
		SettingsPanel settings = SettingsPanel.Instance;
		// On the Android platform that Start sets, the restore-purchases button is expected to be
		// hidden.
		Assert.False (Scene.Do ("SettingsPanel.btn_RestorePurchases"));
		Asked ();

		// Sound off is stored and silences the clicks; on again, they sound.
		Tap ("SettingsPanel.btn_SFX");
		Assert.True (settings.SFX_disabledIcon.gameObject.activeSelf);
		// The default passed differs from the expected value, so the check fails when the key was
		// never stored instead of passing on the default.
		Assert.Equal (0, PlayerPrefs.GetInt ("sndEnabled", 1));
		Tap ("SettingsPanel.btn_Feedback");
		// This equality covers the whole log: with sound off, neither tap logged a click, and only
		// the mail link was opened.
		Assert.Equal ("open mailto:support@mail.example?subject=1010!%20Support&body=Type%20your%20message%20here:", Asked ());
		Tap ("SettingsPanel.btn_SFX");
		Assert.Equal (1, PlayerPrefs.GetInt ("sndEnabled", 0));
		// Exactly one line, the click played when sound was turned back on.
		Assert.Equal ("sound: click", Asked ());

		Tap ("SettingsPanel.btn_Credits");
		CreditsPanel credits = UIManager.Instance.creditsPanel;
		Assert.Equal (0, credits.Credits.transform.localPosition.y);
		Tap ("CreditsPanel.Credits");
		Assert.False (credits.Container.activeSelf);
		Asked ();

		// The app link a frame after the tap; no app opened, so the web page the frame after.
		EventDelegate.Execute (settings.btn_Twitter.onClick);
		Engine.Frame ();
		// EndsWith leaves room for lines logged before the link is opened.
		Assert.EndsWith ("open twitter://user?screen_name=ExampleGame: no app installed for it", Asked ());
		Engine.Frame ();
		Assert.Equal ("open https://mobile.twitter.com/ExampleGame", Asked ());

		// Had the app opened, the game would have gone to the background: no web page then.
		EventDelegate.Execute (settings.btn_Facebook.onClick);
		Engine.Frame ();
		Scene.Do ("background");
		Assert.DoesNotContain ("https://www.facebook.com", Asked ());
	}

	[Fact]
	public void PausePopup_ResumeSoundThemeAndHome ()
	{
		// A stored best of 50 is below the saved game's 120, so ending this game makes 120 the new
		// best.
		Start ("bestScore=50\n" + SAVED);
		Tap ("MainMenuPanel.PlayButton");
		Tap ("ThemeManager.pauseButton");
		GameOverPanel popup = GameOverPanel.Instance;
		// The buttons sit a quarter of the screen height up: 1136 / 4 = 284.
		Assert.Equal (1136 / 4, popup.ButtonsContainer.transform.localPosition.y);
		Tap ("GameOverPanel.ResumeButton");
		Assert.False (popup.Container.activeSelf);

		Tap ("ThemeManager.pauseButton");
		Tap ("GameOverPanel.SFXButton");
		Assert.True (popup.SFX_disabledIcon.gameObject.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("sndEnabled", 1));

		// From night to day: the button then previews the night theme's colours.
		Tap ("GameOverPanel.ThemeButton");
		Assert.Equal (ThemeManager.ThemeType.NONE, ThemeManager.Instance.getSelectedTheme ());
		Assert.Equal ("theme_night", popup.ThemeIcon.spriteName);
		Assert.Equal (ThemeManager.pauseMenuThemeButtonUpNightColor, popup.ThemeButton.defaultColor);
		Asked ();

		Tap ("GameOverPanel.BackButton");
		Assert.Equal (120, PlayerPrefs.GetInt ("bestScore", 0));
		Assert.Equal ("120", UIManager.Instance.lblMaxScore.text);
		Assert.Contains ("leaderboard: reported 120", Asked ());
		// With an empty default, this passes whether the key was removed or set to an empty
		// string.
		Assert.Equal (string.Empty, PlayerPrefs.GetString ("savedGame", string.Empty));
		// Every cell of the board must be 0 after going home.
		Assert.All (Game.current.getGrid ().getBoard ().Cast<int> (), cell => Assert.Equal (0, cell));
		Assert.True (MainMenuPanel.Instance.gameObject.activeSelf);
		Assert.False (UIManager.Instance.GameScreen.activeSelf);
	}

	[Fact]
	public void GameOverPopup_ScoreShareRestartAndRemoveAds ()
	{
		Start ("bestScore=50\n" + SAVED);
		Tap ("MainMenuPanel.PlayButton");
		Scene.Do ("over");
		GameOverPanel popup = GameOverPanel.Instance;
		// The score 120 beats the stored 50, hence the New High Score line.
		Assert.Equal ("120", popup.ScoreLabel.text);
		Assert.Equal ("New High Score", popup.HighScoreLabel.text);
		Asked ();

		// The picture's top row is the board's top row.
		Tap ("GameOverPanel.ScoreButton");
		string shared = Asked ();
		Assert.Contains ("I scored 120 points", shared);
		Assert.Contains ("picture:\n  #98DC55FF #98DC55FF #E1E1E1FF", shared);
		Assert.EndsWith ("#E1E1E1FF #B585D6FF", shared);

		// Restart reports the score first. The top bar then shows 120 as the best, and the new
		// game's score starts from 0.
		Tap ("GameOverPanel.RestartButton");
		Assert.Contains ("leaderboard: reported 120", Asked ());
		Assert.Equal ("120", TopPanel.Instance.ScoreLabel.text);
		Assert.Equal (0, Game.current.getLastScore ());
		Assert.False (popup.Container.activeSelf);

		// The popup slides out, then the offer slides in.
		Scene.Do ("over");
		// In the second game the score of 0 does not beat the best of 120 that is now stored, so
		// the line reads No Moves Left.
		Assert.Equal ("No Moves Left", popup.HighScoreLabel.text);
		Tap ("GameOverPanel.RemoveAdsButton");
		Assert.False (popup.Container.activeSelf);
		Assert.Equal (0, BuyLivesPanel.Instance.Window.transform.localPosition.y);
	}

	[Fact]
	public void MessagePopup_TextClosesOnTheBackdropLinkOnlyOnClose ()
	{
		Start ();
		PopupPanel popup = PopupPanel.Instance;
		// A message without a link shows no close button, and a tap on the backdrop closes it.
		Scene.Do ("message:Hello");
		Assert.Equal ("Hello", popup.MessageLabel.text);
		Assert.False (Scene.Do ("PopupPanel.CloseButton"));
		Tap ("PopupPanel.BackGround");
		Assert.False (popup.Container.activeSelf);

		Scene.Do ("message:News|https://example.com/news");
		// With a link, the backdrop tap does not close the popup, as the later checks find it
		// still shown; only the close button does.
		Tap ("PopupPanel.BackGround");
		Tap ("PopupPanel.Button");
		Assert.EndsWith ("open https://example.com/news", Asked ());
		Assert.True (popup.Container.activeSelf);
		Tap ("PopupPanel.CloseButton");
		Assert.False (popup.Container.activeSelf);
	}

	[Fact]
	public void TopBar_SitsAboveTheBoardWithTheBestAndFullLives ()
	{
		Start ("bestScore=75");
		Tap ("MainMenuPanel.PlayButton");
		TopPanel top = TopPanel.Instance;
		// The bar is centred in the space above the board: (1136 - 640 / 2) / 2 = 816 / 2 = 408.
		Assert.Equal ((1136 - 640 / 2) / 2, top.Container.transform.localPosition.y);
		Assert.Equal ("75", top.ScoreLabel.text);
		Assert.Equal ("full", top.LifeTimerLabel.text);
	}

	[Fact]
	public void Decorations_FollowTheStoredSetAndTheSnowButton ()
	{
		// An explicit currentDecoration=1 and a missing key give the same New Year look, so 1 acts
		// as the default.
		foreach (string stored in new[] { "currentDecoration=1", string.Empty }) {
			Start (stored);
			Assert.Equal (new Color32 (198, 0, 1, 255), ThemeManager.Instance.MainMenuPlay.defaultColor);
			Assert.True (ThemeManager.Instance.SnowButton.gameObject.activeSelf);
			Assert.True (ThemeManager.Instance.NewYearPanel.activeSelf);
		}
		NewYearPanel panel = ThemeManager.Instance.NewYearPanel.GetComponent<NewYearPanel> ();
		Assert.Equal (new[] { -284f, -229f }, new[] { panel.Sphere1Container.transform.localPosition.y, panel.Sphere2Container.transform.localPosition.y });
		Assert.True (LeanTween.isTweening (panel.Sphere1) && LeanTween.isTweening (panel.Sphere2));

		Tap ("ThemeManager.SnowButton");
		// GameObject.Find skips inactive objects, so null means the snow object is inactive or
		// gone.
		Assert.Null (GameObject.Find ("Snow Particle System"));
		Tap ("ThemeManager.SnowButton");
		Assert.NotNull (GameObject.Find ("Snow Particle System"));

		// Shown with the main menu only.
		Tap ("MainMenuPanel.PlayButton");
		Assert.False (panel.gameObject.activeSelf);
		Tap ("ThemeManager.pauseButton");
		Tap ("GameOverPanel.BackButton");
		Assert.True (panel.gameObject.activeSelf);

		// A new Start in the same test turns the decorations off with 0.
		Start ("currentDecoration=0");
		Assert.Equal (new Color32 (152, 220, 85, 255), ThemeManager.Instance.MainMenuPlay.defaultColor);
		Assert.False (ThemeManager.Instance.SnowButton.gameObject.activeSelf);
		Assert.False (ThemeManager.Instance.NewYearPanel.activeSelf);
		Assert.Null (GameObject.Find ("Snow Particle System"));
	}

	[Fact]
	public void ScreenBands_PlaceSocialButtonsAndPreloadGlyphs ()
	{
		// Each band gives the screen height, the x offset of the social buttons, and the glyph
		// sizes preloaded in order. Heights 854 and 1280 fall in one band.
		var bands = new[] {
			(height: 480, x: 35, glyphs: "26px 22px 40px"),
			(height: 854, x: 60, glyphs: "64px 56px 34px 80px"),
			(height: 1280, x: 70, glyphs: "64px 56px 34px 80px"),
			(height: 1920, x: 125, glyphs: "100px 80px 60px")
		};
		foreach (var band in bands) {
			Start (string.Empty, band.height);
			// Each glyphs line reads "glyphs: name SIZEpx style characters", so field 2 after
			// splitting on spaces is the size, such as 26px.
			Assert.Equal (band.glyphs, string.Join (" ", Device.asked.Where (a => a.StartsWith ("glyphs")).Select (a => a.Split (' ') [2])));
			// The social buttons sit mirrored about the centre, for example at -35 and +35 when
			// the height is 480.
			Assert.Equal (new float[] { -band.x, band.x }, new[] { SettingsPanel.Instance.btn_Facebook.transform.localPosition.x, SettingsPanel.Instance.btn_Twitter.transform.localPosition.x });
		}
	}

	[Fact]
	public void GameOverLine_FirstGameBelowTheBestAndNoneOnPause ()
	{
		// A first game: the best still reads "0", so pausing says nothing and the end of the
		// game says No Moves Left, however high the score.
		Start (SAVED);
		Tap ("MainMenuPanel.PlayButton");
		Tap ("ThemeManager.pauseButton");
		Assert.False (GameOverPanel.Instance.HighScoreLabel.gameObject.activeSelf);
		Tap ("GameOverPanel.ResumeButton");
		Scene.Do ("over");
		Assert.True (GameOverPanel.Instance.HighScoreLabel.gameObject.activeSelf);
		Assert.Equal ("No Moves Left", GameOverPanel.Instance.HighScoreLabel.text);

		// Below the best: No Moves Left, and the best stays as it was.
		Start ("bestScore=200\n" + SAVED);
		Tap ("MainMenuPanel.PlayButton");
		Scene.Do ("over");
		Assert.Equal ("No Moves Left", GameOverPanel.Instance.HighScoreLabel.text);
		Tap ("GameOverPanel.BackButton");
		Assert.Equal ("200", UIManager.Instance.lblMaxScore.text);
		// The score reported on going home is the kept best of 200, not the game's 120.
		Assert.Contains ("leaderboard: reported 200", Asked ());
	}

	[Fact]
	public void Sound_SetInTheSettingsOrThePauseIsSeenByTheOther ()
	{
		Start ();
		Tap ("MainMenuPanel.SettingsButton");
		Tap ("SettingsPanel.btn_SFX");
		Tap ("SettingsPanel.btn_Close");
		Tap ("MainMenuPanel.PlayButton");
		Tap ("ThemeManager.pauseButton");
		// The pause popup reads the sound setting stored by the settings panel.
		Assert.True (GameOverPanel.Instance.SFX_disabledIcon.gameObject.activeSelf);

		Tap ("GameOverPanel.SFXButton");
		Tap ("GameOverPanel.BackButton");
		Asked ();
		Tap ("MainMenuPanel.SettingsButton");
		// Sound turned back on in the pause popup shows as on in the settings. Opening the
		// settings logs exactly one click.
		Assert.False (SettingsPanel.Instance.SFX_disabledIcon.gameObject.activeSelf);
		Assert.Equal ("sound: click", Asked ());
	}

	[Fact]
	public void RemoveAds_APaidPurchaseHidesItsButtonsForGood ()
	{
		Start ();
		Tap ("MainMenuPanel.RemoveAdsButton");
		// Store.paid is static, so the finally block resets it even if the tap fails and no later
		// test buys with it still set.
		Store.paid = true;
		try {
			Tap ("BuyLivesPanel.PriceButton");
		} finally {
			Store.paid = false;
		}
		Assert.False (MainMenuPanel.Instance.RemoveAdsButton.gameObject.activeSelf);
		Tap ("BuyLivesPanel.HomeButton");
		Tap ("MainMenuPanel.PlayButton");
		Scene.Do ("over");
		Assert.False (GameOverPanel.Instance.RemoveAdsButton.gameObject.activeSelf);

		// Restart proves the purchase is kept in the prefs file, not only in memory.
		Restart ();
		Assert.False (MainMenuPanel.Instance.RemoveAdsButton.gameObject.activeSelf);
	}

	[Fact]
	public void Background_SavesTheGameInPlayAndRemindsOfIt ()
	{
		Start ();
		// Going to the background from the main menu schedules no reminder.
		Scene.Do ("background");
		Assert.DoesNotContain ("notification", Asked ());

		Tap ("MainMenuPanel.PlayButton");
		Scene.Do ("background");
		// 86400 s is one day, 24 × 3600.
		Assert.Contains ("notification in 86400 s", Asked ());
		// Read from the file itself. PlayerPrefs writes the file only in Save, so going to the
		// background must have saved a fresh game of score 0 and 100 empty cells.
		Assert.Contains ("savedGame=0;" + new string ('0', 100), File.ReadAllLines (prefs));
	}
}
