/*
 * Drives AdMob ads from one scene object: on Start it requests a bottom-left banner, one
 * interstitial and a rewarded video, and it publishes itself in a static field for other code. A
 * granted reward adds 5000 coins and refreshes either the store screen (scene 0) or the play UI.
 * Showing an interstitial tries three slots in a fixed order and reloads another slot after each
 * show. The caller's callback runs right away if no ad shows, or else once, on whichever comes
 * first: the ad closing or a two-second timeout. The static bShowAdmobIng flag makes sure that
 * callback runs only once.
 */
using System;
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class AdmobAds : MonoBehaviour
{
    public const string BANNERID = AdsIds.admobBannerId;
    public const string INTERSID = AdsIds.admobFullId;
    public GoogleMobileAds.Api.RewardBasedVideoAd rewardBasedVideo;
    public static BannerView _bannerView;
    /// <summary>
    /// Three interstitial slots. Whichever one is shown, another is reloaded, so one slot can load
    /// while another is on screen.
    /// </summary>
    private static InterstitialAd interstitial;
    private static InterstitialAd interstitial2;
    private static InterstitialAd interstitial0;
    /// <summary>
    /// True from a successful show until the callback has run. The close handler and the timeout
    /// each clear it before they invoke the callback, so only the first of them does anything.
    /// </summary>
    public static bool bShowAdmobIng;
    /// <summary>
    /// The single pending callback. Each show call replaces it.
    /// </summary>
    private Action OnEventTrg;
    public static AdmobAds admobAds = null;
    /// <summary>
    /// Start sets the static instance first so that other scripts can reach this component. Then it
    /// starts the banner, interstitial and video loads.
    /// </summary>
    void Start()
    {
        admobAds = this;
        showBanner();
        loadAdMobInterstitial();
        loadAdMobRewardVideo();
    }
    // Update is called once per frame
    void Update()
    {
        
    }
    public void loadAdMobRewardVideo()
    {
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        AdRequest request = new AdRequest.Builder().Build();
        // Load the rewarded video ad with the request.
        rewardBasedVideo.LoadAd(request, AdsIds.admobRewardId);
    }
    /// <summary>
    /// Raised by the plugin when the user earns the reward. It credits coins, updates whichever UI
    /// belongs to the current scene, and then requests the next video.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, EventArgs args)
    {
        PlayerRManager.player.setCoins(PlayerRManager.player.coins + 5000);
        // Scene index 0 shows the store, so the store view is refreshed. Every other scene
        // refreshes the in-game UI instead.
        if (Application.loadedLevel == 0)
        {
            ShowMessage.msg.showMsg("Get 5000 Coins!");
            StoreFps1.storeScript.updateStoreFps1();
        }
        else
        {
            ShowMessage.msg.showMsg("Get 5000 Coins!");
            PlayUI.playUIScript.updatePlayData();
        }
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, AdsIds.admobRewardId);
    }
    
    /// <summary>
    /// Returns true only if a video was already loaded and is now shown. Otherwise it starts a new
    /// load and returns false, so the caller can try again later.
    /// </summary>
    public bool ShowAdMobRewardVideo()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            Debug.Log("ShowAdMobRewardVideoShowAdMobRewardVideoShowAdMobRewardVideo");
            rewardBasedVideo.Show();
            return true;
        }
        else
        {
            AdRequest request = new AdRequest.Builder().Build();
            // Load the rewarded video ad with the request.
            rewardBasedVideo.LoadAd(request, AdsIds.admobRewardId);
        }
        return false;
    }
    //banner
    public void showBanner()
    {

        // Any exception while creating or loading the banner is caught and ignored, so Start still
        // goes on to the interstitial and video loads.
        try
        {
            _bannerView = new BannerView(BANNERID, AdSize.Banner, AdPosition.BottomLeft);


            AdRequest request = new AdRequest.Builder().Build();
            // Load the banner with the request.
            _bannerView.LoadAd(request);
        }
        catch (Exception e)
        {
        }

    }
    public void displayAdmobBanner()
    {
        _bannerView.Show();
    }
    public void hideAdmobBanner()
    {
        _bannerView.Hide();
    }
    public void loadAdmob()
    {
        if (!CheckInterstitialLoaded())
        {
            loadAdMobInterstitial();
        }
    }
    /// <summary>
    /// Reports whether any of the three slots holds a loaded ad. It checks the primary slot first,
    /// and skips the other two while they are null.
    /// </summary>
    public bool CheckInterstitialLoaded()
    {
        if (interstitial.IsLoaded())
        {
            return true;
        }
        if (interstitial2 != null)
        {

            if (interstitial2.IsLoaded())
            {
                return true;
            }
        }
        if (interstitial0 != null)
        {

            if (interstitial0.IsLoaded())
            {
                return true;
            }
        }



        return false;
    }
    /// <summary>
    /// Shows the first loaded slot, in the order primary, then 2, then 0, and returns whether an ad
    /// was shown.
    /// </summary>
    public bool showAdMobInterstitial(System.Action action)
    {
        bShowAdmobIng = false;
        if (interstitial.IsLoaded())
        {

            interstitial.Show();
            // Showing the primary reloads slot 2, while showing slot 2 or 0 reloads the primary.
            // That keeps a backup loading while an ad is on screen.
            loadAdMobInterstitial2();
            bShowAdmobIng = true;
        }
        else if ((interstitial2 != null) && (interstitial2.IsLoaded()))
        {

            interstitial2.Show();
            loadAdMobInterstitial();

            bShowAdmobIng = true;
        }
        else if ((interstitial0 != null) && (interstitial0.IsLoaded()))
        {

            interstitial0.Show();
            loadAdMobInterstitial();
            bShowAdmobIng = true;
        }
        else
        {

            // Nothing was ready, so slot 0 starts loading for a later call.
            loadAdMobInterstitial0();
            bShowAdmobIng = false;
        }

        // The callback is stored before the branch below so that both the timeout and the close
        // handler can reach it.
        InitEvent(action);

        if (bShowAdmobIng)
        {
            StopCoroutine("CheckTimeOut");
            StartCoroutine("CheckTimeOut");
        }
        else
        {
            // No ad was shown, so the caller continues at once. For example, when all slots are
            // empty the callback runs before this method returns false.
            if (OnEventTrg != null)
            {
                OnEventTrg();
            }
        }



        return bShowAdmobIng;
    }
   
    /// <summary>
    /// Follows the same steps as showAdMobInterstitial, including the timeout and the callback.
    /// </summary>
    public bool showAdMobInterstitialOnly(System.Action action)
    {
        bShowAdmobIng = false;
        if (interstitial.IsLoaded())
        {

            interstitial.Show();
            loadAdMobInterstitial2();
            bShowAdmobIng = true;
        }
        else if ((interstitial2 != null) && (interstitial2.IsLoaded()))
        {

            interstitial2.Show();
            loadAdMobInterstitial();

            bShowAdmobIng = true;
        }
        else if ((interstitial0 != null) && (interstitial0.IsLoaded()))
        {

            interstitial0.Show();
            loadAdMobInterstitial();
            bShowAdmobIng = true;
        }
        else
        {

            loadAdMobInterstitial0();
            bShowAdmobIng = false;
        }

        InitEvent(action);

        if (bShowAdmobIng)
        {
            StopCoroutine("CheckTimeOut");
            StartCoroutine("CheckTimeOut");
        }
        else
        {
            if (OnEventTrg != null)
            {
                OnEventTrg();
            }
        }



        return bShowAdmobIng;
    }
    /// <summary>
    /// Only the primary slot has this handler attached. On the first load while Ads.bFirst is true,
    /// it clears the flag, counts a shown ad and hides the loading screen. Later loads do nothing.
    /// </summary>
    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        if (Ads.bFirst)
        {
            Ads.bFirst = false;
            Ads.showAdsCount++;
            Loading.loadScript.HideLoadingDeleay();
        }
    }
    
    public void loadAdMobInterstitial()
    {

        // Initialize an InterstitialAd.
        interstitial?.Destroy();
        // The old ad in this slot is destroyed before it is replaced.
        interstitial = new InterstitialAd(INTERSID);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        interstitial.LoadAd(request);
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        interstitial.OnAdClosed += HandleOnAdClosed;


    }
    public void loadAdMobInterstitial2()
    {


        // Initialize an InterstitialAd.
        interstitial2?.Destroy();
        interstitial2 = new InterstitialAd(INTERSID);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        interstitial2.LoadAd(request);
        // Slots 2 and 0 attach only the close handler, not the loaded handler.
        interstitial2.OnAdClosed += HandleOnAdClosed;



    }
    public void loadAdMobInterstitial0()
    {


        // Initialize an InterstitialAd.
        interstitial0?.Destroy();
        interstitial0 = new InterstitialAd(INTERSID);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        interstitial0.LoadAd(request);
        interstitial0.OnAdClosed += HandleOnAdClosed;



    }
    public void InitEvent(System.Action action)
    {
        OnEventTrg = action;

    }
    /// <summary>
    /// Polls every 0.2 s while an ad is showing. Example: a show at t=10.0 is checked at 10.2, 10.4
    /// and so on, and the first check at or after 12.0 fires the callback if the ad has not closed
    /// yet. Then the loop ends.
    /// </summary>
    IEnumerator CheckTimeOut()
    {
        var startTime = Time.time;




        while (bShowAdmobIng)
        {


            if (Time.time - startTime >= 2.0f)
            {
                if (bShowAdmobIng)
                {

                    if (OnEventTrg != null)
                    {

                        bShowAdmobIng = false;
                        OnEventTrg();
                        Debug.Log("CheckTimeOut OnEventTrg");

                    }
                }
                // The loop ends once the time is up even when the flag was already cleared, so the
                // callback can never fire twice.
                break;
            }
            yield return new WaitForSeconds(0.2f);

        }
    }
    /// <summary>
    /// Runs the pending callback when any slot's ad closes, but only if the timeout has not already
    /// used it.
    /// </summary>
    public void HandleOnAdClosed(object sender, EventArgs args)
    {

        if (bShowAdmobIng)
        {

            if (OnEventTrg != null)
            {

                bShowAdmobIng = false;
                OnEventTrg();
                Debug.Log("HandleOnAdClosed +OnEventTrg");
            }
        }
    }
}
