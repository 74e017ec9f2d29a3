/// <summary>
/// Which menu screen is up; GameR.gameState holds it and starts at EXIT.
/// </summary>
public enum GameState
{
	MENU,
	WEAPON,
	SHOP2,
	SETTING,
	RANK,
	LEVEL,
	PROGRESS,
	EXIT
}
