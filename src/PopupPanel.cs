/*
 * Shows a themed message popup with an optional link button, sliding the label panel in and out
 * through PopupRoot. Show stores the link, and a non-empty link reveals both the link button and
 * the close button. Pressing the link button opens the link. With no link, tapping the full-screen
 * background closes the popup.
 */
using UnityEngine;

public class PopupPanel:PopupRoot
{
	public static PopupPanel Instance;
	
	public UIButton BackGround;
	public UIButton Button;
	public UISprite LabelBackGround;
	
	public UILabel MessageLabel;
	public UIButton CloseButton;

	private string buttonLink;
	
	void Awake(){
		Instance = this;
	}
	
	// Use this for initialization
	void Start ()
	{
		EventDelegate.Add(BackGround.onClick, new EventDelegate.Callback(onClick));
		EventDelegate.Add(Button.onClick, new EventDelegate.Callback(onButtonClick));
		EventDelegate.Add(CloseButton.onClick, new EventDelegate.Callback(onCancelClick));
		
		UISprite bg = BackGround.tweenTarget.GetComponent<UISprite>();
		bg.width = UIManager.screenWidth;
		bg.height = UIManager.screenHeight;
		
		BackGround.GetComponent<BoxCollider>().size = new Vector3(bg.width, bg.height, 1);
		// Placed one screen height below centre, the same y that Hide tweens back to.
		LabelBackGround.transform.localPosition = new Vector2(0, -UIManager.screenHeight);
	}
	
	private void onCancelClick ()
	{
		Hide(LabelBackGround.gameObject);
	}
	
	private void onButtonClick()
	{
		// The link defaults to empty, so a message-only popup opens nothing.
		if (buttonLink != string.Empty) {
			Application.OpenURL(buttonLink);
		}
	}
	
	private void onClick ()
	{
		// Background taps dismiss the popup only while the link button is hidden, so a link popup
		// must be closed with the close button.
		if(!Button.gameObject.activeSelf)
		{
			Hide(LabelBackGround.gameObject);
		}
	}
	
	public void Show(string lbl, string link = "")
	{
		buttonLink = link;

		// All four colour states get the popup colour, so the background keeps its tint when
		// tapped.
		BackGround.defaultColor = ThemeManager.Instance.getPopupBgColor ();
		BackGround.hover = ThemeManager.Instance.getPopupBgColor ();
		BackGround.pressed = ThemeManager.Instance.getPopupBgColor ();
		BackGround.disabledColor = ThemeManager.Instance.getPopupBgColor ();

		MessageLabel.text = lbl;
		MessageLabel.UpdateNGUIText ();

		if (link != string.Empty) {
			Button.gameObject.SetActive (true);
			CloseButton.gameObject.SetActive (true);
		} else {
			Button.gameObject.SetActive (false);
			CloseButton.gameObject.SetActive (false);
		}
		Show(LabelBackGround.gameObject);
	}
}
