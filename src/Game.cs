using UnityEngine;

/// <summary>
/// The game in play: the board, the bricks' colours and the score, restored from the game saved
/// when the app last went to the background.
/// </summary>
public class Game : MonoBehaviour
{
	public static Game current;
	public static bool UI_ENABLED = false;

	public Camera camera;

	// Brick n on the board is drawn in bricks[n - 1].
	private Color32[] bricks = {
		new Color32 (152, 220, 85, 255),
		new Color32 (255, 198, 62, 255),
		new Color32 (126, 142, 213, 255),
		new Color32 (237, 149, 74, 255),
		new Color32 (52, 198, 158, 255),
		new Color32 (222, 110, 95, 255),
		new Color32 (92, 190, 228, 255),
		new Color32 (230, 106, 130, 255),
		new Color32 (181, 133, 214, 255)
	};

	private Grid grid = new Grid (10, 10);
	private int score = 0;

	void Awake ()
	{
		current = this;

		// A saved game is "score;cells", the cells row by row from the top, one digit each.
		string[] saved = PlayerPrefs.GetString ("savedGame", string.Empty).Split (';');
		if (saved.Length == 2) {
			score = int.Parse (saved [0]);
			for (int i = 0; i < saved [1].Length; i++) {
				grid.getBoard () [i % grid.getGridWidth (), i / grid.getGridWidth ()] = saved [1] [i] - '0';
			}
		}
	}

	void OnApplicationPause (bool pauseStatus)
	{
		if (pauseStatus && NotificationManager.Instance.isPlaying) {
			string cells = string.Empty;
			for (int y = 0; y < grid.getGridHeight (); y++) {
				for (int x = 0; x < grid.getGridWidth (); x++) {
					cells += grid.getBoard () [x, y];
				}
			}
			PlayerPrefs.SetString ("savedGame", score + ";" + cells);
			PlayerPrefs.Save ();
		}
	}

	public int getLastScore ()
	{
		return score;
	}

	public Grid getGrid ()
	{
		return grid;
	}

	public Color32[] getBricks ()
	{
		return bricks;
	}

	/// <summary>
	/// A score that beats the stored best becomes the new best, on the top bar and the menu.
	/// </summary>
	public void end ()
	{
		if (score > DB.getInt ("bestScore", 0)) {
			DB.setInt ("bestScore", score);
			TopPanel.Instance.SetScore (score);
			UIManager.Instance.lblMaxScore.text = score + string.Empty;
		}
	}

	public void postHighScore ()
	{
		Social.ReportScore (DB.getInt ("bestScore", 0), "bestScore");
	}

	public void clearSavedGame ()
	{
		PlayerPrefs.DeleteKey ("savedGame");
		PlayerPrefs.Save ();
	}

	public void clearBoard ()
	{
		for (int y = 0; y < grid.getGridHeight (); y++) {
			for (int x = 0; x < grid.getGridWidth (); x++) {
				grid.getBoard () [x, y] = 0;
			}
		}
	}

	public void restart ()
	{
		clearBoard ();
		score = 0;
		NotificationManager.setPlaying (true);
	}
}
