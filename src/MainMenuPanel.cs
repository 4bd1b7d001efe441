/*
 * Wires the main-menu buttons and keeps the theme icon's colour in step with the selected theme.
 * Awake also derives the settings and friends menu top positions from the Facebook button's
 * placement and stores them on UIManager. Start sizes the background, hides the remove-ads button
 * when banners are removed, and registers callbacks, most of which forward a button type to
 * UIManager.OnMenuItemClicked.
 */
using UnityEngine;

public class MainMenuPanel:MonoBehaviour
{

	public static MainMenuPanel Instance;
	
	public UIButton PlayButton;
	public UIButton SettingsButton;
	public UIButton RateButton;
	public UIButton FacebookButton;
	public UIButton RemoveAdsButton;
	public UIButton LeaderboardButton;
	public UIButton ThemeButton;

	public UISprite ThemeIcon;

	
	
	public UISprite BackGround;

	void Awake ()
	{
		Instance = this;
		// A pixel offset for the friends menu top: 40 on retina, 18 otherwise, 14 under 480 px
		// wide.
		int friendsMenuOffset = UIManager.Instance.IsRetina?40:18;
		// The narrow-screen check runs after the retina choice, so it overrides either value.
		if (UIManager.screenWidth < 480)
			friendsMenuOffset = 14;

		// Menu tops are derived from the Facebook button: its centre y plus or minus half its
		// sprite height. Example: y 100, height 80 gives settings top 140 and friends top 60 plus
		// the offset.
		UIManager.Instance.SettingsMenuTopPosition = FacebookButton.transform.localPosition.y+FacebookButton.tweenTarget.GetComponent<UISprite>().height/2;
		UIManager.Instance.FriendsMenuTopPosition = FacebookButton.transform.localPosition.y-FacebookButton.tweenTarget.GetComponent<UISprite>().height/2+friendsMenuOffset;
	}

	// Use this for initialization
	void Start ()
	{
		updateThemeButton ();
		BackGround.width = UIManager.screenWidth;
		BackGround.height = UIManager.screenHeight;
		
		SetButtons(UIManager.Instance.IsBannersRemoved());
		
		InitMainMenu();

	}
	
	private void InitMainMenu()
	{
		
		EventDelegate.Add(PlayButton.onClick, new EventDelegate.Callback(onPlayClick));
		EventDelegate.Add(SettingsButton.onClick, new EventDelegate.Callback(onSettingsClick));
		EventDelegate.Add(RateButton.onClick, new EventDelegate.Callback(onRateClick));
		EventDelegate.Add(FacebookButton.onClick, new EventDelegate.Callback(onFriendsClick));
		EventDelegate.Add(RemoveAdsButton.onClick, new EventDelegate.Callback(onRemoveADClick));

		EventDelegate.Add(LeaderboardButton.onClick, new EventDelegate.Callback(onLeaderboardClick));
		EventDelegate.Add(ThemeButton.onClick, new EventDelegate.Callback(onThemeClick));
	
	}

	private void onThemeClick ()
	{
		UIManager.Instance.OnButtonClick ();

		ThemeManager.Instance.ChangeTheme ();
		updateThemeButton ();
	}

	public void updateThemeButton ()
	{
		// NONE gets the day icon colour and other themes get the night colour, whereas
		// GameOverPanel gives NONE the night button colours.
		if (ThemeManager.Instance.getSelectedTheme () == ThemeManager.ThemeType.NONE) {
			ThemeIcon.color = ThemeManager.themeButtonIconDayColor;
		}
		else{
			ThemeIcon.color = ThemeManager.themeButtonIconNightColor;
		}
	}


	private void onLeaderboardClick ()
	{
		UIManager.Instance.ShowLeaderboard ();
	}

	private void onRemoveADClick ()
	{
		UIManager.Instance.OnMenuItemClicked(UIManager.ButtonType.REMOVEADS);
	}
	
	public void SetButtons (bool isAdsRemoved)
	{
		// This method only hides the button; passing false leaves it in whatever state it is
		// already in.
		if(isAdsRemoved)
		{
			RemoveAdsButton.gameObject.SetActive(false);
		}
	}
	
	private void onFriendsClick ()
	{
		// A stored facebookBound value other than 0 means bound. Unbound players get the FACEBOOK
		// action and bound players get FRIENDS.
		bool isFBbound = DB.getInt("facebookBound", 0) != 0;
		if (!isFBbound)
		{
			UIManager.Instance.OnMenuItemClicked(UIManager.ButtonType.FACEBOOK);
		}else
		{
			UIManager.Instance.OnMenuItemClicked(UIManager.ButtonType.FRIENDS);
		}
	}
	
	private void onRateClick ()
	{
		UIManager.Instance.OnMenuItemClicked(UIManager.ButtonType.RATE);
	}
	
	private void onSettingsClick ()
	{
		UIManager.Instance.OnMenuItemClicked(UIManager.ButtonType.SETTINGS);
	}
	
	private void onPlayClick ()
	{
		UIManager.Instance.OnMenuItemClicked(UIManager.ButtonType.PLAY);
	}
}
