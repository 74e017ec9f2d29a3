using UnityEngine;

/// <summary>The exit dialog: quit, cancel and links to the other games.</summary>
public class ExitFps1 : MonoBehaviour
{
	public static ExitFps1 exitScript;
	public AlphaTween at;
	public GameObject quitBtn;

	private void Awake()
	{
		ExitFps1.exitScript = this;
	}

	/// <summary>With bQuit false (More) the dialog shows without its quit button.</summary>
	public void ShowExit(bool bQuit)
	{
		GameR.gameState = GameState.EXIT;
		this.quitBtn.SetActive(bQuit);
		this.at.PlayForward();
	}

	public void OnClick()
	{
		switch (UIButton.current.gameObject.name)
		{
			case "Quit":
				Application.Quit();
			break;
			case "Cancel":
				this.at.PlayBack();
				MenuFps1.menuScript.ShowMenu(true);
			break;
			case "Game1":
				U3dCallAndroid.OpenDownload(AdsIds.game1);
			break;
			case "Game2":
				U3dCallAndroid.OpenDownload(AdsIds.game2);
			break;
			case "Game3":
				U3dCallAndroid.OpenDownload(AdsIds.game3);
			break;
			case "Game4":
				U3dCallAndroid.OpenDownload(AdsIds.game4);
			break;
		}
		GameSoundResR.gameSoundRes.ButtonClick();
	}
}
