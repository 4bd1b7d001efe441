using UnityEngine;

/// <summary>
/// Switches between the main menu, its settings and friends menus and the game screen.
/// </summary>
public class UIManager : MonoBehaviour
{
	public enum ButtonType {
		PLAY,
		SETTINGS,
		RATE,
		FACEBOOK,
		FRIENDS,
		REMOVEADS
	}

	public static UIManager Instance;

	public static int screenWidth;
	public static int screenHeight;

	public bool IsRetina;
	public float SettingsMenuTopPosition;
	public float FriendsMenuTopPosition;

	public UILabel lblMaxScore;
	public CreditsPanel creditsPanel;

	public GameObject GameScreen;
	public GameObject SettingsMenu;
	public GameObject FriendsMenu;

	void Awake ()
	{
		Instance = this;
		// Read once, in Awake; a later change to Screen is not seen here.
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		// Retina screens are 640 px wide or more.
		IsRetina = screenWidth >= 640;
	}

	void Start ()
	{
		ThemeManager.Instance.setTheme ();
		// The best score as a plain number, "0" when none is stored.
		lblMaxScore.text = DB.getInt ("bestScore", 0) + string.Empty;
		EventDelegate.Add(ThemeManager.Instance.pauseButton.onClick, new EventDelegate.Callback(onPauseClick));
	}

	private void onPauseClick ()
	{
		OnButtonClick ();
		GameOverPanel.Instance.Show (GameOverPanel.GameOverPanelType.PAUSE);
	}

	public void OnButtonClick ()
	{
		Audio.Instance ().PlayEffect (Effect.CLICK);
	}

	public bool IsBannersRemoved ()
	{
		// Only a stored 1 counts as removed; any other value leaves the ads.
		return DB.getInt ("bannersRemoved", 0) == 1;
	}

	public void ShowMainUI ()
	{
		GameScreen.SetActive (false);
		MainMenuPanel.Instance.gameObject.SetActive (true);
		ThemeManager.Instance.showHideNewYearPanel (true);
		lblMaxScore.text = DB.getInt ("bestScore", 0) + string.Empty;
	}

	public void ShowLeaderboard ()
	{
		OnButtonClick ();
		Social.ShowLeaderboardUI ();
	}

	public void OnMenuItemClicked (ButtonType type)
	{
		OnButtonClick ();
		switch (type) {
		case ButtonType.PLAY:
			MainMenuPanel.Instance.gameObject.SetActive (false);
			ThemeManager.Instance.showHideNewYearPanel (false);
			GameScreen.SetActive (true);
			// Goes on with the game saved last time, else starts one.
			if (PlayerPrefs.GetString ("savedGame", string.Empty) == string.Empty) {
				Game.current.restart ();
			} else {
				NotificationManager.setPlaying (true);
			}
			break;
		case ButtonType.SETTINGS:
			ShowMenu (SettingsMenu, SettingsMenuTopPosition);
			SettingsPanel.Instance.updateSFXButton ();
			break;
		case ButtonType.RATE:
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.blockpuzzle");
			break;
		case ButtonType.FACEBOOK:
			// The flag is set, and the friends menu opens, only when the login callback runs.
			FB.Login (() => {
				DB.setInt ("facebookBound", 1);
				ShowMenu (FriendsMenu, FriendsMenuTopPosition);
			});
			break;
		case ButtonType.FRIENDS:
			ShowMenu (FriendsMenu, FriendsMenuTopPosition);
			break;
		case ButtonType.REMOVEADS:
			BuyLivesPanel.Instance.Show ();
			break;
		}
	}

	/// <summary>
	/// Opens a menu at its top position, with the close button that HideMenu answers.
	/// </summary>
	private void ShowMenu (GameObject menu, float top)
	{
		menu.SetActive (true);
		menu.transform.localPosition = new Vector2 (0, top);
		// Both menus share the settings panel's close button; HideMenu hides both menus and that
		// button together.
		SettingsPanel.Instance.btn_Close.gameObject.SetActive (true);
	}

	public void HideMenu ()
	{
		SettingsMenu.SetActive (false);
		FriendsMenu.SetActive (false);
		SettingsPanel.Instance.btn_Close.gameObject.SetActive (false);
	}
}
