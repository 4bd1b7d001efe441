using UnityEngine;

/// <summary>
/// The credits: show() slides them in, a tap on them slides them out.
/// </summary>
public class CreditsPanel : PopupRoot
{
	public UIButton Credits;

	void Start ()
	{
		EventDelegate.Add(Credits.onClick, new EventDelegate.Callback(onClick));
		Credits.transform.localPosition = new Vector2 (0, -UIManager.screenHeight);
	}

	public void show ()
	{
		Show (Credits.gameObject);
	}

	private void onClick ()
	{
		UIManager.Instance.OnButtonClick ();
		Hide (Credits.gameObject);
	}
}
