using UnityEngine;

/// <summary>The in-game panel of the level scenes; the menu refreshes its coin label.</summary>
public class PlayUI : MonoBehaviour
{
	public static PlayUI playUIScript;
	public UILabel coins;

	private void Awake()
	{
		PlayUI.playUIScript = this;
	}

	public void updatePlayData()
	{
		this.coins.text = string.Empty + PlayerRManager.player.coins;
	}
}
