using UnityEngine;

public class TopPanel : MonoBehaviour {

	/// <summary>
	/// The Instance - This is the main bar at the top of the screen.
	/// </summary>
	public static TopPanel Instance;

	/// <summary>
	/// The Container.
	/// </summary>
	public GameObject Container;

	/// <summary>
	/// The Lives Container.
	/// </summary>
	public GameObject LifeContainer;

	/// <summary>
	/// The Score Container.
	/// </summary>
	public GameObject ScoreContainer;

	/// <summary>
	/// The Score Indicator.
	/// </summary>
	public UISprite ScoreIcon;

	/// <summary>
	/// The Life Indicator.
	/// </summary>
	public UISprite LifeIcon;


	/// <summary>
	/// The Life Count.
	/// </summary>
	public UILabel LifeCountLabel;

	/// <summary>
	/// The Life Timer.
	/// </summary>
	public UILabel LifeTimerLabel;


	/// <summary>
	/// The Current Score.
	/// </summary>
	public UILabel ScoreLabel;
	
	void Awake () 
	{
		Instance = this;
	}
	
	void Start () 
	{
		// Centres the bar in the space above a square board half the screen width tall; for
		// example, height 1136 and width 640 give (1136 - 320) / 2 = 408.
		float verticalPos = (UIManager.screenHeight - UIManager.screenWidth/2) / 2;
		Container.transform.localPosition = new Vector2(0, verticalPos);

		// Shows the stored best score, 0 when none has been saved yet.
		ScoreLabel.text = PlayerPrefs.GetInt("bestScore", 0) + string.Empty;  // update current score
		// Starts at "full" until the life system reports a countdown through SetLifeTimerLabel.
		LifeTimerLabel.text = "full";
	}
	
	public void SetScore(int value)
	{
		ScoreLabel.text = value + string.Empty;
	}

	public void SetLifeTimerLabel(string val){
		LifeTimerLabel.text = val;
	}

	public void SetLifeCountLabel(string val){
		LifeCountLabel.text = val;
	}

}
