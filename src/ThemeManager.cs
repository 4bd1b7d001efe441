/*
 * Chooses one of two color palettes at startup from a stored decoration setting. It then tints the
 * menu buttons and sprites from that palette and shows or hides the scene objects tagged as
 * decorations. Awake assigns Colors first, because SetDefaultColors and SetMainThemeColors both
 * look up its keys. The day/night switch runs ChangeTheme, then updateTheme, then setColors. It
 * stores the choice in PlayerPrefs and repaints the background, camera, grid material, pause icon
 * and theme icon through getters that branch on selectedTheme. Start wires the snow button to
 * toggle a particle system found by name.
 */
using System.Collections.Generic;
using UnityEngine;

public class ThemeManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake so other components can reach this manager; if several ThemeManagers wake, the
    /// last one to run Awake is kept.
    /// </summary>
    public static ThemeManager Instance;
    public Material gridCube;
    public UISprite pauseIcon;
    public UIButton pauseButton;

    public GameObject NewYearPanel;
    public UIButton SnowButton;


    /// <summary>
    /// Drives every color getter below. NONE picks the day values and NIGHT the night values. It is
    /// written by setTheme and updateTheme, or by the Inspector before either runs.
    /// </summary>
    public ThemeType selectedTheme;



    //-----New theme colors-----

    public UIButton MainMenuPlay;
	public UIButton MainMenuLeaderBoard;
	public UIButton MainMenuFacebook;
	public UIButton MainMenuRate;
	public UIButton MainMenuRemoveAds;
	public UIButton MainMenuSettings;
	public UISprite MainMenuSettingsIcon;

	public UISprite SettingsMenuSFX;
	public UISprite SettingsMenuSFXDisabled;
	public UISprite SettingsMenuMail;
	public UISprite SettingsMenuInfo;
	public UISprite SettingsMenuFacebook;
	public UISprite SettingsMenuTwitter;
	public UISprite SettingsMenuRestore;
	public UIButton SettingsMenuClose;

	public UISprite SettingsMenuBackground;
	public UISprite FriendsListBackground;

	public UIButton SettingsMenuSFXButton;
	public UIButton SettingsMenuMailButton;
	public UIButton SettingsMenuInfoButton;
	public UIButton SettingsMenuFacebookButton;
	public UIButton SettingsMenuTwitterButton;
	public UIButton SettingsMenuRestoreButton;

	public UISprite MainMenuScoreCup;
	public UILabel MainMenuScoreLabel;

	public UIButton PauseMenuScoreButton;
	public UIButton PauseMenuHomeButton;
	public UIButton PauseMenuRestartButton;
	public UIButton PauseMenuSFXButton;
	public UIButton PauseMenuPlayButton;
	public UIButton PauseMenuRemoveAdsButton;

	public UIButton RemoveAdsPriceButton;
	public UIButton RemoveAdsHomeButton;
	public UIButton RemoveAdsAcceptButton;

	public UISprite GameScoreCupIcon;


	/// <summary>
	/// Starts as an empty dictionary, so any key lookup before Awake picks a palette throws
	/// KeyNotFoundException. Awake then points it at one of the two palette dictionaries; the
	/// entries are not copied.
	/// </summary>
	private Dictionary < string, Color32 > Colors = new Dictionary<string, Color32>();
	/// <summary>
	/// Starts true, which treats the snow particle system as running when the scene loads; each
	/// onSnowClick flips it.
	/// </summary>
	private bool isSnowActive = true;
	/// <summary>
	/// Filled on the first snow click and reused afterwards.
	/// </summary>
	private GameObject snowEffect;

	//---------New Theme colors----------


    public enum ThemeType
    {
        /// <summary>
        /// Day theme; every getter's default branch also falls back to the day values.
        /// </summary>
        NONE,
        NIGHT
    }

    /// <summary>
    /// Private day/night pairs are filled from Colors by SetDefaultColors and read only by the
    /// getters below.
    /// </summary>
    private Color32 popupPanelBgColor;
    private Color32 popupPanelNightBgColor;
    
    private Color32 mainBgColor;
    private Color32 mainBgNightColor;
    
    private Color32 gridCubeColor;
    private Color32 gridCubeNightColor;
    
    /// <summary>
    /// Public statics shared with other classes; SetDefaultColors overwrites them from the chosen
    /// palette on every Awake.
    /// </summary>
    public static Color32 themeButtonIconDayColor;
    public static Color32 themeButtonIconNightColor;
	
	
    public static Color32 pauseButtonIconDayColor;
    public static Color32 pauseButtonIconNightColor;
	
	/// <summary>
	/// Only assigned in this file, from the palette's pauseMenuTheme keys; they are not applied to
	/// any widget here.
	/// </summary>
	public static Color32 pauseMenuThemeButtonUpDayColor;
	public static Color32 pauseMenuThemeButtonDownDayColor;

	public static Color32 pauseMenuThemeButtonUpNightColor;
	public static Color32 pauseMenuThemeButtonDownNightColor;



	/// <summary>
	/// Every key looked up in SetDefaultColors and SetMainThemeColors must exist here and in
	/// NewYearMenuColors, or the lookup throws. Buttons use Up/Down pairs: Up is the idle and hover
	/// tint, Down the pressed tint. MainMenuSettingsButtonUp has alpha 0, so the settings button
	/// background is invisible until pressed. The popup colors use alpha 125 of 255, which is
	/// roughly half transparent.
	/// </summary>
	private Dictionary < string, Color32 > DefaultMenuColors = new Dictionary<string, Color32>()
        {
            {"MainMenuPlayButtonUp", new Color32(152, 220, 85, 255)},
            {"MainMenuPlayButtonDown", new Color32(106, 172, 42, 255)},
            {"MainMenuLeaderboardButtonUp", new Color32(255, 198, 62, 255)},
            {"MainMenuLeaderboardButtonDown", new Color32(212, 157, 28, 255)},
            {"MainMenuFacebookButtonUp", new Color32(126, 142, 213, 255)},
            {"MainMenuFacebookButtonDown", new Color32(94, 110, 193, 255)},
            {"MainMenuRateButtonUp", new Color32(237, 149, 74, 255)},
            {"MainMenuRateButtonDown", new Color32(216, 125, 49, 255)},
            {"MainMenuRemoveAdButtonUp", new Color32(52, 198, 158, 255)},
            {"MainMenuRemoveAdButtonDown", new Color32(10, 169, 125, 255)},
            {"MainMenuSettingsButtonUp", new Color32(255, 255, 255, 0)},
            {"MainMenuSettingsButtonDown", new Color32(139, 223, 255, 255)},
            {"MainMenuSettingsIcon", new Color32(92, 190, 228, 255)},
            {"MainMenuSettingsCloseButtonUp", new Color32(92, 190, 228, 255)},
            {"MainMenuSettingsCloseButtonDown", new Color32(139, 223, 255, 255)},
            {"SettingsMenuButtonUp", new Color32(255, 255, 255, 255)},
            {"SettingsMenuButtonDown", new Color32(139, 223, 255, 255)},
            {"SettingsMenuIcon", new Color32(92, 189, 227, 255)},
            {"SettingsMenuSFXDisabledIcon", new Color32(92, 190, 228, 255)},
            {"SettingsMenuBackground", new Color32(92, 190, 228, 255)},
            {"FriendsListBackground", new Color32(92, 190, 228, 255)},
            {"MainMenuScoreCupIcon", new Color32(92, 190, 228, 255)},
            {"PauseMenuScoreButtonUp", new Color32(92, 190, 228, 255)},
            {"PauseMenuScoreButtonDown", new Color32(44, 151, 193, 255)},
            {"PauseMenuHomeButtonUp", new Color32(222, 110, 95, 255)},
            {"PauseMenuHomeButtonDown", new Color32(195, 75, 59, 255)},
            {"PauseMenuRestartButtonUp", new Color32(237, 149, 73, 255)},
            {"PauseMenuRestartButtonDown", new Color32(212, 124, 50, 255)},
            {"PauseMenuSFXButtonUp", new Color32(255, 198, 62, 255)},
            {"PauseMenuSFXButtonDown", new Color32(206, 150, 18, 255)},
            {"PauseMenuPlayButtonUp", new Color32(152, 220, 85, 255)},
            {"PauseMenuPlayButtonDown", new Color32(106, 174, 40, 255)},
            {"PauseMenuRemoveAdsButtonUp", new Color32(52, 198, 158, 255)},
            {"PauseMenuRemoveAdsButtonDown", new Color32(10, 169, 125, 255)},
            {"pauseMenuThemeButtonUpDayColor", new Color32(237, 149, 73, 255)},
            {"pauseMenuThemeButtonDownDayColor", new Color32(206, 118, 44, 255)},
            {"pauseMenuThemeButtonUpNightColor", new Color32(126, 142, 213, 255)},
            {"pauseMenuThemeButtonDownNightColor", new Color32(93, 113, 202, 255)},
            {"RemoveAdsPriceButtonButtonUp", new Color32(222, 110, 95, 255)},
            {"RemoveAdsPriceButtonButtonDown", new Color32(195, 75, 59, 255)},
            {"RemoveAdsHomeButtonUp", new Color32(152, 220, 85, 255)},
            {"RemoveAdsHomeButtonDown", new Color32(106, 172, 42, 255)},
            {"RemoveAdsAcceptButtonUp", new Color32(255, 198, 62, 255)},
            {"RemoveAdsAcceptButtonDown", new Color32(206, 150, 18, 255)},
            {"mainBgColor", new Color32(255, 255, 255, 255)},
            {"mainBgNightColor", new Color32(35, 35, 35, 255)},
            {"gridCubeColor", new Color32(225, 225, 225, 255)},
            {"gridCubeNightColor", new Color32(68, 68, 68, 255)},
            {"themeButtonIconDayColor", new Color32(114, 114, 114, 255)},
            {"themeButtonIconNightColor", new Color32(254, 197, 62, 255)},
            {"pauseButtonIconDayColor", new Color32(255, 220, 144, 255)},
            {"pauseButtonIconNightColor", new Color32(160, 160, 160, 255)},
            {"popupPanelBgColor", new Color32(255, 255, 255, 125)},
             {"popupPanelNightBgColor", new Color32(0, 0, 0, 125)} 
        };




	/// <summary>
	/// Used instead of DefaultMenuColors when the decoration type is NEW_YEAR, and holds the same
	/// key set. Several entries, such as gridCubeColor, gridCubeNightColor and the popup colors,
	/// equal the default palette, so only the menu tints and the night background differ there.
	/// </summary>
	private Dictionary < string, Color32 > NewYearMenuColors = new Dictionary<string, Color32>()
        {
            {"MainMenuPlayButtonUp", new Color32(198, 0, 1, 255)},
            {"MainMenuPlayButtonDown", new Color32(148, 0, 1, 255)},
            {"MainMenuLeaderboardButtonUp", new Color32(172, 14, 13, 255)},
            {"MainMenuLeaderboardButtonDown", new Color32(133, 0, 1, 255)},
            {"MainMenuFacebookButtonUp", new Color32(208, 36, 36, 255)},
            {"MainMenuFacebookButtonDown", new Color32(161, 6, 6, 255)},
            {"MainMenuRateButtonUp", new Color32(227, 63, 62, 255)},
            {"MainMenuRateButtonDown", new Color32(185, 22, 22, 255)},
            {"MainMenuRemoveAdButtonUp", new Color32(141, 114, 58, 255)},
            {"MainMenuRemoveAdButtonDown", new Color32(98, 73, 22, 255)},
            {"MainMenuSettingsButtonUp", new Color32(255, 255, 255, 0)},
            {"MainMenuSettingsButtonDown", new Color32(161, 6, 6, 255)},
            {"MainMenuSettingsIcon", new Color32(227, 63, 62, 255)},
            {"MainMenuSettingsCloseButtonUp", new Color32(141, 114, 58, 255)},
            {"MainMenuSettingsCloseButtonDown", new Color32(171, 143, 86, 255)},
            {"SettingsMenuButtonUp", new Color32(255, 255, 255, 255)},
            {"SettingsMenuButtonDown", new Color32(171, 143, 86, 255)},
            {"SettingsMenuIcon", new Color32(141, 114, 58, 255)},
            {"SettingsMenuSFXDisabledIcon", new Color32(141, 114, 58, 255)},
            {"SettingsMenuBackground", new Color32(141, 114, 58, 255)},
            {"FriendsListBackground", new Color32(208, 36, 36, 255)},
            {"MainMenuScoreCupIcon", new Color32(141, 114, 58, 255)},
            {"PauseMenuScoreButtonUp", new Color32(198, 0, 1, 255)},
            {"PauseMenuScoreButtonDown", new Color32(148, 0, 1, 255)},
            {"PauseMenuHomeButtonUp", new Color32(140, 0, 1, 255)},
            {"PauseMenuHomeButtonDown", new Color32(107, 0, 1, 255)},
            {"PauseMenuRestartButtonUp", new Color32(141, 114, 58, 255)},
            {"PauseMenuRestartButtonDown", new Color32(109, 79, 16, 255)},
            {"PauseMenuSFXButtonUp", new Color32(172, 14, 13, 255)},
            {"PauseMenuSFXButtonDown", new Color32(133, 0, 1, 255)},
            {"PauseMenuPlayButtonUp", new Color32(141, 114, 58, 255)},
            {"PauseMenuPlayButtonDown", new Color32(109, 79, 16, 255)},
            {"PauseMenuRemoveAdsButtonUp", new Color32(208, 36, 36, 255)},
            {"PauseMenuRemoveAdsButtonDown", new Color32(168, 13, 13, 255)},
            {"pauseMenuThemeButtonUpDayColor", new Color32(188, 149, 65, 255)},
            {"pauseMenuThemeButtonDownDayColor", new Color32(153, 115, 35, 255)},
            {"pauseMenuThemeButtonUpNightColor", new Color32(227, 63, 62, 255)},
            {"pauseMenuThemeButtonDownNightColor", new Color32(174, 22, 21, 255)},
            {"RemoveAdsPriceButtonButtonUp", new Color32(198, 0, 1, 255)},
            {"RemoveAdsPriceButtonButtonDown", new Color32(148, 0, 1, 255)},
            {"RemoveAdsHomeButtonUp", new Color32(140, 0, 0, 255)},
            {"RemoveAdsHomeButtonDown", new Color32(96, 0, 0, 255)},
            {"RemoveAdsAcceptButtonUp", new Color32(141, 114, 58, 255)},
            {"RemoveAdsAcceptButtonDown", new Color32(109, 79, 16, 255)},
            {"mainBgColor", new Color32(255, 255, 255, 255)},
            {"mainBgNightColor", new Color32(48, 40, 57, 255)},
            {"gridCubeColor", new Color32(225, 225, 225, 255)},
            {"gridCubeNightColor", new Color32(68, 68, 68, 255)},
            {"themeButtonIconDayColor", new Color32(114, 114, 114, 255)},
            {"themeButtonIconNightColor", new Color32(254, 197, 62, 255)},
            {"pauseButtonIconDayColor", new Color32(255, 220, 144, 255)},
            {"pauseButtonIconNightColor", new Color32(160, 160, 160, 255)},
            {"popupPanelBgColor", new Color32(255, 255, 255, 125)},
            {"popupPanelNightBgColor", new Color32(0, 0, 0, 125)} 
        };
    
    /// <summary>
    /// Runs before any Start, so the palette and tints are in place before other scripts wire up
    /// their UI. It does not call setColors, so day/night colors appear only once setTheme or
    /// ChangeTheme runs.
    /// </summary>
    void Awake()
    {
        Instance = this;
	    
	    // The default 1 means a player who never stored currentDecoration gets the NEW_YEAR
	    // decorations; any stored value other than 1 gives NONE.
	    if(PlayerPrefs.GetInt("currentDecoration", 1) == 1){
	    Config.DECORATION_TYPE = Config.DecorationThemeType.NEW_YEAR;
	    }else{
	    Config.DECORATION_TYPE = Config.DecorationThemeType.NONE;
	    }
	    
	    
	    // Palette choice follows the decoration type just set, so a NEW_YEAR decoration always
	    // pairs with the NewYearMenuColors palette.
	    if(Config.DECORATION_TYPE == Config.DecorationThemeType.NEW_YEAR){
		Colors = NewYearMenuColors;
	    } else
	    {
		Colors = DefaultMenuColors;
	    }

        // Must follow the palette assignment above, since it and SetMainThemeColors index Colors
        // by key.
        SetDefaultColors();
        SetDecorations();
        SetMainThemeColors();
    }

	void Start() {
		// SnowButton must be assigned in the Inspector, or this line throws a
		// NullReferenceException.
		EventDelegate.Add(SnowButton.onClick, onSnowClick);
	}

	/// <summary>
	/// GameObject.Find only returns active objects, so the snow system must be active in the scene
	/// at the first click. After that, the cached reference lets it be re-enabled while inactive.
	/// </summary>
	void onSnowClick() {

		if(snowEffect == null) {
			snowEffect = GameObject.Find("Snow Particle System");
		}
		
		// Flips the stored state rather than reading activeSelf. If the system's active state is
		// changed elsewhere, the next click may appear to do nothing.
		if(isSnowActive) {
			snowEffect.SetActive(false);
			isSnowActive = false;
		} else {
			snowEffect.SetActive(true);
			isSnowActive = true;
		}
	}

	void SetDecorations(){
	
	    // Only active objects with the Decorations tag are returned, so decorations disabled in
	    // the scene are neither found nor changed here.
	    GameObject[] decorations = GameObject.FindGameObjectsWithTag("Decorations");
	    
	    // With no decorations found, the method returns before touching SnowButton, which keeps
	    // whatever active state it had in the scene.
	    if(decorations.Length <= 0)
	    {
	        Debug.LogError(">>>> NO DECORATIONS FOUND (Did you set decoration tags to Decorations?) <<<<");
	        return;
	    }
	    
	    // Hidden by default; only the NEW_YEAR decoration type shows the snow button and the
	    // decorations.
	    bool isVisible = false;
	    SnowButton.gameObject.SetActive(false);
	    
	    if(Config.DECORATION_TYPE == Config.DecorationThemeType.NEW_YEAR){
			SnowButton.gameObject.SetActive(true);
	        isVisible = true;
	    }

	    foreach (GameObject decorationObj in decorations) {
	        // Skips null entries, leaving only live objects to be set to isVisible.
	        if (decorationObj != null) {
	            decorationObj.gameObject.SetActive(isVisible);
	        }
	    }
	    
	}
	
    public ThemeType getSelectedTheme()
    {
        return selectedTheme;
    }

    /// <summary>
    /// Stores 0 for NONE or 1 for NIGHT, matching what setTheme reads back, then repaints through
    /// setColors.
    /// </summary>
    void updateTheme(ThemeType type)
    {
        selectedTheme = type;
        switch (selectedTheme)
        {
        case ThemeType.NONE:
            PlayerPrefs.SetInt("selectedTheme", 0);
            break;

        case ThemeType.NIGHT:
            PlayerPrefs.SetInt("selectedTheme", 1);
            break;
            
        // Falls back to storing 0 (day) for any value outside the two named members.
        default:
            PlayerPrefs.SetInt("selectedTheme", 0);
            break;

        }
        
        
        setColors();

    }

    /// <summary>
    /// Restores the stored theme. Because the default is 1, a first run with no saved key starts in
    /// NIGHT, and any nonzero stored value also gives NIGHT.
    /// </summary>
    public void setTheme()
    {
        if (PlayerPrefs.GetInt("selectedTheme", 1) == 0) {
            selectedTheme = ThemeType.NONE;
        } else {
            selectedTheme = ThemeType.NIGHT;
        }
        setColors();
    }

    /// <summary>
    /// Toggles between the two themes and saves the choice. For example, from NONE it calls
    /// updateTheme(NIGHT), which stores 1 and repaints with the night colors.
    /// </summary>
    public void ChangeTheme()
    {
        // set opposite.
        if (getSelectedTheme() == ThemeType.NONE)
        {
            updateTheme(ThemeType.NIGHT);
        }
        else
        {
            updateTheme(ThemeType.NONE);
        }
    }

    /// <summary>
    /// Needs MainMenuPanel.Instance and Game.current to exist already. gridCube is a Material
    /// asset, so SetColor changes every renderer that shares it.
    /// </summary>
    private void setColors()
    {
        MainMenuPanel.Instance.BackGround.color = getMainBgColor();
        Game.current.camera.backgroundColor = getMainBgColor();
        gridCube.SetColor("_Color", getGridTileColor());

        pauseIcon.color = getPauseIconColor();
        // The pause button's defaultColor is set too, so the button keeps the themed tint after
        // its hover or press state ends.
        pauseButton.defaultColor = getPauseIconColor();
        
        // Shows the icon of the theme a tap would switch to, not the current one.
        MainMenuPanel.Instance.ThemeIcon.spriteName = getThemeButtonIconSprite();
    }

    /// <summary>
    /// Public so popup panels can match the theme; both popup colors carry alpha 125, which keeps
    /// the panel semi-transparent.
    /// </summary>
    public Color32 getPopupBgColor() {
        switch(selectedTheme)
        {
            case ThemeType.NONE:
                return popupPanelBgColor;
            case ThemeType.NIGHT:
                return popupPanelNightBgColor;
            default:
                return popupPanelBgColor;
        }
    }
    
    /// <summary>
    /// Used for both the menu background sprite and the camera clear color, so the two stay
    /// identical.
    /// </summary>
    private Color32 getMainBgColor()
    {
        switch(selectedTheme)
        {
            case ThemeType.NONE:
                return mainBgColor;
            case ThemeType.NIGHT:
                return mainBgNightColor;
            default:
                return mainBgColor;
        }
    }
    
    private Color32 getGridTileColor()
    {
        switch(selectedTheme)
        {
            case ThemeType.NONE:
                return gridCubeColor;
            case ThemeType.NIGHT:
                return gridCubeNightColor;
            default:
                return gridCubeColor;
        }
    }
    
    /// <summary>
    /// Reads the static pause-icon colors, which SetDefaultColors fills from the palette.
    /// </summary>
    private Color32 getPauseIconColor()
    {
        switch(selectedTheme)
        {
            case ThemeType.NONE:
                return pauseButtonIconDayColor;
            case ThemeType.NIGHT:
                return pauseButtonIconNightColor;
            default:
                return pauseButtonIconDayColor;
        }
    }
    
    /// <summary>
    /// Inverse mapping: the day theme (NONE) returns "theme_night" and NIGHT returns "theme_day",
    /// matching the toggle done by ChangeTheme.
    /// </summary>
    public string getThemeButtonIconSprite()
    {
    
        switch(selectedTheme)
        {
            case ThemeType.NONE:
                return "theme_night";
            case ThemeType.NIGHT:
                return "theme_day";
            default:
                return "theme_night";
        }
    }

	
	/// <summary>
	/// Copies the day/night values out of the chosen palette into fields, so the getters avoid
	/// dictionary lookups. Each lookup throws KeyNotFoundException if the palette lacks the key.
	/// </summary>
	private void SetDefaultColors() {

			pauseMenuThemeButtonUpDayColor = Colors["pauseMenuThemeButtonUpDayColor"];
	        pauseMenuThemeButtonDownDayColor = Colors["pauseMenuThemeButtonDownDayColor"];

	        pauseMenuThemeButtonUpNightColor = Colors["pauseMenuThemeButtonUpNightColor"];
	        pauseMenuThemeButtonDownNightColor = Colors["pauseMenuThemeButtonDownNightColor"];
	
	        mainBgColor = Colors["mainBgColor"];
	        mainBgNightColor = Colors["mainBgNightColor"];
	
	        gridCubeColor = Colors["gridCubeColor"];
	        gridCubeNightColor = Colors["gridCubeNightColor"];

	        themeButtonIconDayColor = Colors["themeButtonIconDayColor"];
	        themeButtonIconNightColor = Colors["themeButtonIconNightColor"];

	        pauseButtonIconDayColor = Colors["pauseButtonIconDayColor"];
	        pauseButtonIconNightColor = Colors["pauseButtonIconNightColor"];

	        popupPanelBgColor = Colors["popupPanelBgColor"];
	        popupPanelNightBgColor = Colors["popupPanelNightBgColor"];
	}
	
	
	
	
	/// <summary>
	/// Acts only when NewYearPanel is assigned and the decoration type is NEW_YEAR; otherwise the
	/// call does nothing and the panel keeps its scene state.
	/// </summary>
	public void showHideNewYearPanel(bool isActive){
		if(NewYearPanel != null){
			if(Config.DECORATION_TYPE == Config.DecorationThemeType.NEW_YEAR){
				NewYearPanel.gameObject.SetActive(isActive);
			}
		}
	}

	/// <summary>
	/// Applied once from Awake; the day/night toggle does not re-run it, so these tints depend only
	/// on the decoration palette. Several widgets share a key: SettingsMenuIcon tints six settings
	/// sprites, and MainMenuScoreCupIcon tints the menu cup, the score label and the in-game cup.
	/// Every referenced widget must be assigned in the Inspector.
	/// </summary>
	private void SetMainThemeColors() {


		setButtonColor(MainMenuPlay, Colors["MainMenuPlayButtonUp"], Colors["MainMenuPlayButtonDown"]);
		setButtonColor(MainMenuLeaderBoard, Colors["MainMenuLeaderboardButtonUp"], Colors["MainMenuLeaderboardButtonDown"]);
		setButtonColor(MainMenuFacebook, Colors["MainMenuFacebookButtonUp"], Colors["MainMenuFacebookButtonDown"]);
		setButtonColor(MainMenuRate, Colors["MainMenuRateButtonUp"], Colors["MainMenuRateButtonDown"]);
		setButtonColor(MainMenuRemoveAds, Colors["MainMenuRemoveAdButtonUp"], Colors["MainMenuRemoveAdButtonDown"]);
		setButtonColor(MainMenuSettings, Colors["MainMenuSettingsButtonUp"], Colors["MainMenuSettingsButtonDown"]);
		setButtonColor(SettingsMenuClose, Colors["MainMenuSettingsCloseButtonUp"], Colors["MainMenuSettingsCloseButtonDown"]);


		MainMenuSettingsIcon.color = Colors["MainMenuSettingsIcon"];

		SettingsMenuSFX.color = Colors["SettingsMenuIcon"];
		SettingsMenuSFXDisabled.color = Colors["SettingsMenuSFXDisabledIcon"];
		SettingsMenuMail.color = Colors["SettingsMenuIcon"];
		SettingsMenuInfo.color = Colors["SettingsMenuIcon"];
		SettingsMenuFacebook.color = Colors["SettingsMenuIcon"];
		SettingsMenuTwitter.color = Colors["SettingsMenuIcon"];
		SettingsMenuRestore.color = Colors["SettingsMenuIcon"];

		SettingsMenuBackground.color = Colors["SettingsMenuBackground"];
		FriendsListBackground.color = Colors["FriendsListBackground"];

		setButtonColor(SettingsMenuSFXButton, Colors["SettingsMenuButtonUp"], Colors["SettingsMenuButtonDown"]);
		setButtonColor(SettingsMenuMailButton, Colors["SettingsMenuButtonUp"], Colors["SettingsMenuButtonDown"]);
		setButtonColor(SettingsMenuInfoButton, Colors["SettingsMenuButtonUp"], Colors["SettingsMenuButtonDown"]);
		setButtonColor(SettingsMenuFacebookButton, Colors["SettingsMenuButtonUp"], Colors["SettingsMenuButtonDown"]);
		setButtonColor(SettingsMenuTwitterButton, Colors["SettingsMenuButtonUp"], Colors["SettingsMenuButtonDown"]);
		setButtonColor(SettingsMenuRestoreButton, Colors["SettingsMenuButtonUp"], Colors["SettingsMenuButtonDown"]);


		MainMenuScoreCup.color = Colors["MainMenuScoreCupIcon"];
		MainMenuScoreLabel.color = Colors["MainMenuScoreCupIcon"];

		setButtonColor(PauseMenuScoreButton, Colors["PauseMenuScoreButtonUp"], Colors["PauseMenuScoreButtonDown"]);
		setButtonColor(PauseMenuHomeButton, Colors["PauseMenuHomeButtonUp"], Colors["PauseMenuHomeButtonDown"]);
		setButtonColor(PauseMenuRestartButton, Colors["PauseMenuRestartButtonUp"], Colors["PauseMenuRestartButtonDown"]);
		setButtonColor(PauseMenuSFXButton, Colors["PauseMenuSFXButtonUp"], Colors["PauseMenuSFXButtonDown"]);
		setButtonColor(PauseMenuPlayButton, Colors["PauseMenuPlayButtonUp"], Colors["PauseMenuPlayButtonDown"]);
		setButtonColor(PauseMenuRemoveAdsButton, Colors["PauseMenuRemoveAdsButtonUp"], Colors["PauseMenuRemoveAdsButtonDown"]);

		setButtonColor(RemoveAdsPriceButton, Colors["RemoveAdsPriceButtonButtonUp"], Colors["RemoveAdsPriceButtonButtonDown"]);
		setButtonColor(RemoveAdsHomeButton, Colors["RemoveAdsHomeButtonUp"], Colors["RemoveAdsHomeButtonDown"]);
		setButtonColor(RemoveAdsAcceptButton, Colors["RemoveAdsAcceptButtonUp"], Colors["RemoveAdsAcceptButtonDown"]);

		GameScoreCupIcon.color = Colors["MainMenuScoreCupIcon"];
	}


	/// <summary>
	/// hover receives the same color as up, so hovering shows no highlight; only pressing switches
	/// to the down tint.
	/// </summary>
	private void setButtonColor(UIButton btn, Color32 up, Color32 down){
		btn.defaultColor = up;
	  	btn.hover = up;
	  	btn.pressed = down;

	}

}
