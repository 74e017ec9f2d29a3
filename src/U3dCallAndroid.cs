/*
 * Each public method forwards to the Android activity: CallActivity gets the UnityPlayer class's
 * static currentActivity and calls the Java method of the given name, with the arguments packed
 * into an object array in the order passed. A new AndroidJavaClass is made on every call.
 */
using UnityEngine;

/// <summary>Calls the same-named methods of the game's Android activity.</summary>
public class U3dCallAndroid
{
	private static void CallActivity(string method, params object[] args)
	{
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		activity.Call(method, args);
	}

	public static void ShareOther()
	{
		U3dCallAndroid.CallActivity("ShareOther");
	}

	public static void rateGame()
	{
		U3dCallAndroid.CallActivity("rateGame");
	}

	public static void OpenDownload(string id)
	{
		U3dCallAndroid.CallActivity("OpenDownload", id);
	}

	public static void showQuests(int kills)
	{
		U3dCallAndroid.CallActivity("showQuests", kills);
	}

	public static void ShowAchievementsRequested(int level)
	{
		U3dCallAndroid.CallActivity("ShowAchievementsRequested", level);
	}

	/// <summary>
	/// score and board go over in that order, so the Java method must take two ints.
	/// </summary>
	public static void ShowLeaderboardsRequested(int score, int board)
	{
		U3dCallAndroid.CallActivity("ShowLeaderboardsRequested", score, board);
	}
}
