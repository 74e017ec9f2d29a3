/*
 * Checks the edge rules under the job tests, on the same fresh start with 1000 coins: partial and
 * refused purchases, interstitial slots and their callbacks, level slot colours, stars and pages,
 * saved sensitivity, buying a locked map, and coins from a rewarded ad reaching PlayUI.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on, related cases grouped.</summary>
public class RuleTests : SceneTest
{
	[Fact]
	public void ShopBuyPaysForAllSomeOrNoneOfTheDefense()
	{
		this.Run("SettingBtn");
		// An empty input and the non-numeric "ten" both buy nothing and show no message.
		this.Run("type Input");
		this.Run("Upgrade");
		this.Run("type Input ten");
		this.Run("Upgrade");
		Assert.Equal(0, PlayerRManager.player.defense);
		Assert.False(Seen("Message/Text"));
		this.Run("type Input 300");
		this.Run("Upgrade");
		this.Run("type Input 5000");
		// 300 defense costs 300, leaving 700. A request for 5000 buys only the 700 the coins
		// cover, for 1000 defense and 0 coins.
		Assert.Contains("label Setting/Defense = Defense:1000", this.Run("Upgrade"));
		Assert.Equal(0, PlayerRManager.player.coins);
		this.Run("type Input 1");
		Assert.Contains("label Message/Text = Not enough coins!", this.Run("Upgrade"));
		Assert.Equal(1000, PlayerRManager.player.defense);
	}

	[Fact]
	public void ClipsOfAWeaponNotOwnedAreRefused()
	{
		this.Run("PlayBtn");
		this.Run("WeaponW2");
		Assert.False(Seen("Weapon/BuyClipBtn"));
		// The button's OnClick is called directly because the button is hidden for a weapon not
		// yet owned. Coins stay at 1000.
		StoreFps1.storeScript.buyClipBtn.GetComponent<UIButton>().OnClick();
		Assert.Contains("label Message/Text = " + GameStringR.cantBuyBullet, this.Run("wait 0"));
		Assert.Equal(1000, PlayerRManager.player.coins);
	}

	[Fact]
	public void InterstitialSlotsShowInOrderOrRunTheLatestActionAtOnce()
	{
		int runs = 0;
		Action action = () => runs++;
		Assert.True(AdmobAds.admobAds.showAdMobInterstitial(action));
		Assert.False(AdmobAds.admobAds.showAdMobInterstitialOnly(action));
		// The refused call ran the action at once. Runs reaching 2 at the end matches the two
		// false returns, while three true calls led to three logged showings.
		Assert.Equal(1, runs);
		Scene.Wait(1f);
		Assert.Equal(1, runs);
		Assert.True(AdmobAds.admobAds.showAdMobInterstitial(action));
		Assert.True(AdmobAds.admobAds.showAdMobInterstitial(action));
		Assert.False(AdmobAds.admobAds.showAdMobInterstitial(action));
		Scene.Wait(3f);
		Assert.Equal(3, this.Count("interstitial shown"));
		Assert.Equal(2, runs);
	}

	[Fact]
	public void ShownInterstitialRunsItsActionOnceOnTimeoutOrClose()
	{
		int runs = 0;
		// With a 3 second show, the action has not run at 1.5 seconds but has by 2.5 seconds, and
		// only once. With 0.5 seconds, it runs by 0.6 seconds and never again.
		InterstitialAd.showSeconds = 3f;
		AdmobAds.admobAds.showAdMobInterstitial(() => runs++);
		Scene.Wait(1.5f);
		Assert.Equal(0, runs);
		Assert.True(AdmobAds.bShowAdmobIng);
		Scene.Wait(1f);
		Assert.Equal(1, runs);
		Scene.Wait(2f);
		Assert.Equal(1, runs);
		InterstitialAd.showSeconds = 0.5f;
		AdmobAds.admobAds.showAdMobInterstitial(() => runs++);
		Scene.Wait(0.6f);
		Assert.Equal(2, runs);
		Scene.Wait(3f);
		Assert.Equal(2, runs);
	}

	[Fact]
	public void LevelSlotsShowUnlockedLockedSelectedStarsAndPages()
	{
		// The level value 18 opens the first page's slots in green, and Level2 shows its 2 stars.
		// On the next page, which starts at 17, level 17 is green, 18 yellow and 19 white.
		PlayerPrefs.SetInt("LevelModeLevel3", 18);
		PlayerPrefs.SetInt("LevelModeStars3_2", 2);
		this.Restart();
		this.Run("ShopBtn");
		this.Run("LevelBtn");
		this.Run("02BreakBombBtn");
		Assert.Equal(Color.green, Scene.Find<UISprite>("Level2/Background").color);
		Assert.True(Seen("Level2/Stars2") && !Seen("Level2/Stars3") && !Seen("Level1/Stars1"));
		string[] next = this.Run("NextBtn");
		Assert.Contains("label Level/Levels/Level1/Num1 = 17", next);
		Assert.Equal(Color.green, Scene.Find<UISprite>("Level1/Background").color);
		Assert.Equal(Color.yellow, Scene.Find<UISprite>("Level2/Background").color);
		Assert.Equal(Color.white, Scene.Find<UISprite>("Level3/Background").color);
		this.Run("PreBtn");
		// Two PreBtn presses return to the page that starts at level 1.
		Assert.Contains("label Level/Levels/Level1/Num1 = 1", this.Run("PreBtn"));
	}

	[Fact]
	public void SensitivityIsSavedWhenALevelStartsAndShownBackAfterARestart()
	{
		this.Run("SettingBtn");
		this.Run("slide Sensitivity 0.9");
		this.Run("LevelBtn");
		this.Run("02BreakBombBtn");
		this.Run("Level1");
		// The 0.9 slider position is saved as 2 when the level starts, and after a Restart the
		// slider reads 0.90 again.
		Assert.Equal(2f, PlayerPrefs.GetFloat("sensitivityValue"), 3);
		this.Restart();
		this.Run("ShopBtn");
		Assert.Contains("slider Setting/Sensitivity = 0.90", this.Run("SettingBtn"));
	}

	[Fact]
	public void LockedMapIsBoughtWithCoinsOrRefused()
	{
		GameR.mapManager.GetMapByIndex(2).setActive(false);
		this.Run("ShopBtn");
		Assert.Contains("label Level/mission03/lock COIN/Result = 20000", this.Run("LevelBtn"));
		// A map costing 20000 is refused at 1000 coins, and the current map stays at 4. With
		// 25000, buying it leaves 5000, selects it and removes the lock.
		Assert.Contains("label Message/Text = Not enough coins!", this.Run("mission03"));
		Assert.Equal(4, GameR.mapManager.curMapIndex);
		PlayerRManager.player.setCoins(25000);
		string[] bought = this.Run("mission03");
		Assert.Contains("label Level/Coins = 5000", bought);
		Assert.True(Seen("mission03/Selected") && !Seen("mission03/lock COIN"));
	}

	[Fact]
	public void BombLevelShowsItsInfoAndStartsFromThere()
	{
		this.Run("ShopBtn");
		this.Run("LevelBtn");
		this.Run("03RescueHostageBtn");
		Assert.Contains("label LevelInfo/Info = BreakBomb Map 4 Level 1", this.Run("Level1"));
		Assert.Contains("sprite Progress/Map = map4 " + Color.white, this.Run("StartBtn"));
		Scene.Wait(3f);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void PopUpPlayStartsTheMatchAndRewardsThenReachPlayUI()
	{
		this.Run("PlayBtn");
		// PlayBtn on the weapon screen opens the Competitive level screen with 4 enemies.
		Assert.Contains("label Level/Competitive/ECount = 4", this.Run("PlayBtn"));
		this.Run("PlayBtn1");
		Scene.Wait(3f);
		Assert.Equal(4, Application.loadedLevel);
		PlayUI playUI = new GameObject("PlayUI").AddComponent<PlayUI>();
		playUI.coins = new GameObject("Coins").AddComponent<UILabel>();
		Scene.Wait(0.1f);
		Ads.ads.ShowRewordAds();
		Scene.Wait(1f);
		// The rewarded ad adds 5000 to the 1000 coins, and the new PlayUI coin label shows 6000.
		Assert.Equal("6000", playUI.coins.text);
	}
}
