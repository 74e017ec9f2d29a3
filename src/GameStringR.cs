/// <summary>
/// A shared message string, kept in a static field that callers may read or reassign.
/// </summary>
public class GameStringR
{
	public static string cantBuyBullet = "Buy this weapon first!";
}
