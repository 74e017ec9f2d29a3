/// <summary>Competitive mode's enemy count and AI level (0 to 100).</summary>
public class GangsterQModeManager
{
	public static int eCount = 4;

	public static int ai = 50;
}
