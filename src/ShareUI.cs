using UnityEngine;

/// <summary>
/// Hands the share sheet the score and a picture of the board, a pixel a cell.
/// </summary>
public class ShareUI
{
	private static Color32 emptyColor = new Color32 (225, 225, 225, 255);

	private int score;
	private Texture2D picture;

	public static ShareUI generate ()
	{
		return new ShareUI ();
	}

	public void setScore (int value)
	{
		score = value;
	}

	/// <summary>
	/// Each cell takes its brick's colour; row 0 of the board is the top of the picture.
	/// </summary>
	public void setBoard (int[,] board, int width, int height, Color32[] bricks)
	{
		picture = new Texture2D (width, height);
		for (int y = 0; y < height; y++) {
			for (int x = 0; x < width; x++) {
				picture.SetPixel (x, height - 1 - y, board [x, y] == 0 ? emptyColor : bricks [board [x, y] - 1]);
			}
		}
	}

	public void share ()
	{
		ShareSheet.Share ("I scored " + score + " points. Can you beat it?", picture);
	}
}
