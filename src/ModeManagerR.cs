using System;
using UnityEngine;

/// <summary>
/// The current mode, and for each mode and map (0-based) the highest unlocked level and each
/// level's stars, read from PlayerPrefs, where the level scenes save them.
/// </summary>
public class ModeManagerR
{
	// No mode button sets CompetitiveMode, so it is the mode the level screen first shows, with its
	// enemy count and AI settings.
	public GameMode curMode = GameMode.CompetitiveMode;

	public void setCurMode(GameMode mode)
	{
		this.curMode = mode;
	}

	private int getModeLevel(GameMode mode, int mapIndex)
	{
		return Math.Max(1, PlayerPrefs.GetInt(mode + "Level" + mapIndex, 1));
	}

	public int getLevelModeLevel(int mapIndex)
	{
		return this.getModeLevel(GameMode.LevelMode, mapIndex);
	}

	public int getBombBreakModeLevel(int mapIndex)
	{
		return this.getModeLevel(GameMode.BreakBomb, mapIndex);
	}

	public int getHostageRescueModeLevel(int mapIndex)
	{
		return this.getModeLevel(GameMode.HostageRescue, mapIndex);
	}

	public int getZombieModeLevel(int mapIndex)
	{
		return this.getModeLevel(GameMode.ZombieMode, mapIndex);
	}

	public int getStars(GameMode mode, int mapIndex, int level)
	{
		return Math.Min(3, Math.Max(0, PlayerPrefs.GetInt(mode + "Stars" + mapIndex + "_" + level, 0)));
	}
}
