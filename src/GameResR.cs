/// <summary>The game's resources; the menu code only names the type.</summary>
public class GameResR
{
}
