/*
 * Hides its map panel at once, with no fade, through AlphaTween.PlayHide.
 */
using UnityEngine;

public class MapFps1 : MonoBehaviour
{
	public static MapFps1 mapScript;
	public AlphaTween at;

	private void Awake()
	{
		MapFps1.mapScript = this;
	}

	public void HideMap()
	{
		this.at.PlayHide();
	}
}
