/*
 * Runs the settings screen. Start loads the stored sound flag into the static SND_ENABLED and the
 * disabled icon, sizes the background, wires the buttons, hides the close and restore-purchases
 * buttons, and places the two social buttons by screen height. The social buttons try an app link
 * in a coroutine and set a flag. Update then opens the web page on a later frame unless an
 * application pause callback has cleared the flag first. GameOverPanel reads and writes the same
 * stored key and static flag.
 */
using System;
using System.Collections;
using UnityEngine;

public class SettingsPanel:MonoBehaviour
{

	/// <summary>
	/// Shared with GameOverPanel; both set it together with the sndEnabled key, where 1 means on
	/// and 0 means off.
	/// </summary>
	public static bool SND_ENABLED = true;
	public static SettingsPanel Instance;


	public UIButton btn_SFX;
	public UIButton btn_Feedback;
	public UIButton btn_Credits;
	public UIButton btn_Facebook;
	public UIButton btn_Twitter;
	public UIButton btn_Close;
	public UIButton btn_RestorePurchases;
	public UISprite SFX_disabledIcon;
	
	public UISprite Background;

	
	/// <summary>
	/// Pending web fallbacks: OpenPage sets them, and Update consumes them unless
	/// OnApplicationPause clears them first.
	/// </summary>
	private bool openTwitterWeb = false;
	private bool openFBWeb = false;

	void Awake(){
		Instance = this;
	}

	// Use this for initialization
	void Start ()
	{

		int sndEnabled = DB.getInt ("sndEnabled", 1);
		
		setSFXIcon (sndEnabled == 0);
		SND_ENABLED = sndEnabled == 1;


		Background.width = UIManager.screenWidth;
		Background.height = UIManager.screenHeight;
		
		EventDelegate.Add(btn_SFX.onClick, new EventDelegate.Callback(onSFXClick));
		EventDelegate.Add(btn_Feedback.onClick, new EventDelegate.Callback(onFeedbackClick));
		EventDelegate.Add(btn_Credits.onClick, new EventDelegate.Callback(onCreditsClick));
		EventDelegate.Add(btn_Facebook.onClick, new EventDelegate.Callback(onFacebookClick));
		EventDelegate.Add(btn_Twitter.onClick, new EventDelegate.Callback(onTwitterClick));
		EventDelegate.Add(btn_Close.onClick, new EventDelegate.Callback(onClose));

		btn_Close.gameObject.SetActive (false);

		hideRestorePurchaseButton ();

	}
	
	/// <summary>
	/// Public entry point that hides the restore-purchases button and repositions the social
	/// buttons.
	/// </summary>
	public void hideRestorePurchaseButton ()
	{
		setButtonPositions ();
	}

	private void setButtonPositions ()
	{
		btn_RestorePurchases.gameObject.SetActive (false);

		// The Twitter button takes its y from the Facebook button so the pair stays level. The x
		// spread widens with the height band; for example, a height of 800 falls in the 854 band
		// and gives -60 and 60.
		if (Screen.height <= 480) {
				btn_Facebook.gameObject.transform.localPosition = new Vector2 (-35, btn_Facebook.gameObject.transform.localPosition.y);
				btn_Twitter.gameObject.transform.localPosition = new Vector2 (35, btn_Facebook.gameObject.transform.localPosition.y);
			} else if (Screen.height <= 854) {
				btn_Facebook.gameObject.transform.localPosition = new Vector2 (-60, btn_Facebook.gameObject.transform.localPosition.y);
				btn_Twitter.gameObject.transform.localPosition = new Vector2 (60, btn_Facebook.gameObject.transform.localPosition.y);
			} else if (Screen.height <= 1280) {
				btn_Facebook.gameObject.transform.localPosition = new Vector2 (-70, btn_Facebook.gameObject.transform.localPosition.y);
				btn_Twitter.gameObject.transform.localPosition = new Vector2 (70, btn_Facebook.gameObject.transform.localPosition.y);
			} else {
				btn_Facebook.gameObject.transform.localPosition = new Vector2 (-125, btn_Facebook.gameObject.transform.localPosition.y);
				btn_Twitter.gameObject.transform.localPosition = new Vector2 (125, btn_Facebook.gameObject.transform.localPosition.y);
			}
	}

	private void onClose ()
	{
		UIManager.Instance.OnButtonClick();
		UIManager.Instance.HideMenu();	
	}

	private void onSFXClick()
	{
		// Same toggle as in GameOverPanel: the icon's visibility decides the new state and the
		// stored value.
		if (SFX_disabledIcon.gameObject.activeSelf)
		{
			setSFXIcon (false);
			SND_ENABLED = true;
			DB.setInt("sndEnabled", 1);
		}else
		{
			setSFXIcon(true);
			SND_ENABLED = false;
			DB.setInt("sndEnabled", 0);
		}
		
		UIManager.Instance.OnButtonClick ();
	}
	
	private void onFeedbackClick()
	{
		UIManager.Instance.OnButtonClick();
		string email = "support@mail.example";
		// The subject and body are already percent-encoded, with spaces written as %20, because
		// the mailto string is concatenated as is.
		string subject = "1010!%20Support";
		string body = "Type%20your%20message%20here:";
		Application.OpenURL("mailto:" + email+ "?subject="+subject+"&body="+body);
	}
	
	private void onCreditsClick()
	{
		UIManager.Instance.OnButtonClick();
		UIManager.Instance.creditsPanel.show();
	}

	private void onFacebookClick()
	{
		UIManager.Instance.OnButtonClick();
		StartCoroutine (OpenPage ("FB"));
	}

	private void onTwitterClick()
	{
		UIManager.Instance.OnButtonClick();
		StartCoroutine(OpenPage ("TWITTER"));
	}
	
	IEnumerator OpenPage(string link)
	{
		// Waits one frame before trying the app link.
		yield return 0;
		if (link == "FB") {
			Application.OpenURL ("fb://page/000000000000000");
			openFBWeb = true;

		} else {
			Application.OpenURL ("twitter://user?screen_name=ExampleGame");
			openTwitterWeb = true;
		}
	}

	private void Update ()
	{
		// Each flag is reset before its page opens, so each fallback fires only once.
		if (openFBWeb) {
			openFBWeb = false;
			Application.OpenURL ("https://www.facebook.com/examplegame?fref=ts");
		}
		if (openTwitterWeb) {
			openTwitterWeb = false;
			Application.OpenURL ("https://mobile.twitter.com/ExampleGame");
		}
	}

	private void OnApplicationPause (bool pauseStatus)
	{

		// Unity calls this on both pause and resume, and either call drops any pending web
		// fallback.
		openTwitterWeb = false;
		openFBWeb = false;
	}

	/// <summary>
	/// Syncs the icon from the static flag, for example after GameOverPanel has changed it.
	/// </summary>
	public void updateSFXButton (){
		if (SND_ENABLED) {
			setSFXIcon (false);
		} else {
			setSFXIcon (true);
		}
	}

	public void setSFXIcon (bool value){
		SFX_disabledIcon.gameObject.SetActive(value);
	}
}
