using UnityEngine;

/// <summary>
/// The game's shared state and managers. Sensitivity and smooth speed are loaded from PlayerPrefs
/// and saved by their setters.
/// </summary>
public class GameR
{
	// Neither MENU (ShowMenu(true) would not fade the menu in) nor PROGRESS (OnGUI reads async)
	// before the menu first shows; EXIT also keeps the store's buttons quiet until then.
	public static GameState gameState = GameState.EXIT;

	public static bool gameStateChanged;

	public static AsyncOperation async;

	public static float sensitivityValue = PlayerPrefs.GetFloat("sensitivityValue", 1f);

	public static float smoothSpeed = PlayerPrefs.GetFloat("smoothSpeed", 1f);

	public static MapManagerR mapManager = new MapManagerR();

	public static ModeManagerR modeManager = new ModeManagerR();

	public static WeaponManagerR weaponManager = new WeaponManagerR();

	public static GameSoundResR gameSoundRes
	{
		get { return GameSoundResR.gameSoundRes; }
	}

	public static void SetGameState(GameState state)
	{
		GameR.gameState = state;
		GameR.gameStateChanged = true;
	}

	public static void SetSensitivityValue(float value)
	{
		GameR.sensitivityValue = value;
		PlayerPrefs.SetFloat("sensitivityValue", value);
	}

	public static void SetSmoothSpeed(float value)
	{
		GameR.smoothSpeed = value;
		PlayerPrefs.SetFloat("smoothSpeed", value);
	}
}
