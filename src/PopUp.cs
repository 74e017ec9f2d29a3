using UnityEngine;

/// <summary>The popup holding PlayBtn1, which StoreFps1 handles.</summary>
public class PopUp : MonoBehaviour
{
	public static PopUp popUpScript;
	public AlphaTween at;

	private void Awake()
	{
		PopUp.popUpScript = this;
	}

	public void ShowPopUp(bool b)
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
}
