/// <summary>
/// The play modes; ModeManagerR builds PlayerPrefs keys from their names, such as BreakBombLevel0.
/// </summary>
public enum GameMode
{
	LevelMode,
	BreakBomb,
	HostageRescue,
	CompetitiveMode,
	ZombieMode
}
