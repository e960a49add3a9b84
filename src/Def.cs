/// <summary>
/// Holds a score and a mouse-position string as static fields shared program-wide.
/// </summary>
public class Def
{
	public static int Score;
	public static string Mousepos;

	public Def()
	{
	}
}
