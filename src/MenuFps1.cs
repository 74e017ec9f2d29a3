/*
 * Runs the main menu: the first Start hides it and shows loading, while later Starts go straight
 * to the store's weapon view. Clicks are routed by the clicked object's name, and some pass
 * through an ad whose callback continues the action.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class MenuFps1 : MonoBehaviour {
	public GameObject menuFps1;
	/// <summary>
	/// Static, so it outlives this instance, and later Starts skip the loading branch.
	/// </summary>
	public static bool bStarted  = false;
	public AlphaTween at;
	public static MenuFps1 menuScript = null;
	private void Start () {
		PlayerRManager.player.blood = 100f;
		menuScript = this;
		if (!bStarted) {
			ShowMenu(false);
			Loading.loadScript.ShowLoading(true);
		}else{
			StoreFps1.storeScript.ShowWp();
		}
		bStarted = true;
	}
			
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp(KeyCode.Escape)) {
			// Escape is ignored while an AdMob ad is flagged as showing.
			if (AdmobAds.bShowAdmobIng) {
				return;
			}
			Ads.ads.showChartboost2(ShowExitDeleay);
		}
	}
	public void ShowWpDelay(){
		menuScript.ShowMenu(false);
		StoreFps1.storeScript.ShowWp();
	}
	public void OnClick(){
		if (GameR.gameState != GameState.MENU) {
			return;
		}
		String objName = UIButton.current.gameObject.name;
		Debug.Log(objName);
		switch(objName){
			case "PlayBtn":
				// Only the first Play press shows the interstitial; after that Play opens the
				// weapon view directly.
				if (!Ads.LoadingAdsShowed) {
					Ads.ads.showAdMobInterstitialOnly(ShowWpDelay);
					Ads.LoadingAdsShowed = true;
				}else{
					ShowWpDelay();
				}
			break;
			case "ShopBtn":
				StoreFps1.storeScript.ShowShop();
				ShowMenu(false);
			break;
			case "SettingBtn":
				StoreFps1.storeScript.ShowSetting();
				ShowMenu(false);
			break;
			case "MoreBtn":
            Ads.ads.showChartboost2(ShowMore);
			break;

			case "ExitBtn":
				Ads.ads.showChartboost2(ShowExitDeleay);
			break;

			case "ShareBtn":
				U3dCallAndroid.ShareOther();
			break;
			case "RateBtn":
				U3dCallAndroid.rateGame();
			break;
			case "Game1":
				U3dCallAndroid.OpenDownload(AdsIds.game1);
			break;
			case "GetFreeCoinsBtn":
				Ads.ads.ShowRewordAds();
			break;
		}
		// Plays for every name, including unmatched ones, but not outside the MENU state.
		GameSoundResR.gameSoundRes.ButtonClick();
	}
	void ShowExitDeleay(){
		ExitFps1.exitScript.ShowExit(true);
	}
	void ShowMore(){
		ExitFps1.exitScript.ShowExit(false);
	}
	public void ShowMenu(bool b){
		if (b) {
			// The tween is replayed only when leaving another state.
			if (GameR.gameState != GameState.MENU) {
				at.PlayForward();
			}
			GameR.gameState = GameState.MENU;
		}else{
			at.PlayBack();
		}
	}
}
