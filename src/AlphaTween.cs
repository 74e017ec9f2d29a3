using System;
using UnityEngine;

/// <summary>Fades a panel in or out over a quarter of a second.</summary>
public class AlphaTween : MonoBehaviour
{
	public float alpha;
	private float to;

	public void PlayForward()
	{
		base.gameObject.SetActive(true);
		this.to = 1f;
	}

	/// <summary>Fades out, then deactivates the panel.</summary>
	public void PlayBack()
	{
		this.to = 0f;
	}

	public void PlayHide()
	{
		this.alpha = 0f;
		this.to = 0f;
		base.gameObject.SetActive(false);
	}

	private void Update()
	{
		float change = Time.deltaTime * 4f;
		this.alpha = this.to > this.alpha ? Math.Min(this.to, this.alpha + change) : Math.Max(this.to, this.alpha - change);
		if (this.alpha <= 0f)
		{
			base.gameObject.SetActive(false);
		}
	}
}
