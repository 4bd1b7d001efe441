/*
 * Drives the end-of-game and pause popup. Start wires the button callbacks, sizes the background
 * to the screen, places the buttons container one screen height below and hides the container.
 * Show fills in the score and status line and picks which buttons appear for OVER or PAUSE, then
 * slides the container in through the inherited PopupRoot helpers. Hide and GotoMainMenu slide it
 * back out. currentType, set by Show, decides in UpdateThemeButton whether the theme button or the
 * restart button is visible, and isShown records whether the panel is up.
 */
using UnityEngine;

public class GameOverPanel:PopupRoot
{
	public enum GameOverPanelType{
		OVER,
		PAUSE
	}
	
	
	/// <summary>
	/// Assigned in Awake, so other code reaches this panel through it once the panel has woken.
	/// </summary>
	public static GameOverPanel Instance;
	
	
	public GameObject ButtonsContainer;
	
	public UIButton ScoreButton;
	public UIButton ThemeButton;
	public UIButton BackButton;
	public UIButton ResumeButton;
	public UIButton SFXButton;
	public UIButton RemoveAdsButton;
	public UIButton RestartButton;

	public UISprite SFX_disabledIcon;
	public UISprite BackGround;
	
	public UILabel ScoreLabel;
	public UILabel HighScoreLabel;

	public UISprite ShareIcon;
	public UISprite ThemeIcon;

	

	/// <summary>
	/// The PAUSE default matters only until the first Show call overwrites it.
	/// </summary>
	public GameOverPanelType currentType = GameOverPanelType.PAUSE;
	
	/// <summary>
	/// Set true at the end of Show and false in Hide and onBackClick, so resume and restart clear
	/// it through Hide.
	/// </summary>
	public bool isShown = false;
	
	
	void Awake(){
		Instance = this;
	}
	
	
	// Use this for initialization
	void Start ()
	{
		EventDelegate.Add(ScoreButton.onClick, new EventDelegate.Callback(onScoreClick));
		EventDelegate.Add(RestartButton.onClick, new EventDelegate.Callback(onRestartClick));
		EventDelegate.Add(ThemeButton.onClick, new EventDelegate.Callback(onThemeClick));

		EventDelegate.Add(BackButton.onClick, new EventDelegate.Callback(onBackClick));
		EventDelegate.Add(ResumeButton.onClick, new EventDelegate.Callback(onResumeClick));
		EventDelegate.Add(SFXButton.onClick, new EventDelegate.Callback(onSFXClick));
		EventDelegate.Add(RemoveAdsButton.onClick, new EventDelegate.Callback(onRemoveAdsClick));
		
		BackGround.width = UIManager.screenWidth;
		// The height is doubled, and the collider is resized to the same size so taps land
		// anywhere on the enlarged sprite.
		BackGround.height = UIManager.screenHeight*2;
		BackGround.GetComponent<BoxCollider>().size = new Vector3(BackGround.width, BackGround.height, 0.1f);
		
		
		// Starts the buttons one screen height below centre. Hide and GotoMainMenu tween back to
		// this same y, so the first Show slides the buttons up from off screen.
		ButtonsContainer.transform.localPosition = new Vector2(0,-UIManager.screenHeight);
		
		Container.gameObject.SetActive(false);
		HighScoreLabel.gameObject.SetActive(false);
		
		// On other platforms the share icon keeps the sprite it already has.
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			ShareIcon.spriteName = "share_ios";
		}else if (Application.platform == RuntimePlatform.Android) {
			ShareIcon.spriteName = "share_android";
		}
	}

	private void onRemoveAdsClick (){
		UIManager.Instance.OnButtonClick ();
		Hide ();
		// The 0.3 s delay lets most of the 0.4 s hide tween play before the purchase panel opens.
		LeanTween.delayedCall (0.3f, () => {
			BuyLivesPanel.Instance.Show ();
		});
		
	}
	private  void onScoreClick (){
		UIManager.Instance.OnButtonClick ();
		ShareUI shareUI = ShareUI.generate ();
		shareUI.setScore (Game.current.getLastScore ());
		shareUI.setBoard (Game.current.getGrid ().getBoard (), Game.current.getGrid ().getGridWidth (), Game.current.getGrid ().getGridHeight (), Game.current.getBricks ());
		shareUI.share ();
	}

	private void onThemeClick ()
	{
		UIManager.Instance.OnButtonClick();
		ThemeManager.Instance.ChangeTheme ();
		BackGround.color = ThemeManager.Instance.getPopupBgColor ();

		UpdateThemeButton ();
	}
	
	private void onRestartClick ()
	{
		Audio.Instance().PlayEffect(Effect.PLAY_BTN);
		// The finished game is ended and its high score posted before the saved game is cleared
		// and a new game is started.
		Game.current.end ();
		Game.current.postHighScore ();
		Hide ();
		NotificationManager.setPlaying(false);
		Game.current.clearSavedGame ();
		Game.current.restart ();
	}
	
	public void onBackClick()
	{
		Game.current.end ();
		Game.current.postHighScore ();
		NotificationManager.setPlaying(false);
		UIManager.Instance.OnButtonClick();
		Game.current.clearSavedGame ();
		// Unlike restart, this path clears the board and leaves through GotoMainMenu, whose tween
		// completion shows the main UI.
		Game.current.clearBoard ();
		isShown = false;
		GotoMainMenu ();
	}



	private void onSFXClick()
	{
		// The disabled icon's visibility holds the current state: visible means sound is off, so a
		// click turns sound on and stores 1 under sndEnabled, and the other branch stores 0.
		if (SFX_disabledIcon.gameObject.activeSelf)
		{
			setSFXIcon (false);
			SettingsPanel.SND_ENABLED = true;
			DB.setInt("sndEnabled", 1);
		}else
		{
			setSFXIcon(true);
            SettingsPanel.SND_ENABLED = false;
            DB.setInt("sndEnabled", 0);
		}
		
		UIManager.Instance.OnButtonClick ();
	}

	/// <summary>
	/// Passing true shows the disabled icon, meaning sound is off.
	/// </summary>
	public void setSFXIcon (bool value){
		SFX_disabledIcon.gameObject.SetActive(value);
	}
	
	private void onResumeClick ()
	{
		UIManager.Instance.OnButtonClick ();
		Hide ();
	}
	
	/// <summary>
	/// The high-score line is shown in OVER only; in PAUSE it is hidden.
	/// </summary>
	public void Show(GameOverPanelType type = GameOverPanelType.OVER){
			BackGround.color = ThemeManager.Instance.getPopupBgColor ();

			currentType = type;

			ScoreLabel.text = Game.current.getLastScore () + string.Empty;

			// In OVER, the first branch wins whenever the max-score label reads 0. Otherwise a
			// score equal to or above the stored bestScore shows New High Score. For example, a
			// score of 120 with bestScore 120 counts as a new high. PAUSE hides the line.
			if (UIManager.Instance.lblMaxScore.text == "0" && type == GameOverPanelType.OVER) {
				HighScoreLabel.text = "No Moves Left";
				HighScoreLabel.gameObject.SetActive(true);
			} else if (Game.current.getLastScore () >= PlayerPrefs.GetInt ("bestScore", 0) && type == GameOverPanelType.OVER) {
				HighScoreLabel.text = "New High Score";
				HighScoreLabel.gameObject.SetActive(true);
			} else if (type == GameOverPanelType.OVER) {
				HighScoreLabel.text = "No Moves Left";
				HighScoreLabel.gameObject.SetActive(true);
			}else {
				HighScoreLabel.gameObject.SetActive(false);
			}
			
			if (type == GameOverPanelType.OVER)
			{
				ResumeButton.gameObject.SetActive (false);
				SFXButton.gameObject.SetActive (false);
				ScoreButton.gameObject.SetActive(true);
				// The remove-ads button appears only while banners have not been removed.
				RemoveAdsButton.gameObject.SetActive(!UIManager.Instance.IsBannersRemoved ());
				Show(ButtonsContainer.gameObject);
			}else if (type == GameOverPanelType.PAUSE){
			// PAUSE re-reads the stored sound flag, which defaults to 1, so the icon and
			// SettingsPanel.SND_ENABLED match the saved value.
			int sndEnabled = DB.getInt ("sndEnabled", 1);
			
			setSFXIcon (sndEnabled == 0);
			SettingsPanel.SND_ENABLED = sndEnabled == 1;

				ResumeButton.gameObject.SetActive (true);SFXButton.gameObject.SetActive (true);
				ScoreButton.gameObject.SetActive(false);
				RemoveAdsButton.gameObject.SetActive(false);
				// Passing true makes PopupRoot.Show stop the slide at a quarter of the screen
				// height instead of 0.
				Show(ButtonsContainer.gameObject,true);
			}

		// Runs after currentType has been assigned, so the matching theme or restart button is
		// shown.
		UpdateThemeButton ();

		isShown = true;
	}
	
	private void UpdateThemeButton ()
	{
		// The theme and restart buttons exclude each other: PAUSE offers theme switching and OVER
		// offers restart.
		if (currentType == GameOverPanelType.PAUSE) {
			ThemeButton.gameObject.SetActive (true);
			RestartButton.gameObject.SetActive (false);
		
			ThemeIcon.spriteName = ThemeManager.Instance.getThemeButtonIconSprite ();


				// The NONE theme uses the night colours, and every other theme uses the day
				// colours; hover reuses the up colour.
				if (ThemeManager.Instance.getSelectedTheme () == ThemeManager.ThemeType.NONE) {
					ThemeButton.defaultColor = ThemeManager.pauseMenuThemeButtonUpNightColor;
					ThemeButton.hover = ThemeManager.pauseMenuThemeButtonUpNightColor;
					ThemeButton.pressed = ThemeManager.pauseMenuThemeButtonDownNightColor;
				}  else {
					ThemeButton.defaultColor = ThemeManager.pauseMenuThemeButtonUpDayColor;
					ThemeButton.hover = ThemeManager.pauseMenuThemeButtonUpDayColor;
					ThemeButton.pressed = ThemeManager.pauseMenuThemeButtonDownDayColor;
				}

		}else {
			ThemeButton.gameObject.SetActive (false);
			RestartButton.gameObject.SetActive (true);
		}
	}
	
	public void Hide()
	{
		// PopupRoot deactivates Container only after this slide-out finishes.
		Hide(ButtonsContainer.gameObject);
		isShown = false;
	}
	
	public void GotoMainMenu ()
	{
		GotoMainMenu(ButtonsContainer.gameObject);
	}
}
