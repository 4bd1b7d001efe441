/// <summary>
/// The board's cells by column and row, row 0 at the top: 0 is empty, n is filled by brick n.
/// </summary>
public class Grid
{
	private int[,] board;

	public Grid (int width, int height)
	{
		board = new int[width, height];
	}

	public int[,] getBoard ()
	{
		return board;
	}

	public int getGridWidth ()
	{
		return board.GetLength (0);
	}

	public int getGridHeight ()
	{
		return board.GetLength (1);
	}
}
