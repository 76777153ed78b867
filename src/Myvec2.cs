/// <summary>
/// A board cell, column X and row Y.
/// </summary>
public class Myvec2
{
	public int X;
	public int Y;
}
