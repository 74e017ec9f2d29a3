// Stand-in for the Google Mobile Ads plug-in (an ad service: not rebuilt). No ad is fetched or
// shown: a request fills half a second later, a shown ad closes half a second later (or after
// InterstitialAd.showSeconds), and a shown rewarded video rewards. Events come from the engine
// loop, as the plug-in raises them on Unity's main thread, never inside LoadAd or Show.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdSize
	{
		public static AdSize Banner = new AdSize();
	}

	public enum AdPosition { BottomLeft }

	public class BannerView
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		public void LoadAd(AdRequest request)
		{
			Debug.Log("Ad: banner requested");
		}

		public void Show()
		{
			Debug.Log("Ad: banner shown");
		}

		public void Hide()
		{
			Debug.Log("Ad: banner hidden");
		}
	}

	public class InterstitialAd
	{
		/// <summary>How long a shown interstitial stays open before it is closed.</summary>
		public static float showSeconds = 0.5f;
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<EventArgs> OnAdClosed;
		private bool loaded;

		public InterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			Engine.After(0.5f, () =>
			{
				this.loaded = true;
				this.OnAdLoaded?.Invoke(this, EventArgs.Empty);
			});
		}

		public bool IsLoaded()
		{
			return this.loaded;
		}

		public void Show()
		{
			this.loaded = false;
			Debug.Log("Ad: interstitial shown");
			Engine.After(InterstitialAd.showSeconds, () => this.OnAdClosed?.Invoke(this, EventArgs.Empty));
		}

		/// <summary>Releases the ad: its handlers are dropped.</summary>
		public void Destroy()
		{
			this.OnAdLoaded = null;
			this.OnAdClosed = null;
		}
	}

	public class Reward : EventArgs
	{
	}

	public class RewardBasedVideoAd
	{
		public static RewardBasedVideoAd Instance = new RewardBasedVideoAd();
		public event EventHandler<Reward> OnAdRewarded;
		private bool loaded;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			Engine.After(0.5f, () => this.loaded = true);
		}

		public bool IsLoaded()
		{
			return this.loaded;
		}

		public void Show()
		{
			this.loaded = false;
			Debug.Log("Ad: rewarded video shown");
			Engine.After(0.5f, () => this.OnAdRewarded?.Invoke(this, new Reward()));
		}
	}
}
