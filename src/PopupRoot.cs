/*
 * Base class for sliding popups. Show activates Container, sets Game.UI_ENABLED and tweens the
 * given object up. Hide and GotoMainMenu tween it down to one screen height below, then clear the
 * flag and deactivate Container, and GotoMainMenu also shows the main UI.
 */
using UnityEngine;

public class PopupRoot:MonoBehaviour
{
	public GameObject Container;
	
	public void Show(GameObject obj, bool isGamePaused = false)
	{
		int toY = 0;

		if (isGamePaused) {
			// Paused popups stop a quarter screen higher; for example, a screen height of 1136
			// gives y 284.
			toY = UIManager.screenHeight/4;
		}

		// Container is activated before the tween so the object is visible while it moves.
		Container.gameObject.SetActive(true);
		Game.UI_ENABLED = true;
		LeanTween.moveLocalY(obj,toY,0.4f).setEase(LeanTweenType.easeOutBack);
	}
	
	public void Hide(GameObject obj)
	{
		LeanTween.moveLocalY(obj,-UIManager.screenHeight,0.4f).setEase(LeanTweenType.easeInBack).setOnComplete(() => {
			Game.UI_ENABLED = false;
			OnButtonsAnimFinished();
		});
	}
	
	public void GotoMainMenu (GameObject obj)
	{
		LeanTween.moveLocalY(obj,-UIManager.screenHeight,0.4f).setEase(LeanTweenType.easeInBack).setOnComplete(() => {
			Game.UI_ENABLED = false;
			Container.gameObject.SetActive(false);
			
			UIManager.Instance.ShowMainUI ();
		});
	}
	
	private void OnButtonsAnimFinished()
	{
		Container.gameObject.SetActive(false);
	}
}
