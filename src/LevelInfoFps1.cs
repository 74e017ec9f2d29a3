using UnityEngine;

/// <summary>
/// Shown before a BreakBomb or HostageRescue level: its mode, map and level. The start button
/// goes on with the load that StoreFps1 does for the other modes.
/// </summary>
public class LevelInfoFps1 : MonoBehaviour
{
	public static LevelInfoFps1 levelInfoFps1;
	public AlphaTween at;
	public UILabel info;

	private void Awake()
	{
		LevelInfoFps1.levelInfoFps1 = this;
	}

	public void ShowLevelInfo(bool b)
	{
		if (b)
		{
			int level = GameR.modeManager.curMode == GameMode.BreakBomb ? BreakBombModeManager.curSelectLevel : HostageRescueModeManager.curSelectLevel;
			this.info.text = GameR.modeManager.curMode + " Map " + GameR.mapManager.curMapIndex + " Level " + level;
			this.at.PlayForward();
		}
		else
		{
			this.at.PlayBack();
		}
	}

	public void OnClick()
	{
		this.ShowLevelInfo(false);
		StoreFps1.storeScript.ShowProgressUI();
		StoreFps1.storeScript.StartCoroutine("loadScene");
	}
}
