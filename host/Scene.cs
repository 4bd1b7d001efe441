// The scene that the Unity editor would hold, built in code: one object for each script, its
// widgets as children, one object where two scripts name the same widget. Do plays the player.
using System;
using UnityEngine;

public static class Scene
{
	public static void Load ()
	{
		Engine.Load (Build);
	}

	/// <summary>
	/// One word: a tap on a button named "Script.field", "background" (the app goes to the
	/// background and back), "over" (no moves are left) or "message:TEXT" or "message:TEXT|LINK";
	/// then a second of frames. A tap on a hidden button does nothing and answers false.
	/// </summary>
	public static bool Do (string word)
	{
		if (word == "background") {
			Engine.Pause (true);
			Engine.Pause (false);
		} else if (word == "over") {
			GameOverPanel.Instance.Show (GameOverPanel.GameOverPanelType.OVER);
		} else if (word.StartsWith ("message:")) {
			string[] parts = word.Substring (8).Split ('|');
			PopupPanel.Instance.Show (parts [0], parts.Length > 1 ? parts [1] : string.Empty);
		} else {
			UIButton button = FindButton (word);
			// The test covers the whole hierarchy, so a button inside a hidden menu or container
			// counts as hidden too.
			if (!button.gameObject.activeInHierarchy)
				return false;
			// The listeners run straight from the button's list. No position or collider is
			// checked, so buttons that share a spot are still told apart by name.
			EventDelegate.Execute (button.onClick);
		}
		// The frames run only once the word has taken effect; a hidden button returns before them,
		// so no time passes.
		Engine.Run (1);
		return true;
	}

	private static UIButton FindButton (string word)
	{
		string[] parts = word.Split ('.');
		// Matched by the type's short name, taking the first behaviour of that type; the object's
		// name plays no part.
		MonoBehaviour script = Engine.behaviours.Find (b => b.GetType ().Name == parts [0]);
		// The field must be public and hold a UIButton; a word with no dot, or with more than one,
		// finds nothing.
		UIButton button = parts.Length == 2 && script != null ? script.GetType ().GetField (parts [1])?.GetValue (script) as UIButton : null;
		if (button == null)
			throw new ArgumentException ("no button " + word);
		return button;
	}

	private static GameObject Obj (string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject o = new GameObject (name);
		o.transform.parent = parent == null ? null : parent.transform;
		o.transform.localPosition = new Vector3 (x, y, 0);
		return o;
	}

	private static T Script<T> (GameObject parent = null) where T : MonoBehaviour, new()
	{
		// The object takes the script's type name, so its widgets' printed paths begin with that
		// name.
		return Obj (typeof(T).Name, parent).AddComponent<T> ();
	}

	private static UISprite Sprite (string name, GameObject parent)
	{
		return Obj (name, parent).AddComponent<UISprite> ();
	}

	private static UILabel Label (string name, GameObject parent)
	{
		return Obj (name, parent).AddComponent<UILabel> ();
	}

	private static UIButton Button (string name, GameObject parent, float x = 0, float y = 0)
	{
		GameObject o = Obj (name, parent, x, y);
		// The sprite is added first, so GetComponent<UISprite> on the button reaches it, as where
		// the Facebook button's height is set below.
		o.AddComponent<UISprite> ();
		return o.AddComponent<UIButton> ();
	}

	private static UISprite Icon (UIButton button, string name = "Icon")
	{
		// Two icons on one button need different names, hence "DisabledIcon"; otherwise their
		// printed paths would collide.
		return Sprite (name, button.gameObject);
	}

	private static void Build ()
	{
		UIManager ui = Script<UIManager> ();
		Game game = Script<Game> ();
		game.camera = Obj ("Main Camera").AddComponent<Camera> ();
		Audio audio = Script<Audio> ();
		audio.source = audio.gameObject.AddComponent<AudioSource> ();
		audio.clips = new AudioClip[] { new AudioClip ("click"), new AudioClip ("play_btn") };
		Script<NotificationManager> ();
		Script<RequestFontCharacters> ().font = new Font ("main");
		ThemeManager theme = Script<ThemeManager> ();
		theme.gridCube = new Material ("gridCube");

		// The main menu, with the settings and friends menus that open over it.
		MainMenuPanel menu = Script<MainMenuPanel> ();
		GameObject m = menu.gameObject;
		menu.BackGround = Sprite ("BackGround", m);
		// In a chain every field gets the same widget, so one object serves both scripts.
		theme.MainMenuScoreCup = Sprite ("ScoreCup", m);
		ui.lblMaxScore = theme.MainMenuScoreLabel = Label ("MaxScoreLabel", m);
		menu.PlayButton = theme.MainMenuPlay = Button ("PlayButton", m, 0, 100);
		menu.LeaderboardButton = theme.MainMenuLeaderBoard = Button ("LeaderboardButton", m, -100, -100);
		menu.FacebookButton = theme.MainMenuFacebook = Button ("FacebookButton", m, 100, -100);
		menu.FacebookButton.GetComponent<UISprite> ().height = 100;
		menu.RateButton = theme.MainMenuRate = Button ("RateButton", m, -100, -200);
		menu.RemoveAdsButton = theme.MainMenuRemoveAds = Button ("RemoveAdsButton", m, 100, -200);
		menu.ThemeButton = Button ("ThemeButton", m, -250, 450);
		menu.ThemeIcon = Icon (menu.ThemeButton);
		menu.SettingsButton = theme.MainMenuSettings = Button ("SettingsButton", m, 250, 450);
		theme.MainMenuSettingsIcon = Icon (menu.SettingsButton);
		theme.SnowButton = Button ("SnowButton", m, 0, 450);

		SettingsPanel settings = Script<SettingsPanel> (m);
		settings.btn_Close = theme.SettingsMenuClose = Button ("btn_Close", settings.gameObject, 250, 450);
		GameObject s = ui.SettingsMenu = Obj ("Menu", settings.gameObject);
		settings.Background = theme.SettingsMenuBackground = Sprite ("Background", s);
		settings.btn_SFX = theme.SettingsMenuSFXButton = Button ("btn_SFX", s, -60, 0);
		theme.SettingsMenuSFX = Icon (settings.btn_SFX);
		settings.SFX_disabledIcon = theme.SettingsMenuSFXDisabled = Icon (settings.btn_SFX, "DisabledIcon");
		settings.btn_Feedback = theme.SettingsMenuMailButton = Button ("btn_Feedback", s, 60, 0);
		theme.SettingsMenuMail = Icon (settings.btn_Feedback);
		settings.btn_Credits = theme.SettingsMenuInfoButton = Button ("btn_Credits", s, 0, -100);
		theme.SettingsMenuInfo = Icon (settings.btn_Credits);
		settings.btn_Facebook = theme.SettingsMenuFacebookButton = Button ("btn_Facebook", s, 0, -200);
		theme.SettingsMenuFacebook = Icon (settings.btn_Facebook);
		// Facebook and Twitter start on one spot. Once loaded, the tests expect them at -x and x,
		// with x chosen by screen height.
		settings.btn_Twitter = theme.SettingsMenuTwitterButton = Button ("btn_Twitter", s, 0, -200);
		theme.SettingsMenuTwitter = Icon (settings.btn_Twitter);
		settings.btn_RestorePurchases = theme.SettingsMenuRestoreButton = Button ("btn_RestorePurchases", s, 0, -300);
		theme.SettingsMenuRestore = Icon (settings.btn_RestorePurchases);
		// The menus are built hidden; ShowMenu shows them at their top positions.
		s.SetActive (false);
		ui.FriendsMenu = Obj ("FriendsMenu", m);
		theme.FriendsListBackground = Sprite ("Background", ui.FriendsMenu);
		ui.FriendsMenu.SetActive (false);

		// The game screen: the top bar above the board.
		ui.GameScreen = Obj ("GameScreen");
		TopPanel top = Script<TopPanel> (ui.GameScreen);
		top.Container = Obj ("Container", top.gameObject);
		top.ScoreContainer = Obj ("ScoreContainer", top.Container, -100, 0);
		top.ScoreIcon = theme.GameScoreCupIcon = Sprite ("ScoreIcon", top.ScoreContainer);
		top.ScoreLabel = Label ("ScoreLabel", top.ScoreContainer);
		top.LifeContainer = Obj ("LifeContainer", top.Container, 100, 0);
		top.LifeIcon = Sprite ("LifeIcon", top.LifeContainer);
		top.LifeCountLabel = Label ("LifeCountLabel", top.LifeContainer);
		top.LifeTimerLabel = Label ("LifeTimerLabel", top.LifeContainer);
		theme.pauseButton = Button ("PauseButton", top.Container, 250, 0);
		theme.pauseIcon = Icon (theme.pauseButton);
		Obj ("Board", ui.GameScreen);
		ui.GameScreen.SetActive (false);

		// The popups, each hidden in its Container until shown.
		GameOverPanel over = Script<GameOverPanel> ();
		over.Container = Obj ("Container", over.gameObject);
		over.BackGround = Sprite ("BackGround", over.Container);
		over.BackGround.gameObject.AddComponent<BoxCollider> ();
		GameObject b = over.ButtonsContainer = Obj ("ButtonsContainer", over.Container);
		over.ScoreLabel = Label ("ScoreLabel", b);
		over.HighScoreLabel = Label ("HighScoreLabel", b);
		over.ResumeButton = theme.PauseMenuPlayButton = Button ("ResumeButton", b, 0, 100);
		// Pairs of these buttons share a spot; Do taps by field, so each one stays reachable.
		over.ScoreButton = theme.PauseMenuScoreButton = Button ("ScoreButton", b, 0, 100);
		over.ShareIcon = Icon (over.ScoreButton);
		over.SFXButton = theme.PauseMenuSFXButton = Button ("SFXButton", b, -100, 0);
		over.SFX_disabledIcon = Icon (over.SFXButton, "DisabledIcon");
		over.RemoveAdsButton = theme.PauseMenuRemoveAdsButton = Button ("RemoveAdsButton", b, -100, 0);
		over.ThemeButton = Button ("ThemeButton", b, 100, 0);
		over.ThemeIcon = Icon (over.ThemeButton);
		over.RestartButton = theme.PauseMenuRestartButton = Button ("RestartButton", b, 100, 0);
		over.BackButton = theme.PauseMenuHomeButton = Button ("BackButton", b, 0, -100);

		BuyLivesPanel buy = Script<BuyLivesPanel> ();
		buy.Container = Obj ("Container", buy.gameObject);
		buy.Window = Obj ("Window", buy.Container);
		buy.PriceButton = theme.RemoveAdsPriceButton = Button ("PriceButton", buy.Window, 0, -100);
		buy.HomeButton = theme.RemoveAdsHomeButton = Button ("HomeButton", buy.Window, -100, -200);
		theme.RemoveAdsAcceptButton = Button ("AcceptButton", buy.Window, 100, -200);
		buy.Container.SetActive (false);

		CreditsPanel credits = ui.creditsPanel = Script<CreditsPanel> ();
		credits.Container = Obj ("Container", credits.gameObject);
		credits.Credits = Button ("Credits", credits.Container);
		credits.Container.SetActive (false);

		PopupPanel popup = Script<PopupPanel> ();
		popup.Container = Obj ("Container", popup.gameObject);
		popup.BackGround = Button ("BackGround", popup.Container);
		popup.BackGround.gameObject.AddComponent<BoxCollider> ();
		popup.LabelBackGround = Sprite ("LabelBackGround", popup.Container);
		GameObject l = popup.LabelBackGround.gameObject;
		popup.MessageLabel = Label ("MessageLabel", l);
		popup.Button = Button ("Button", l, 0, -100);
		popup.CloseButton = Button ("CloseButton", l, 200, 100);
		popup.Container.SetActive (false);

		// The holiday decorations, which ThemeManager finds by their tag.
		NewYearPanel ny = Script<NewYearPanel> ();
		theme.NewYearPanel = ny.gameObject;
		ny.gameObject.tag = "Decorations";
		ny.Background = Sprite ("Background", ny.gameObject);
		ny.Sphere1Container = Obj ("Sphere1Container", ny.gameObject, -150, 0);
		ny.Sphere1 = Sprite ("Sphere1", ny.Sphere1Container).gameObject;
		ny.Sphere2Container = Obj ("Sphere2Container", ny.gameObject, 150, 0);
		ny.Sphere2 = Sprite ("Sphere2", ny.Sphere2Container).gameObject;
		Obj ("Snow Particle System").tag = "Decorations";
	}
}
