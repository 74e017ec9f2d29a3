using System;
using UnityEngine;

/// <summary>
/// The one door to the ads: everything is handed on to AdmobAds, the only ad network in this code.
/// </summary>
public class Ads : MonoBehaviour
{
	public static Ads ads;
	public static bool LoadingAdsShowed;
	public static bool HasPlayedGame;
	public static bool bFirst = true;
	public static int showAdsCount;

	private void Awake()
	{
		Ads.ads = this;
	}

	public void showAdMobInterstitialOnly(Action action)
	{
		AdmobAds.admobAds.showAdMobInterstitialOnly(action);
	}

	public void showAllAds(Action action)
	{
		AdmobAds.admobAds.showAdMobInterstitial(action);
	}

	public void showChartboost2(Action action)
	{
		AdmobAds.admobAds.showAdMobInterstitial(action);
	}

	public void ShowRewordAds()
	{
		if (!AdmobAds.admobAds.ShowAdMobRewardVideo())
		{
			ShowMessage.msg.showMsg("No video ready yet, try again soon.");
		}
	}
}
