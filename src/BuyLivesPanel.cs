using UnityEngine;

/// <summary>
/// The remove-ads offer: the price button buys it from the store, the home button closes it.
/// </summary>
public class BuyLivesPanel : PopupRoot
{
	public static BuyLivesPanel Instance;

	public GameObject Window;
	public UIButton PriceButton;
	public UIButton HomeButton;

	void Awake ()
	{
		Instance = this;
	}

	void Start ()
	{
		EventDelegate.Add(PriceButton.onClick, new EventDelegate.Callback(onPriceClick));
		EventDelegate.Add(HomeButton.onClick, new EventDelegate.Callback(onHomeClick));
		Window.transform.localPosition = new Vector2 (0, -UIManager.screenHeight);
	}

	public void Show ()
	{
		Show (Window);
	}

	/// <summary>
	/// Only a paid answer stores the purchase and hides the remove-ads buttons.
	/// </summary>
	private void onPriceClick ()
	{
		UIManager.Instance.OnButtonClick ();
		Store.Buy ("remove_ads", (bool paid) => {
			if (paid) {
				DB.setInt ("bannersRemoved", 1);
				MainMenuPanel.Instance.SetButtons (true);
			}
		});
	}

	private void onHomeClick ()
	{
		UIManager.Instance.OnButtonClick ();
		Hide (Window);
	}
}
