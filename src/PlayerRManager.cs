using UnityEngine;

/// <summary>
/// The player's lasting values, loaded from PlayerPrefs, where the level scenes also save kills
/// and wins.
/// </summary>
public class PlayerRManager
{
	public static PlayerRManager player = new PlayerRManager();

	public float blood = 100f;

	public int coins = PlayerPrefs.GetInt("coins", 1000);

	public int defense = PlayerPrefs.GetInt("defense", 0);

	public int allKillCount = PlayerPrefs.GetInt("allKillCount", 0);

	public int CWin;

	public void setCoins(int coins)
	{
		this.coins = coins;
		PlayerPrefs.SetInt("coins", coins);
	}

	public void setDefense(int defense)
	{
		this.defense = defense;
		PlayerPrefs.SetInt("defense", defense);
	}

	/// <summary>Loads the wins saved for map into CWin.</summary>
	public void getCTJ(int map)
	{
		this.CWin = PlayerPrefs.GetInt("CWin" + map, 0);
	}
}
