/*
 * Runs the out-of-game menu: the weapon, shop, settings, level-select and rank panels, plus the
 * loading screen that follows picking a level. Every button reaches OnClick, which switches on the
 * clicked GameObject's name and usually ends in one of the Show methods. Each Show method plays
 * its own panel forward and plays back only the panel matching the old GameR.gameState. It hides
 * the other panels, then writes the new state. Picking a level stores it in the current mode's
 * static curSelectLevel and shows an ad whose callback is StartGameDeleay. That callback either
 * opens level info or starts loadScene, whose async load OnGUI tracks until CompleteSlider lets
 * the scene activate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StoreFps1 : MonoBehaviour
{
	/// <summary>
	/// Publishes this instance through storeScript and re-arms bStartScene so the next level launch
	/// can run. Both sliders take value * 0.5 - 0.1, so a sensitivity of 1.0 puts the slider at
	/// 0.4.
	/// </summary>
	private void Awake()
	{
		StoreFps1.bStartScene = false;
		// Ratio of the weapon widget's size to the AK47 sprite's pixel size, on each axis.
		this.wpScaleX = this.weapon.localSize.x / this.weapon.atlas.GetSprite("AK47").width;
		this.wpScaleY = this.weapon.localSize.y / this.weapon.atlas.GetSprite("AK47").height;
		StoreFps1.storeScript = this;
		this.sensitivity.value = GameR.sensitivityValue * 0.5f - 0.1f;
		this.smoothSpeedSlider.value = GameR.smoothSpeed * 0.5f - 0.1f;
	}

	private void Update()
	{
	}

	/// <summary>
	/// Refreshes only the coin counter; the panels are left as they are.
	/// </summary>
	public void updateStoreFps1()
	{
		this.coins.text = string.Empty + PlayerRManager.player.coins;
	}

	/// <summary>
	/// bStartScene turns every call after the first into a no-op until Awake clears it, so the load
	/// coroutine starts at most once. BreakBomb and HostageRescue open the level info screen
	/// instead of loading. Other modes load the scene after a two-second wait and show the progress
	/// UI.
	/// </summary>
	private void StartGameDeleay()
	{
		if (StoreFps1.bStartScene)
		{
			return;
		}
		StoreFps1.bStartScene = true;
		switch (GameR.modeManager.curMode)
		{
		case GameMode.BreakBomb:
			LevelInfoFps1.levelInfoFps1.ShowLevelInfo(true);
			break;
		case GameMode.HostageRescue:
			LevelInfoFps1.levelInfoFps1.ShowLevelInfo(true);
			break;
		default:
			base.StartCoroutine(this.loadScene());
			this.ShowProgressUI();
			break;
		}
	}

	/// <summary>
	/// Ad callback for PlayBtn1: hides the map panel before launching.
	/// </summary>
	public void StartGameDelay2()
	{
		this.mapFps1.PlayHide();
		this.StartGameDeleay();
	}

	/// <summary>
	/// Single click handler for every menu button; the case is picked by UIButton.current's
	/// GameObject name.
	/// </summary>
	public void OnClick()
	{
		Debug.Log(UIButton.current.gameObject.name);
		// Clicks are dropped while loading, in the main menu or while exiting. Early returns like
		// this one also skip the click sound at the end.
		if (GameR.gameState == GameState.PROGRESS || GameR.gameState == GameState.MENU || GameR.gameState == GameState.EXIT)
		{
			return;
		}
		// Cleared by buttons that play their own sound instead of the generic click.
		bool playClickSound = true;
		string btnName = UIButton.current.gameObject.name;
		switch (btnName)
		{
		case "GetFreeCoinsBtn":
			Ads.ads.ShowRewordAds();
			break;
		case "Task":
			U3dCallAndroid.showQuests(PlayerRManager.player.allKillCount);
			break;
		case "Game1":
			U3dCallAndroid.OpenDownload(AdsIds.game1);
			break;
		// Reports the highest progress found over five slots, taking CWin * 0.3 and the four mode
		// levels. CWin is read after each getCTJ call. A CWin of 20 counts as level 6, because the
		// product is cast down to an int.
		case "ACBtn":
		{
			int maxLevel = 0;
			for (int i = 0; i < 5; i++)
			{
				PlayerRManager.player.getCTJ(i + 1);
				if (maxLevel < PlayerRManager.player.CWin * 0.3f)
				{
					maxLevel = (int)(PlayerRManager.player.CWin * 0.3f);
				}
				int modeLevel = GameR.modeManager.getBombBreakModeLevel(i);
				if (maxLevel < modeLevel)
				{
					maxLevel = modeLevel;
				}
				modeLevel = GameR.modeManager.getHostageRescueModeLevel(i);
				if (maxLevel < modeLevel)
				{
					maxLevel = modeLevel;
				}
				modeLevel = GameR.modeManager.getLevelModeLevel(i);
				if (maxLevel < modeLevel)
				{
					maxLevel = modeLevel;
				}
				modeLevel = GameR.modeManager.getZombieModeLevel(i);
				if (maxLevel < modeLevel)
				{
					maxLevel = modeLevel;
				}
			}
			U3dCallAndroid.ShowAchievementsRequested(maxLevel);
			break;
		}
		case "DHModeBtn":
			break;
		// On the level screen, Exit returns to the panel saved in preState when the level screen
		// was entered, with the weapon panel as the fallback. From any other panel it closes the
		// store and shows the main menu.
		case "ExitBtn":
			if (GameR.gameState == GameState.LEVEL)
			{
				switch (this.preState)
				{
				case GameState.WEAPON:
					this.ShowWp();
					break;
				case GameState.RANK:
					this.ShowRank();
					break;
				case GameState.SETTING:
					this.ShowSetting();
					break;
				case GameState.SHOP2:
					this.ShowShop();
					break;
				default:
					this.ShowWp();
					break;
				}
			}
			else
			{
				this.HideAll();
				MenuFps1.menuScript.ShowMenu(true);
			}
			break;
		case "weaponBtn":
			this.ShowWp();
			break;
		case "ShopBtn":
			this.ShowShop();
			break;
		case "LevelBtn":
			this.ShowLevel(false);
			break;
		case "SettingBtn":
			this.ShowSetting();
			break;
		case "rankBtn":
			this.ShowRank();
			break;
		case "CoinsBtn":
			this.ShowShop();
			break;
		// In the Windows editor this adds 10,000,000 coins and returns without a click sound;
		// elsewhere it shows a rewarded ad.
		case "FreeCoinsBtn":
			if (Application.platform == RuntimePlatform.WindowsEditor)
			{
				PlayerRManager.player.setCoins(PlayerRManager.player.coins + 10000000);
				return;
			}
			Ads.ads.ShowRewordAds();
			break;
		case "WatchVideoCoinsBtn":
			Ads.ads.ShowRewordAds();
			break;
		case "PlayBtn":
			GameSoundResR.gameSoundRes.ButtonClick();
			StoreFps1.storeScript.ShowLevel(false);
			PopUp.popUpScript.ShowPopUp(true);
			break;
		// Players who have already played get the full ad sequence, others only the interstitial.
		// Either way StartGameDelay2 is the callback.
		case "PlayBtn1":
			if (Ads.HasPlayedGame)
			{
				Ads.ads.showAllAds(this.StartGameDelay2);
			}
			else
			{
				Ads.ads.showAdMobInterstitialOnly(this.StartGameDelay2);
			}
			break;
		case "mission01":
			GameR.mapManager.SetCurMapIndex(1);
			this.ShowLevel(false);
			break;
		case "mission02":
			GameR.mapManager.SetCurMapIndex(2);
			this.ShowLevel(false);
			break;
		// GetMapByIndex takes a 0-based slot while SetCurMapIndex takes a 1-based number, so
		// mission03 checks slot 2 and selects map 3. A locked map is unlocked only when Shop.Buy
		// reports a purchase greater than zero. mission01 and mission02 select without any check.
		case "mission03":
		{
			MapR mapByIndex = GameR.mapManager.GetMapByIndex(2);
			if (mapByIndex.active)
			{
				GameR.mapManager.SetCurMapIndex(3);
				this.ShowLevel(false);
			}
			else if (Shop.Buy(1, mapByIndex.price) > 0)
			{
				GameR.mapManager.SetCurMapIndex(3);
				mapByIndex.setActive(true);
				this.ShowLevel(false);
			}
			break;
		}
		case "mission04":
		{
			MapR mapByIndex = GameR.mapManager.GetMapByIndex(3);
			if (mapByIndex.active)
			{
				GameR.mapManager.SetCurMapIndex(4);
				this.ShowLevel(false);
			}
			else if (Shop.Buy(1, mapByIndex.price) > 0)
			{
				GameR.mapManager.SetCurMapIndex(4);
				mapByIndex.setActive(true);
				this.ShowLevel(false);
			}
			break;
		}
		case "mission05":
		{
			MapR mapByIndex = GameR.mapManager.GetMapByIndex(4);
			if (mapByIndex.active)
			{
				GameR.mapManager.SetCurMapIndex(5);
				this.ShowLevel(false);
			}
			else if (Shop.Buy(1, mapByIndex.price) > 0)
			{
				GameR.mapManager.SetCurMapIndex(5);
				mapByIndex.setActive(true);
				this.ShowLevel(false);
			}
			break;
		}
		case "mission06":
		{
			MapR mapByIndex = GameR.mapManager.GetMapByIndex(5);
			if (mapByIndex.active)
			{
				GameR.mapManager.SetCurMapIndex(6);
				this.ShowLevel(false);
			}
			else if (Shop.Buy(1, mapByIndex.price) > 0)
			{
				GameR.mapManager.SetCurMapIndex(6);
				mapByIndex.setActive(true);
				this.ShowLevel(false);
			}
			break;
		}
		case "PreBtn":
			// Keeps the page at or above zero; NextBtn below has no matching limit.
			if (this.curPage <= 0)
			{
				return;
			}
			this.curPage--;
			this.ShowLevel(false);
			break;
		case "NextBtn":
			this.curPage++;
			this.ShowLevel(false);
			break;
		// The buy sound plays whether or not the purchase succeeds. On success the weapon is
		// activated, equipped and the panel redrawn.
		case "BuyBtn":
		{
			playClickSound = false;
			GameSoundResR.gameSoundRes.PlayBuyBullet();
			WeaponR weapon = GameR.weaponManager.GetWeapon(this.curWp);
			if (Shop.Buy(1, weapon.price) > 0)
			{
				weapon.setActive(true, false);
				GameR.weaponManager.EquipeGun(this.curWp);
				this.ShowWp();
			}
			break;
		}
		case "BuyClipBtn":
		{
			// Clips can only be bought for an owned weapon; otherwise a message is shown and no
			// sound plays.
			WeaponR weapon = GameR.weaponManager.GetWeapon(this.curWp);
			if (!weapon.active)
			{
				ShowMessage.msg.showMsg(GameStringR.cantBuyBullet);
				return;
			}
			int clipPrice = weapon.getClipPrice();
			// Shop.Buy returns how many of the five clips were paid for, and exactly that many are
			// added.
			int boughtClips = Shop.Buy(5, clipPrice);
			if (boughtClips > 0)
			{
				weapon.setClips(weapon.clips + boughtClips, false);
				this.ShowWp();
				GameR.gameSoundRes.PlayBuyBullet();
			}
			break;
		}
		case "EquipBtn":
			playClickSound = false;
			GameSoundResR.gameSoundRes.PlayEquip();
			GameR.weaponManager.EquipeGun(this.curWp);
			this.ShowWp();
			break;
		// If TryParse fails, defenseCount is left at 0 and nothing is bought. Otherwise each
		// defense point costs 1 coin, so input "30" adds up to 30, and only the returned count is
		// added.
		case "Upgrade":
		{
			int defenseCount;
			int.TryParse(this.input.text, out defenseCount);
			if (defenseCount > 0)
			{
				int bought = Shop.Buy(defenseCount, 1);
				if (bought > 0)
				{
					PlayerRManager.player.setDefense(PlayerRManager.player.defense + bought);
					this.ShowSetting();
				}
			}
			break;
		}
		case "02BreakBombBtn":
			GameR.modeManager.setCurMode(GameMode.LevelMode);
			this.ShowLevel(false);
			break;
		case "03RescueHostageBtn":
			GameR.modeManager.setCurMode(GameMode.BreakBomb);
			this.ShowLevel(false);
			break;
		case "01CompetitiveBtn":
			GameR.modeManager.setCurMode(GameMode.ZombieMode);
			this.ShowLevel(false);
			break;
		// Add has no upper bound. Reduce refuses at 2 or below, so this button never takes the
		// count below 2.
		case "Add":
			GangsterQModeManager.eCount++;
			this.eCount.text = string.Empty + GangsterQModeManager.eCount;
			break;
		case "Reduce":
			if (GangsterQModeManager.eCount <= 2)
			{
				return;
			}
			GangsterQModeManager.eCount--;
			this.eCount.text = string.Empty + GangsterQModeManager.eCount;
			break;
		// The map number comes from the parent's name, so a parent named "Map3" gives 3.
		// Leaderboard ids are offset by mode: Mode1 uses N, Mode2 uses 6 + N and Mode3 uses 12 +
		// N. Map3 under Map1Mode2 therefore sends the zombie level of slot 2 to board 9.
		case "Map1Mode1":
		{
			int mapNumber = int.Parse(UIButton.current.transform.parent.name.Replace("Map", string.Empty));
			U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getLevelModeLevel(mapNumber - 1), mapNumber);
			break;
		}
		case "Map1Mode2":
		{
			int mapNumber = int.Parse(UIButton.current.transform.parent.name.Replace("Map", string.Empty));
			U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getZombieModeLevel(mapNumber - 1), 6 + mapNumber);
			break;
		}
		case "Map1Mode3":
		{
			int mapNumber = int.Parse(UIButton.current.transform.parent.name.Replace("Map", string.Empty));
			U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getBombBreakModeLevel(mapNumber - 1), 12 + mapNumber);
			break;
		}
		default:
			// Level buttons are named "Level" followed by a number from 1 to levelCount. The
			// absolute level is slot + 16 * page, so slot 3 on page 1 is level 19. A level is
			// selected only if it is not beyond the unlocked level for the current mode and map,
			// which is 1-based in curMapIndex.
			if (btnName.StartsWith("Level"))
			{
				int levelIndex = int.Parse(btnName.Replace("Level", string.Empty));
				int selectedLevel = levelIndex + this.levelCount * this.curPage;
				Debug.Log("level:" + selectedLevel);
				// Stays 1 for CompetitiveMode, so there only absolute level 1 passes the check
				// below.
				int unlockedLevel = 1;
				switch (GameR.modeManager.curMode)
				{
				case GameMode.LevelMode:
					unlockedLevel = GameR.modeManager.getLevelModeLevel(GameR.mapManager.curMapIndex - 1);
					break;
				case GameMode.BreakBomb:
					unlockedLevel = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1);
					break;
				case GameMode.HostageRescue:
					unlockedLevel = GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1);
					break;
				case GameMode.CompetitiveMode:
					break;
				case GameMode.ZombieMode:
					unlockedLevel = GameR.modeManager.getZombieModeLevel(GameR.mapManager.curMapIndex - 1);
					break;
				}
				if (selectedLevel <= unlockedLevel)
				{
					switch (GameR.modeManager.curMode)
					{
					case GameMode.LevelMode:
						LevelModeManager.curSelectLevel = selectedLevel;
						break;
					case GameMode.BreakBomb:
						BreakBombModeManager.curSelectLevel = selectedLevel;
						break;
					case GameMode.HostageRescue:
						HostageRescueModeManager.curSelectLevel = selectedLevel;
						break;
					case GameMode.CompetitiveMode:
						break;
					case GameMode.ZombieMode:
						ZombieQModeManager.curSelectLevel = selectedLevel;
						break;
					}
					// Passing true keeps the level just chosen as the highlighted one. Otherwise
					// ShowMapsInfo would reset the selection to the unlocked level.
					this.ShowLevel(true);
					if (Ads.HasPlayedGame)
					{
						Ads.ads.showAllAds(this.StartGameDeleay);
					}
					else
					{
						Ads.ads.showAdMobInterstitialOnly(this.StartGameDeleay);
					}
				}
			}
			else if (btnName.StartsWith("WeaponW"))
			{
				// Weapon buttons are numbered from 1 and curWp from 0, so "WeaponW3" selects
				// weapon 2.
				this.curWp = int.Parse(btnName.Replace("WeaponW", string.Empty)) - 1;
				this.ShowWp();
			}
			break;
		}
		if (playClickSound)
		{
			GameSoundResR.gameSoundRes.ButtonClick();
		}
	}

	/// <summary>
	/// Activates only the tab marker at tabIndex; an index outside the array hides them all.
	/// Callers use 0 for level, 1 for weapon, 2 for shop, 3 for rank and 4 for settings.
	/// </summary>
	public void ShowSelectedTab(int tabIndex)
	{
		int index = 0;
		while (index < this.selectedTab.Length)
		{
			if (index == tabIndex)
			{
				this.selectedTab[index].gameObject.SetActive(true);
			}
			else
			{
				this.selectedTab[index].gameObject.SetActive(false);
			}
			index++;
		}
	}

	public void ShowWp()
	{
		this.label.text = "Weapon";
		// Transitions run only when arriving from another panel. Reopening the weapon panel just
		// refreshes its contents.
		if (GameR.gameState != GameState.WEAPON)
		{
			this.storeFps1.PlayForward();
			this.wpFps1.PlayForward();
			if (GameR.gameState == GameState.SHOP2)
			{
				this.shopFps1.PlayBack();
			}
			else
			{
				this.shopFps1.PlayHide();
			}
			if (GameR.gameState == GameState.SETTING)
			{
				this.setFps1.PlayBack();
			}
			else
			{
				this.setFps1.PlayHide();
			}
			if (GameR.gameState == GameState.LEVEL)
			{
				this.mapFps1.PlayBack();
			}
			else
			{
				this.mapFps1.PlayHide();
			}
			if (GameR.gameState == GameState.RANK)
			{
				this.rankFps1.PlayBack();
			}
			else
			{
				this.rankFps1.PlayHide();
			}
		}
		// Set only after the transitions, because they compare against the state being left.
		GameR.gameState = GameState.WEAPON;
		MapFps1.mapScript.HideMap();
		this.ShowSelectedTab(1);
		WeaponR weapon = GameR.weaponManager.GetWeapon(this.curWp);
		this.wpName.text = string.Empty + weapon.name;
		this.weapon.spriteName = weapon.spriteName;
		this.power.text = string.Empty + weapon.attackPower;
		this.frate.text = string.Empty + weapon.FRATES;
		this.clips.text = string.Empty + weapon.clips;
		// An owned weapon shows the clip purchase, priced for five clips, and either the equipped
		// mark or the equip button. An unowned weapon shows its buy button and price instead.
		if (weapon.active)
		{
			this.buyBtn.gameObject.SetActive(false);
			this.price.gameObject.SetActive(false);
			this.buyClipBtn.SetActive(true);
			this.clipPrice.text = string.Empty + 5 * weapon.clipPrice;
			if (GameR.weaponManager.CheckCurGunEquiped(this.curWp))
			{
				this.equip.SetActive(true);
				this.equipBtn.SetActive(false);
			}
			else
			{
				this.equip.SetActive(false);
				this.equipBtn.SetActive(true);
			}
		}
		else
		{
			this.buyClipBtn.SetActive(false);
			this.buyBtn.SetActive(true);
			this.price.text = string.Empty + weapon.price;
			this.price.gameObject.SetActive(true);
			this.equip.SetActive(false);
			this.equipBtn.SetActive(false);
		}
		// Each entry shows a price only while its weapon is locked. Its "lock" child marks the
		// selected weapon, active only where the index equals curWp.
		for (int i = 0; i < this.wpList.Length; i++)
		{
			weapon = GameR.weaponManager.GetWeapon(i);
			UILabel nameLabel = this.wpList[i].FindChild("Name").GetComponent<UILabel>();
			nameLabel.text = weapon.name;
			Transform priceObj = this.wpList[i].FindChild("Price");
			UILabel priceLabel = priceObj.FindChild("Price").GetComponent<UILabel>();
			if (weapon.active)
			{
				priceObj.gameObject.SetActive(false);
			}
			else
			{
				priceLabel.text = string.Empty + weapon.price;
				priceObj.gameObject.SetActive(true);
			}
			UISprite sprite = this.wpList[i].FindChild("Sprite").GetComponent<UISprite>();
			Transform lockObj = this.wpList[i].FindChild("lock");
			if (this.curWp == i)
			{
				lockObj.gameObject.SetActive(true);
			}
			else
			{
				lockObj.gameObject.SetActive(false);
			}
		}
		this.coins.text = string.Empty + PlayerRManager.player.coins;
		// Clearing gameStateChanged only when set gives the same result as always writing false.
		if (GameR.gameStateChanged)
		{
			GameR.gameStateChanged = false;
		}
	}

	/// <summary>
	/// Fills four map slots of rank labels, so each label array needs at least four entries.
	/// hostageModes receives BreakBomb levels and customModes receives Zombie levels.
	/// </summary>
	public void ShowRank()
	{
		this.label.text = "Rank";
		if (GameR.gameState != GameState.RANK)
		{
			this.storeFps1.PlayForward();
			this.rankFps1.PlayForward();
			if (GameR.gameState == GameState.WEAPON)
			{
				this.wpFps1.PlayBack();
			}
			else
			{
				this.wpFps1.PlayHide();
			}
			if (GameR.gameState == GameState.SHOP2)
			{
				this.shopFps1.PlayBack();
			}
			else
			{
				this.shopFps1.PlayHide();
			}
			if (GameR.gameState == GameState.SETTING)
			{
				this.setFps1.PlayBack();
			}
			else
			{
				this.setFps1.PlayHide();
			}
			if (GameR.gameState == GameState.LEVEL)
			{
				this.mapFps1.PlayBack();
			}
			else
			{
				this.mapFps1.PlayHide();
			}
		}
		GameR.gameState = GameState.RANK;
		MapFps1.mapScript.HideMap();
		this.ShowSelectedTab(3);
		for (int i = 0; i < 4; i++)
		{
			this.levelModes[i].text = string.Empty + GameR.modeManager.getLevelModeLevel(i);
			this.hostageModes[i].text = string.Empty + GameR.modeManager.getBombBreakModeLevel(i);
			this.customModes[i].text = string.Empty + GameR.modeManager.getZombieModeLevel(i);
		}
		if (GameR.gameStateChanged)
		{
			GameR.gameStateChanged = false;
		}
	}

	/// <summary>
	/// Same transition pattern as ShowWp, with the shop as target, then refreshes the coin counter.
	/// </summary>
	public void ShowShop()
	{
		this.label.text = "Shop";
		if (GameR.gameState != GameState.SHOP2)
		{
			this.storeFps1.PlayForward();
			this.shopFps1.PlayForward();
			if (GameR.gameState == GameState.WEAPON)
			{
				this.wpFps1.PlayBack();
			}
			else
			{
				this.wpFps1.PlayHide();
			}
			if (GameR.gameState == GameState.SETTING)
			{
				this.setFps1.PlayBack();
			}
			else
			{
				this.setFps1.PlayHide();
			}
			if (GameR.gameState == GameState.LEVEL)
			{
				this.mapFps1.PlayBack();
			}
			else
			{
				this.mapFps1.PlayHide();
			}
			if (GameR.gameState == GameState.RANK)
			{
				this.rankFps1.PlayBack();
			}
			else
			{
				this.rankFps1.PlayHide();
			}
		}
		GameR.gameState = GameState.SHOP2;
		MapFps1.mapScript.HideMap();
		this.ShowSelectedTab(2);
		this.coins.text = string.Empty + PlayerRManager.player.coins;
		if (GameR.gameStateChanged)
		{
			GameR.gameStateChanged = false;
		}
	}

	/// <summary>
	/// Shows only the mode marker at modeIndex, in the same way ShowSelectedTab handles tabs.
	/// </summary>
	private void ShowSelectedMode(int modeIndex)
	{
		int index = 0;
		while (index < this.selectModes.Length)
		{
			if (index == modeIndex)
			{
				this.selectModes[index].gameObject.SetActive(true);
			}
			else
			{
				this.selectModes[index].gameObject.SetActive(false);
			}
			index++;
		}
	}

	/// <summary>
	/// Picks the mode marker and heading for the current mode; a mode without a case leaves both
	/// unchanged.
	/// </summary>
	public void ShowMode()
	{
		switch (GameR.modeManager.curMode)
		{
		case GameMode.LevelMode:
			this.ShowSelectedMode(1);
			this.modeDesc.text = "CHOOSE MISSION";
			break;
		case GameMode.BreakBomb:
			this.ShowSelectedMode(2);
			this.modeDesc.text = "CHOOSE MISSION";
			break;
		case GameMode.HostageRescue:
			this.modeDesc.text = "CHOOSE MISSION";
			this.ShowSelectedMode(2);
			break;
		case GameMode.CompetitiveMode:
			this.modeDesc.text = "SET COUNT AND AI";
			this.ShowSelectedMode(0);
			break;
		case GameMode.ZombieMode:
			this.modeDesc.text = "CHOOSE MISSION";
			this.ShowSelectedMode(0);
			break;
		}
	}

	/// <summary>
	/// Opens the store frame with every content panel hidden.
	/// </summary>
	public void ShowStoreOnly()
	{
		this.storeFps1.PlayForward();
		this.wpFps1.PlayHide();
		this.shopFps1.PlayHide();
		this.setFps1.PlayHide();
		this.mapFps1.PlayHide();
		this.rankFps1.PlayHide();
	}

	/// <summary>
	/// Unlike the other panels, entering the level screen plays the store frame back. preState is
	/// saved only on entry, so paging or picking missions while already here keeps the panel Exit
	/// should return to.
	/// </summary>
	public void ShowLevel(bool bSelectedLevel)
	{
		this.coinss.text = string.Empty + PlayerRManager.player.coins;
		this.ShowMode();
		if (GameR.gameState != GameState.LEVEL)
		{
			this.preState = GameR.gameState;
			this.storeFps1.PlayBack();
			this.mapFps1.PlayForward();
			if (GameR.gameState == GameState.WEAPON)
			{
				this.wpFps1.PlayBack();
			}
			else
			{
				this.wpFps1.PlayHide();
			}
			if (GameR.gameState == GameState.SHOP2)
			{
				this.shopFps1.PlayBack();
			}
			else
			{
				this.shopFps1.PlayHide();
			}
			if (GameR.gameState == GameState.SETTING)
			{
				this.setFps1.PlayBack();
			}
			else
			{
				this.setFps1.PlayHide();
			}
			if (GameR.gameState == GameState.RANK)
			{
				this.rankFps1.PlayBack();
			}
			else
			{
				this.rankFps1.PlayHide();
			}
		}
		GameR.gameState = GameState.LEVEL;
		MapFps1.mapScript.HideMap();
		this.ShowSelectedTab(0);
		// Slot i of maps stands for curMapIndex i + 1, and only that map's marker is active. A map
		// that is not active shows its lock overlay with the price.
		for (int i = 0; i < this.maps.Length; i++)
		{
			if (GameR.mapManager.curMapIndex == i + 1)
			{
				this.maps[i].gameObject.SetActive(true);
			}
			else
			{
				this.maps[i].gameObject.SetActive(false);
			}
			MapR mapByIndex = GameR.mapManager.GetMapByIndex(i);
			Transform lockObj = this.maps[i].parent.FindChild("lock COIN");
			if (mapByIndex.active)
			{
				lockObj.gameObject.SetActive(false);
			}
			else
			{
				lockObj.gameObject.SetActive(true);
				UILabel resultLabel = lockObj.FindChild("Result").GetComponent<UILabel>();
				resultLabel.text = string.Empty + mapByIndex.price;
			}
		}
		// Level-based modes show the level grid and page arrows. CompetitiveMode swaps them for
		// the enemy count and AI controls.
		switch (GameR.modeManager.curMode)
		{
		case GameMode.ZombieMode:
		case GameMode.LevelMode:
		case GameMode.BreakBomb:
		case GameMode.HostageRescue:
			this.gangsterAndAiSet.gameObject.SetActive(false);
			this.lr.gameObject.SetActive(true);
			this.level.gameObject.SetActive(true);
			this.ShowMapsInfo(bSelectedLevel);
			break;
		case GameMode.CompetitiveMode:
			this.gangsterAndAiSet.gameObject.SetActive(true);
			this.level.gameObject.SetActive(false);
			this.lr.gameObject.SetActive(false);
			this.ShowAiAndECount();
			break;
		}
		this.coins.text = string.Empty + PlayerRManager.player.coins;
		if (GameR.gameStateChanged)
		{
			GameR.gameStateChanged = false;
		}
	}

	/// <summary>
	/// Draws levelCount slots for the current page, each numbered curPage * levelCount + i + 1, so
	/// page 2, slot index 4 is level 37. Unlocked levels turn green with 0 to 3 stars from
	/// getStars; other star counts leave the stars as they were. Locked levels are white with no
	/// stars. The selected level turns yellow, overriding green.
	/// </summary>
	private void ShowMapsInfo(bool bSelectedLevel)
	{
		for (int i = 0; i < this.levelCount; i++)
		{
			int levelNumber = this.curPage * this.levelCount + i + 1;
			UILabel numLabel = this.level.FindChild("Level" + (i + 1)).FindChild("Num1").GetComponent<UILabel>();
			numLabel.text = string.Empty + levelNumber;
			UISprite background = this.level.FindChild("Level" + (i + 1)).FindChild("Background").GetComponent<UISprite>();
			Transform star1 = this.level.FindChild("Level" + (i + 1)).FindChild("Stars1");
			Transform star2 = this.level.FindChild("Level" + (i + 1)).FindChild("Stars2");
			Transform star3 = this.level.FindChild("Level" + (i + 1)).FindChild("Stars3");
			// Recomputed on every pass, although it depends only on mode and map and so is the
			// same for each slot.
			int unlockedLevel = 1;
			switch (GameR.modeManager.curMode)
			{
			case GameMode.LevelMode:
				unlockedLevel = GameR.modeManager.getLevelModeLevel(GameR.mapManager.curMapIndex - 1);
				break;
			case GameMode.BreakBomb:
				unlockedLevel = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1);
				break;
			case GameMode.HostageRescue:
				unlockedLevel = GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1);
				break;
			case GameMode.CompetitiveMode:
				break;
			case GameMode.ZombieMode:
				unlockedLevel = GameR.modeManager.getZombieModeLevel(GameR.mapManager.curMapIndex - 1);
				break;
			}
			Debug.Log("modelevelmodelevelmodelevelmodelevelmodelevel:" + unlockedLevel);
			if (unlockedLevel >= levelNumber)
			{
				numLabel.gameObject.SetActive(true);
				background.color = Color.green;
				int stars = GameR.modeManager.getStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, levelNumber);
				switch (stars)
				{
				case 0:
					star1.gameObject.SetActive(false);
					star2.gameObject.SetActive(false);
					star3.gameObject.SetActive(false);
					break;
				case 1:
					star1.gameObject.SetActive(true);
					star2.gameObject.SetActive(false);
					star3.gameObject.SetActive(false);
					break;
				case 2:
					star1.gameObject.SetActive(true);
					star2.gameObject.SetActive(true);
					star3.gameObject.SetActive(false);
					break;
				case 3:
					star1.gameObject.SetActive(true);
					star2.gameObject.SetActive(true);
					star3.gameObject.SetActive(true);
					break;
				}
			}
			else
			{
				numLabel.gameObject.SetActive(true);
				background.color = Color.white;
				star1.gameObject.SetActive(false);
				star2.gameObject.SetActive(false);
				star3.gameObject.SetActive(false);
				Debug.Log("LevelLock");
			}
			// Without a prior choice, the selection becomes the highest unlocked level and is
			// written to the mode's manager. With a prior choice, it is read back from that
			// manager.
			if (!bSelectedLevel)
			{
				this.curSelectLevel = unlockedLevel;
				switch (GameR.modeManager.curMode)
				{
				case GameMode.LevelMode:
					LevelModeManager.curSelectLevel = this.curSelectLevel;
					break;
				case GameMode.BreakBomb:
					BreakBombModeManager.curSelectLevel = this.curSelectLevel;
					break;
				case GameMode.HostageRescue:
					HostageRescueModeManager.curSelectLevel = this.curSelectLevel;
					break;
				case GameMode.CompetitiveMode:
					break;
				case GameMode.ZombieMode:
					ZombieQModeManager.curSelectLevel = this.curSelectLevel;
					break;
				}
			}
			else
			{
				switch (GameR.modeManager.curMode)
				{
				case GameMode.LevelMode:
					this.curSelectLevel = LevelModeManager.curSelectLevel;
					break;
				case GameMode.BreakBomb:
					this.curSelectLevel = BreakBombModeManager.curSelectLevel;
					break;
				case GameMode.HostageRescue:
					this.curSelectLevel = HostageRescueModeManager.curSelectLevel;
					break;
				case GameMode.CompetitiveMode:
					break;
				case GameMode.ZombieMode:
					this.curSelectLevel = ZombieQModeManager.curSelectLevel;
					break;
				}
			}
			Debug.Log("curSelectLevelcurSelectLevelcurSelectLevelcurSelectLevel:" + this.curSelectLevel);
			if (this.curSelectLevel == levelNumber)
			{
				background.color = Color.yellow;
			}
		}
	}

	/// <summary>
	/// Reloads both sliders from the GameR values through the same * 0.5 - 0.1 mapping as Awake.
	/// These labels print the raw value, while the change handlers format it to two decimals.
	/// </summary>
	public void ShowSetting()
	{
		this.label.text = "Setting";
		if (GameR.gameState != GameState.SETTING)
		{
			this.storeFps1.PlayForward();
			this.setFps1.PlayForward();
			if (GameR.gameState == GameState.WEAPON)
			{
				this.wpFps1.PlayBack();
			}
			else
			{
				this.wpFps1.PlayHide();
			}
			if (GameR.gameState == GameState.SHOP2)
			{
				this.shopFps1.PlayBack();
			}
			else
			{
				this.shopFps1.PlayHide();
			}
			if (GameR.gameState == GameState.LEVEL)
			{
				this.mapFps1.PlayBack();
			}
			else
			{
				this.mapFps1.PlayHide();
			}
			if (GameR.gameState == GameState.RANK)
			{
				this.rankFps1.PlayBack();
			}
			else
			{
				this.rankFps1.PlayHide();
			}
		}
		GameR.gameState = GameState.SETTING;
		MapFps1.mapScript.HideMap();
		this.sensitivity.value = GameR.sensitivityValue * 0.5f - 0.1f;
		this.sensitivityValue.text = "Adjust Sensitivity:" + GameR.sensitivityValue;
		this.defense.text = "Defense:" + PlayerRManager.player.defense;
		this.smoothSpeedSlider.value = GameR.smoothSpeed * 0.5f - 0.1f;
		this.smoothSpeedLabel.text = "Smooth Speed:" + GameR.smoothSpeed;
		this.ShowSelectedTab(4);
		if (GameR.gameStateChanged)
		{
			GameR.gameStateChanged = false;
		}
	}

	/// <summary>
	/// Inverse of the slider mapping, so slider range 0..1 gives 0.2..2.2; a slider at 0.5 yields
	/// 1.2.
	/// </summary>
	public void SensitivityChange()
	{
		GameR.sensitivityValue = (this.sensitivity.value + 0.1f) * 2f;
		this.sensitivityValue.text = "Adjust Sensitivity:" + GameR.sensitivityValue.ToString("0.00");
	}

	/// <summary>
	/// Same mapping as SensitivityChange, applied to smooth speed.
	/// </summary>
	public void SmoothSpeedChange()
	{
		GameR.smoothSpeed = (this.smoothSpeedSlider.value + 0.1f) * 2f;
		this.smoothSpeedLabel.text = "Smooth Speed:" + GameR.smoothSpeed.ToString("0.00");
	}

	/// <summary>
	/// Plays the store frame back and hides every content panel; used when leaving for the main
	/// menu.
	/// </summary>
	private void HideAll()
	{
		this.storeFps1.PlayBack();
		this.wpFps1.PlayHide();
		this.shopFps1.PlayHide();
		this.setFps1.PlayHide();
		this.mapFps1.PlayHide();
		this.rankFps1.PlayHide();
	}

	/// <summary>
	/// Public entry point for HideAll.
	/// </summary>
	public void HideAlll()
	{
		this.HideAll();
	}

	/// <summary>
	/// Builds the scene name from the 1-based map index, so map 3 loads "map3". With activation
	/// disabled, Unity holds the load at 0.9 progress until CompleteSlider allows it. Entering
	/// PROGRESS blocks OnClick and starts OnGUI's tracking.
	/// </summary>
	private IEnumerator loadScene()
	{
		yield return new WaitForSeconds(2f);
		StoreFps1.LScene = "map" + GameR.mapManager.curMapIndex;
		Debug.Log(StoreFps1.LScene);
		GameR.async = Application.LoadLevelAsync(StoreFps1.LScene);
		GameR.async.allowSceneActivation = false;
		GameR.SetGameState(GameState.PROGRESS);
		yield return GameR.async;
		yield break;
	}

	/// <summary>
	/// The AI level is kept as an integer 0..100 and shown on a 0..1 slider, so ai 75 appears as
	/// 0.75.
	/// </summary>
	public void ShowAiAndECount()
	{
		this.eCount.text = string.Empty + GangsterQModeManager.eCount;
		this.eAiSlider.value = GangsterQModeManager.ai / 100f;
	}

	public void AiSliderChange()
	{
		// Truncates, so a slider at 0.756 stores 75.
		GangsterQModeManager.ai = (int)(this.eAiSlider.value * 100f);
	}

	/// <summary>
	/// Mirrors load progress on the slider. At 0.9, the point where a load with activation disabled
	/// stops, it fills the slider and schedules CompleteSlider after 0.1 seconds.
	/// </summary>
	private void OnGUI()
	{
		if (GameR.gameState == GameState.PROGRESS)
		{
			this.slider.value = GameR.async.progress;
			if (GameR.async.progress >= 0.9f || GameR.async.isDone)
			{
				base.Invoke("CompleteSlider", 0.1f);
				this.slider.value = 1f;
			}
		}
	}

	/// <summary>
	/// Lets the held scene finish loading and replace the menu.
	/// </summary>
	public void CompleteSlider()
	{
		GameR.async.allowSceneActivation = true;
	}

	/// <summary>
	/// Commits sensitivity and smooth speed through GameR's setters before the load starts. The
	/// loading image uses the same "map" + index name as the scene.
	/// </summary>
	public void ShowProgressUI()
	{
		GameR.SetSensitivityValue(GameR.sensitivityValue);
		GameR.SetSmoothSpeed(GameR.smoothSpeed);
		this.map.spriteName = "map" + GameR.mapManager.curMapIndex;
		this.loadToPlay.PlayForward();
	}

	/// <summary>
	/// Waits one second, then closes the store and returns to the main menu.
	/// </summary>
	private IEnumerator HideWpToMenu()
	{
		yield return new WaitForSeconds(1f);
		this.HideAll();
		MenuFps1.menuScript.ShowMenu(true);
		yield break;
	}

	/// <summary>
	/// Set in Awake; the PlayBtn case reaches the store through it.
	/// </summary>
	public static StoreFps1 storeScript;

	public UILabel label;

	/// <summary>
	/// Tween for the outer store frame; the next five tweens drive the weapon, shop, settings,
	/// level and rank panels.
	/// </summary>
	public AlphaTween storeFps1;

	public AlphaTween wpFps1;

	public AlphaTween shopFps1;

	public AlphaTween setFps1;

	public AlphaTween mapFps1;

	public AlphaTween rankFps1;

	public Transform wpBtn;

	public Transform shopBtn;

	public Transform setBtn;

	public Transform mapBtn;

	public Transform rankBtn;

	/// <summary>
	/// Tab markers indexed as ShowSelectedTab expects: 0 level, 1 weapon, 2 shop, 3 rank, 4
	/// settings.
	/// </summary>
	public Transform[] selectedTab;

	public UILabel coins;

	/// <summary>
	/// One marker per map; slot i matches curMapIndex i + 1, and its parent holds the "lock COIN"
	/// overlay.
	/// </summary>
	public Transform[] maps;

	public Transform[] selectModes;

	public Transform[] modes;

	public UISprite mapSprite;

	public UILabel wpName;

	public UISprite weapon;

	public UILabel power;

	public UILabel frate;

	public UILabel price;

	public GameObject buyBtn;

	public GameObject buyClipBtn;

	public UILabel clipPrice;

	public GameObject equipBtn;

	public GameObject equip;

	public UILabel clips;

	public Transform[] wpList;

	/// <summary>
	/// Filled in Awake from the AK47 sprite size.
	/// </summary>
	private float wpScaleX;

	private float wpScaleY;

	public UISlider smoothSpeedSlider;

	public UILabel smoothSpeedLabel;

	public UISlider sensitivity;

	public UILabel sensitivityValue;

	public UILabel defense;

	public UILabel input;

	public UILabel[] levelModes;

	public UILabel[] customModes;

	public UILabel[] hostageModes;

	public GameObject m4a1Obj;

	public GameObject m249Obj;

	public GameObject allGunsObj;

	public UISprite map;

	/// <summary>
	/// Name of the scene last requested by loadScene.
	/// </summary>
	public static string LScene = "map";

	/// <summary>
	/// Static guard that StartGameDeleay sets and Awake clears, limiting the scene load to one
	/// start.
	/// </summary>
	private static bool bStartScene;

	/// <summary>
	/// 0-based index of the weapon shown in the weapon panel.
	/// </summary>
	private int curWp;

	/// <summary>
	/// Panel open before the level screen; ExitBtn returns to it.
	/// </summary>
	private GameState preState;

	public UILabel coinss;

	public Transform level;

	public Transform lr;

	public Transform gangsterAndAiSet;

	public UILabel modeDesc;

	/// <summary>
	/// Level slots per page; it also scales page numbers into absolute levels.
	/// </summary>
	private int levelCount = 16;

	/// <summary>
	/// 0-based level page; PreBtn keeps it non-negative.
	/// </summary>
	private int curPage;

	/// <summary>
	/// Level highlighted in yellow by ShowMapsInfo, kept in sync with the current mode's manager.
	/// </summary>
	private int curSelectLevel = 1;

	public UILabel eCount;

	public UISlider eAiSlider;

	public UISlider slider;

	public AlphaTween loadToPlay;

	private static Dictionary<string, int> fj;
}
