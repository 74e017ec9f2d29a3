using System.Collections;
using UnityEngine;

public class ShowMessage : MonoBehaviour
{
	public static ShowMessage msg;
	public AlphaTween at;
	public UILabel text;

	private void Awake()
	{
		ShowMessage.msg = this;
	}

	/// <summary>Shows the text for two seconds; a new message restarts the time.</summary>
	public void showMsg(string message)
	{
		this.text.text = message;
		this.at.PlayForward();
		base.StopCoroutine("HideMsg");
		base.StartCoroutine("HideMsg");
	}

	private IEnumerator HideMsg()
	{
		yield return new WaitForSeconds(2f);
		this.at.PlayBack();
	}
}
