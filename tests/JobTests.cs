/*
 * Drives the program through its menu, store, weapon, setting, rank, level and map screens,
 * asserting on screen labels, GameR.gameState, visible objects and the console log. Each test
 * begins from cleared PlayerPrefs and a fresh start, so the player has 1000 coins, as the coin
 * assertions show. Run issues a command, waits one second and returns the screen's lines. Count
 * tells how many times a log line appeared, which is how interstitials are counted.
 */
using System.Collections;
using UnityEngine;
using Xunit;

/// <summary>One test a job of shared/jobs.md, in its order.</summary>
public class JobTests : SceneTest
{
	[Fact]
	public void StartUpShowsLoadingThenFadesInTheMenu()
	{
		// A 0.2 second start stops while the loading label is still up; the next 3 seconds reach
		// the menu and its fade-in.
		this.Restart(0.2f);
		Assert.Contains("label Loading/Text = Loading...", this.Screen());
		Assert.False(Seen("Menu/PlayBtn"));
		Scene.Wait(3f);
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.False(Seen("Loading/Text"));
		Assert.True(Seen("Menu/PlayBtn"));
		Assert.Contains("Ad: banner requested", this.Log);
	}

	[Fact]
	public void FirstPlayShowsAnInterstitialLaterPlaysOpenWeaponsAtOnce()
	{
		// Only the first PlayBtn from the menu shows an interstitial on its way to the Weapon tab.
		Assert.Contains("label Store/Title = Weapon", this.Run("PlayBtn"));
		Assert.Equal(1, this.Count("interstitial shown"));
		this.Run("ExitBtn");
		// Command is called without Run's one-second wait, so the WEAPON state must be set at
		// once, and the count staying at 1 shows no second interstitial.
		Assert.Null(Scene.Command("PlayBtn"));
		Assert.Equal(GameState.WEAPON, GameR.gameState);
		Assert.Equal(1, this.Count("interstitial shown"));
	}

	[Fact]
	public void MenuShopAndSettingOpenTheirTabs()
	{
		Assert.Contains("button Shop/WatchVideoCoinsBtn", this.Run("ShopBtn"));
		this.Run("ExitBtn");
		Assert.Contains("label Store/Title = Setting", this.Run("SettingBtn"));
		Assert.Equal(GameState.SETTING, GameR.gameState);
	}

	[Fact]
	public void ExitDialogQuitsCancelsAndBackWaitsForTheAd()
	{
		Assert.Contains("button Exit/Quit", this.Run("ExitBtn"));
		Assert.Equal(1, this.Count("interstitial shown"));
		this.Run("Cancel");
		Assert.Equal(GameState.MENU, GameR.gameState);
		string[] more = this.Run("MoreBtn");
		Assert.DoesNotContain("button Exit/Quit", more);
		this.Run("Exit/Game4");
		Assert.Contains("OpenDownload(" + AdsIds.game4 + ")", this.Log);
		this.Run("Cancel");
		// Two back presses 0.1 seconds apart; the Quit button only appears after the ad, so "wait
		// 0" is run to let a second pass.
		Scene.Command("back");
		Scene.Wait(0.1f);
		Scene.Command("back");
		Assert.Contains("button Exit/Quit", this.Run("wait 0"));
		// Two more interstitials were shown after the first dialog, for 3 in all.
		Assert.Equal(3, this.Count("interstitial shown"));
		this.Run("Quit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void ShareRateAndGameLinksReachTheAndroidSide()
	{
		this.Run("ShareBtn");
		this.Run("RateBtn");
		this.Run("Game1");
		this.Run("ShopBtn");
		this.Run("Game1");
		Assert.Contains("currentActivity.ShareOther()", this.Log);
		Assert.Contains("currentActivity.rateGame()", this.Log);
		// Game1 is pressed once from the menu and once from the shop, so the download is opened
		// twice.
		Assert.Equal(2, this.Count("currentActivity.OpenDownload(" + AdsIds.game1 + ")"));
	}

	[Fact]
	public void RewardedVideosAdd5000Coins()
	{
		// Coins go from 1000 to 6000, 11000 and 16000. The second WatchVideoCoinsBtn, sent right
		// after the first, finds no video ready, so only 5000 is added for the pair.
		Assert.Contains("label Message/Text = Get 5000 Coins!", this.Run("GetFreeCoinsBtn"));
		Assert.Contains("label Store/Coins = 6000", this.Run("ShopBtn"));
		Assert.Contains("label Store/Coins = 11000", this.Run("FreeCoinsBtn"));
		Scene.Command("WatchVideoCoinsBtn");
		Scene.Command("WatchVideoCoinsBtn");
		Assert.Contains("label Message/Text = No video ready yet, try again soon.", this.Screen());
		Assert.Contains("label Store/Coins = 16000", this.Run("wait 0"));
	}

	[Fact]
	public void StoreTabsSwitchPanelsAndExitReturns()
	{
		this.Run("ShopBtn");
		string[] weapon = this.Run("weaponBtn");
		Assert.Contains("label Store/Title = Weapon", weapon);
		Assert.True(Seen("weaponBtn/Selected") && !Seen("ShopBtn/Selected"));
		Assert.Contains("label Store/Title = Shop", this.Run("CoinsBtn"));
		Assert.Contains("label Store/Title = Setting", this.Run("SettingBtn"));
		Assert.Contains("label Store/Coins = 1000", this.Run("rankBtn"));
		Assert.True(Seen("rankBtn/Selected") && Seen("Rank/ACBtn"));
		Assert.Contains("label Level/Coins = 1000", this.Run("LevelBtn"));
		// ExitBtn from the Level screen returns to the last store tab, Rank; a second ExitBtn
		// returns to the menu.
		Assert.Contains("label Store/Title = Rank", this.Run("ExitBtn"));
		this.Run("ExitBtn");
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.True(Seen("Menu/PlayBtn") && !Seen("Store/Title"));
	}

	[Fact]
	public void WeaponViewShowsTheViewedWeapon()
	{
		this.Run("PlayBtn");
		string[] ak = this.Run("WeaponW2");
		Assert.Contains("label Weapon/Name = AK47", ak);
		Assert.Contains("label Weapon/Power = 35", ak);
		Assert.Contains("label Weapon/FireRate = 8", ak);
		Assert.Contains("label Weapon/Price = 3000", ak);
		Assert.Contains("button Weapon/BuyBtn", ak);
		Assert.Equal("AK47", Scene.Find<UISprite>("Weapon/Gun").spriteName);
		// W1 is owned and shows no lock; W2 is not owned.
		Assert.True(Seen("WeaponW2/lock") && !Seen("WeaponW1/lock"));
		string[] glock = this.Run("WeaponW1");
		Assert.Contains("label Weapon/Clips = 10", glock);
		Assert.Contains("label Weapon/BuyClipBtn/ClipPrice = 50", glock);
		Assert.Contains("label Weapon/Equipped = Equipped", glock);
		Assert.Contains("label Weapon/WeaponW2/Price/Price = 3000", glock);
		// For the owned and equipped W1, the price, buy and equip controls are all hidden.
		Assert.False(Seen("WeaponW1/Price") || Seen("Weapon/BuyBtn") || Seen("Weapon/EquipBtn"));
	}

	[Fact]
	public void BuyTakesThePriceOrRefuses()
	{
		this.Run("PlayBtn");
		this.Run("WeaponW2");
		// 1000 coins cannot cover the 3000 price, so the buy button stays. With 5000 coins, the
		// purchase leaves 2000 and equips the weapon.
		Assert.Contains("label Message/Text = Not enough coins!", this.Run("BuyBtn"));
		Assert.True(Seen("Weapon/BuyBtn"));
		PlayerRManager.player.setCoins(5000);
		string[] bought = this.Run("BuyBtn");
		Assert.Contains("label Store/Coins = 2000", bought);
		Assert.Contains("label Weapon/Equipped = Equipped", bought);
	}

	[Fact]
	public void BuyClipBuysFiveOrWhatTheCoinsCover()
	{
		this.Run("PlayBtn");
		// One clip purchase adds 5 clips to the 10 at start. With 25 coins, only 2 clips at 10
		// each are affordable, 50 for five, giving 17 clips and 5 coins left.
		Assert.Contains("label Weapon/Clips = 15", this.Run("BuyClipBtn"));
		PlayerRManager.player.setCoins(25);
		string[] fewer = this.Run("BuyClipBtn");
		Assert.Contains("label Weapon/Clips = 17", fewer);
		Assert.Contains("label Store/Coins = 5", fewer);
	}

	[Fact]
	public void EquippedWeaponStaysAfterARestart()
	{
		PlayerRManager.player.setCoins(5000);
		this.Run("PlayBtn");
		this.Run("WeaponW2");
		this.Run("BuyBtn");
		this.Run("WeaponW1");
		// Equipping W1 turns W2's control back into EquipBtn. W2 is then re-equipped, and after a
		// Restart, which keeps PlayerPrefs, W2 is still equipped.
		Assert.Contains("label Weapon/Equipped = Equipped", this.Run("EquipBtn"));
		Assert.Contains("button Weapon/EquipBtn", this.Run("WeaponW2"));
		this.Run("EquipBtn");
		this.Restart();
		this.Run("PlayBtn");
		Assert.Contains("label Weapon/Equipped = Equipped", this.Run("WeaponW2"));
	}

	[Fact]
	public void SettingsSlidersAndDefenseUpgrade()
	{
		string[] setting = this.Run("SettingBtn");
		// A slider at 0.4 is the starting sensitivity. A slider at 0.9 shows 2.00, and smooth
		// speed at 0 shows 0.20.
		Assert.Contains("slider Setting/Sensitivity = 0.40", setting);
		Assert.Contains("label Setting/SensitivityValue = Adjust Sensitivity:2.00", this.Run("slide Sensitivity 0.9"));
		Assert.Contains("label Setting/SmoothSpeedValue = Smooth Speed:0.20", this.Run("slide SmoothSpeed 0"));
		this.Run("type Input 100");
		Assert.Contains("label Setting/Defense = Defense:100", this.Run("Upgrade"));
		// 100 defense costs 100 coins: 1000 minus 100 leaves 900.
		Assert.Equal(900, PlayerRManager.player.coins);
	}

	[Fact]
	public void RankShowsLevelsAndOpensLeaderboardsAchievementsAndQuests()
	{
		// Prefs are set before the Restart so the rank screen loads them at start. Map1Mode3 has
		// no key and shows 1.
		PlayerPrefs.SetInt("LevelModeLevel0", 3);
		PlayerPrefs.SetInt("ZombieModeLevel1", 2);
		PlayerPrefs.SetInt("CWin3", 30);
		PlayerPrefs.SetInt("allKillCount", 42);
		this.Restart();
		this.Run("ShopBtn");
		string[] rank = this.Run("rankBtn");
		Assert.Contains("label Rank/Map1/Map1Mode1/Level = 3", rank);
		Assert.Contains("label Rank/Map2/Map1Mode2/Level = 2", rank);
		Assert.Contains("label Rank/Map2/Map1Mode3/Level = 1", rank);
		this.Run("Map2/Map1Mode2");
		this.Run("ACBtn");
		this.Run("Task");
		Assert.Contains("ShowLeaderboardsRequested(2, 8)", this.Log);
		Assert.Contains("ShowAchievementsRequested(9)", this.Log);
		// The quest count passes on the allKillCount of 42.
		Assert.Contains("showQuests(42)", this.Log);
	}

	[Fact]
	public void LevelScreenSetsModeMapAndCompetitiveCount()
	{
		this.Run("ShopBtn");
		Assert.Contains("label Level/Competitive/ECount = 4", this.Run("LevelBtn"));
		// Four reductions from 5 would reach 1, but eCount stops at 2.
		Assert.Contains("label Level/Competitive/ECount = 5", this.Run("Add"));
		for (int i = 0; i < 4; i++)
		{
			this.Run("Reduce");
		}
		Assert.Equal(2, GangsterQModeManager.eCount);
		this.Run("slide AI 0.999");
		// 0.999 on the AI slider gives 99.
		Assert.Equal(99, GangsterQModeManager.ai);
		string[] levels = this.Run("02BreakBombBtn");
		Assert.Contains("label Level/ModeDesc = CHOOSE MISSION", levels);
		Assert.Contains("label Level/Levels/Level16/Num1 = 16", levels);
		this.Run("mission02");
		Assert.True(Seen("mission02/Selected") && !Seen("mission04/Selected"));
		this.Run("03RescueHostageBtn");
		// After 03RescueHostageBtn the mode is BreakBomb, and 01CompetitiveBtn sets ZombieMode.
		Assert.Equal(GameMode.BreakBomb, GameR.modeManager.curMode);
		this.Run("01CompetitiveBtn");
		Assert.Equal(GameMode.ZombieMode, GameR.modeManager.curMode);
	}

	[Fact]
	public void UnlockedLevelLoadsItsMapLockedLevelStartsNothing()
	{
		this.Run("ShopBtn");
		this.Run("LevelBtn");
		this.Run("02BreakBombBtn");
		this.Run("Level2");
		// Pressing the locked Level2 shows no interstitial and leaves the state at LEVEL.
		Assert.Equal(0, this.Count("interstitial shown"));
		Assert.Equal(GameState.LEVEL, GameR.gameState);
		string[] progress = this.Run("Level1");
		// Level1 opens the progress screen with map4. After 1.8 seconds the slider has moved, and
		// a second later scene 4 is loaded with level 1 selected.
		Assert.Contains("sprite Progress/Map = map4 " + Color.white, progress);
		Scene.Wait(1.8f);
		Assert.Equal(GameState.PROGRESS, GameR.gameState);
		Assert.True(Scene.Find<UISlider>("Progress/Slider").value > 0f);
		Scene.Wait(1f);
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(1, LevelModeManager.curSelectLevel);
	}

	[Fact]
	public void AdMobBannerShowsAndHides()
	{
		AdmobAds.admobAds.displayAdmobBanner();
		AdmobAds.admobAds.hideAdmobBanner();
		Assert.Contains("Ad: banner shown", this.Log);
		Assert.Contains("Ad: banner hidden", this.Log);
	}

	[Fact]
	public void MapCatalogueForLevelCode()
	{
		MapManagerR maps = GameR.mapManager;
		// The current index is one above GetMapByIndex's: the starting index of 4 gives map 3, and
		// SetCurMapIndex(1) gives map 0.
		Assert.Same(maps.GetMapByIndex(3), maps.GetCurMap());
		maps.SetCurMapIndex(1);
		Assert.Same(maps.GetMapByIndex(0), maps.GetCurMap());
		maps.GetMapByIndex(2).setActive(false);
		maps.UnlockAllMaps();
		Assert.True(maps.GetMapByIndex(2).active);
		// Input 11 gives the same map as input 1, and 10 gives 15.
		Assert.Equal(10, maps.getZombieModeMap(1));
		Assert.Equal(15, maps.getZombieModeMap(10));
		Assert.Equal(10, maps.getZombieModeMap(11));
		GameObject prefab = new GameObject("map1") { tag = "MAP" };
		maps.setMapsRref(new GameObject[] { prefab });
		Assert.Same(prefab, maps.GetMapByIndex(0).pref);
		maps.ClearAllMaps();
		// ClearAllMaps destroys the MAP-tagged objects, but Unity's Destroy only takes effect at
		// the end of the frame, so one object is still found until Engine.Frame runs.
		Assert.Single(GameObject.FindGameObjectsWithTag("MAP"));
		Engine.Frame();
		Assert.Empty(GameObject.FindGameObjectsWithTag("MAP"));
	}
}
