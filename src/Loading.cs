/*
 * Fades the loading panel in or out; HideLoadingDeleay waits half a second, then fades it out and
 * shows the menu.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
	public static Loading loadScript;
	public AlphaTween at;

	private void Awake()
	{
		Loading.loadScript = this;
	}

	public void ShowLoading(bool b)
	{
		if (b)
		{
			this.at.PlayForward();
		}
		else
		{
			this.at.PlayBack();
		}
	}

	public void HideLoadingDeleay()
	{
		base.Invoke("HideLoading", 0.5f);
	}

	private void HideLoading()
	{
		this.ShowLoading(false);
		MenuFps1.menuScript.ShowMenu(true);
	}
}
