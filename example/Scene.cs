// The menu scene, built in code as the editor's scene would hold it: the objects, the scripts on
// them with their fields wired, and each button's and slider's handlers. Art and sound are blank
// placeholders. Also the commands that drive it and the screen that shows it.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Everything is static: Build creates the objects once, and Command and Screen find them again in
/// Engine.objects by path, so the names and parents set here are the words a command can use.
/// </summary>
public static class Scene
{
	/// <summary>
	/// The GameObject constructor adds each object to Engine.objects, so creation order here is the
	/// order Screen lists objects and Find searches them; passing active false hides the whole
	/// subtree.
	/// </summary>
	private static GameObject Obj(string name, Transform parent, bool active = true)
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent;
		obj.SetActive(active);
		return obj;
	}

	private static UILabel Label(string name, Transform parent, string text = "")
	{
		UILabel label = Scene.Obj(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// The sprite takes the object's own name, so each Selected marker starts with spriteName
	/// Selected until a script changes it.
	/// </summary>
	private static UISprite Sprite(string name, Transform parent)
	{
		UISprite sprite = Scene.Obj(name, parent).AddComponent<UISprite>();
		sprite.spriteName = name;
		return sprite;
	}

	/// <summary>
	/// The transform is returned so children can hang on the button; a handler shared by many
	/// buttons tells them apart by the clicked object's name through UIButton.current, as
	/// ExitFps1.OnClick does.
	/// </summary>
	private static Transform Button(string name, Transform parent, Action handler)
	{
		UIButton button = Scene.Obj(name, parent).AddComponent<UIButton>();
		button.onClick.Add(handler);
		return button.transform;
	}

	private static UISlider Slider(string name, Transform parent, Action handler)
	{
		UISlider slider = Scene.Obj(name, parent).AddComponent<UISlider>();
		slider.onChange.Add(handler);
		return slider;
	}

	/// <summary>
	/// Panels start inactive; AlphaTween.PlayForward activates them and fades them in.
	/// </summary>
	private static AlphaTween Panel(string name, Transform parent)
	{
		return Scene.Obj(name, parent, false).AddComponent<AlphaTween>();
	}

	public static void Build()
	{
		GameObject root = new GameObject("UI Root");
		Transform ui = root.transform;
		// The root's scripts set their static instances in Awake, which only runs on the next
		// Engine.Frame, so statics such as GameSoundResR.gameSoundRes stay null until Program has
		// waited.
		GameSoundResR sound = root.AddComponent<GameSoundResR>();
		sound.audioSource = root.AddComponent<AudioSource>();
		sound.buttonClick = new AudioClip();
		sound.buyBullet = new AudioClip();
		sound.equip = new AudioClip();
		root.AddComponent<AdmobAds>();
		root.AddComponent<Ads>();

		Loading loading = root.AddComponent<Loading>();
		loading.at = Scene.Panel("Loading", ui);
		Scene.Label("Text", loading.at.transform, "Loading...");

		MenuFps1 menu = root.AddComponent<MenuFps1>();
		menu.at = Scene.Panel("Menu", ui);
		menu.menuFps1 = menu.at.gameObject;
		// Names such as ShopBtn, ExitBtn and Game1 recur on other panels; while two copies are
		// visible, Find returns null for the bare name and the command must say Menu/ShopBtn or
		// Store/ShopBtn.
		foreach (string name in new string[] { "PlayBtn", "ShopBtn", "SettingBtn", "MoreBtn", "ExitBtn", "ShareBtn", "RateBtn", "Game1", "GetFreeCoinsBtn" })
		{
			Scene.Button(name, menu.at.transform, menu.OnClick);
		}

		StoreFps1 store = root.AddComponent<StoreFps1>();
		// This one delegate serves every StoreFps1 button below, including PopUp's PlayBtn1.
		Action click = store.OnClick;
		store.storeFps1 = Scene.Panel("Store", ui);
		Transform bar = store.storeFps1.transform;
		store.label = Scene.Label("Title", bar);
		store.coins = Scene.Label("Coins", bar);
		string[] tabs = { "LevelBtn", "weaponBtn", "ShopBtn", "rankBtn", "SettingBtn" };
		// Each tab button gets a child sprite named Selected; selectedTab keeps the tabs' order,
		// so index 0 is LevelBtn's marker and 4 is SettingBtn's.
		store.selectedTab = tabs.Select(tab => Scene.Sprite("Selected", Scene.Button(tab, bar, click)).transform).ToArray();
		Scene.Button("CoinsBtn", bar, click);
		Scene.Button("ExitBtn", bar, click);

		store.wpFps1 = Scene.Panel("Weapon", ui);
		Transform wp = store.wpFps1.transform;
		store.wpName = Scene.Label("Name", wp);
		store.weapon = Scene.Sprite("Gun", wp);
		store.weapon.localSize = new Vector2(256f, 128f);
		store.weapon.atlas = new UIAtlas();
		// The atlas lists one entry, AK47 at 256 by 128, the same size as the sprite's localSize.
		store.weapon.atlas.spriteList.Add(new UISpriteData { name = "AK47", width = 256, height = 128 });
		store.power = Scene.Label("Power", wp);
		store.frate = Scene.Label("FireRate", wp);
		store.clips = Scene.Label("Clips", wp);
		store.price = Scene.Label("Price", wp);
		store.buyBtn = Scene.Button("BuyBtn", wp, click).gameObject;
		store.buyClipBtn = Scene.Button("BuyClipBtn", wp, click).gameObject;
		// The clip price label sits under the buy-clip button, so deactivating that button also
		// hides the price.
		store.clipPrice = Scene.Label("ClipPrice", store.buyClipBtn.transform);
		store.equipBtn = Scene.Button("EquipBtn", wp, click).gameObject;
		store.equip = Scene.Label("Equipped", wp, "Equipped").gameObject;
		Scene.Button("PlayBtn", wp, click);
		// Six slots, WeaponW1 to WeaponW6, one per row of WeaponManagerR's table; each has a Name
		// label, a Price label nested in a Price object (path WeaponW1/Price/Price), an empty
		// Sprite object and a lock sprite.
		store.wpList = new Transform[6];
		for (int i = 0; i < store.wpList.Length; i++)
		{
			Transform weapon = store.wpList[i] = Scene.Button("WeaponW" + (i + 1), wp, click);
			Scene.Label("Name", weapon);
			Scene.Label("Price", Scene.Obj("Price", weapon).transform);
			Scene.Obj("Sprite", weapon);
			Scene.Sprite("lock", weapon);
		}

		store.shopFps1 = Scene.Panel("Shop", ui);
		foreach (string name in new string[] { "FreeCoinsBtn", "WatchVideoCoinsBtn", "GetFreeCoinsBtn", "Game1" })
		{
			Scene.Button(name, store.shopFps1.transform, click);
		}

		store.setFps1 = Scene.Panel("Setting", ui);
		Transform setting = store.setFps1.transform;
		store.sensitivity = Scene.Slider("Sensitivity", setting, store.SensitivityChange);
		store.sensitivityValue = Scene.Label("SensitivityValue", setting);
		store.smoothSpeedSlider = Scene.Slider("SmoothSpeed", setting, store.SmoothSpeedChange);
		store.smoothSpeedLabel = Scene.Label("SmoothSpeedValue", setting);
		store.defense = Scene.Label("Defense", setting);
		store.input = Scene.Label("Input", setting);
		Scene.Button("Upgrade", setting, click);

		store.rankFps1 = Scene.Panel("Rank", ui);
		Transform rank = store.rankFps1.transform;
		store.levelModes = new UILabel[4];
		store.customModes = new UILabel[4];
		store.hostageModes = new UILabel[4];
		for (int i = 0; i < 4; i++)
		{
			Transform map = Scene.Obj("Map" + (i + 1), rank).transform;
			// All four maps reuse the names Map1Mode1 to Map1Mode3, told apart only by their
			// parent, so a command must say Map3/Map1Mode2; the arrays hold each button's Level
			// label.
			store.levelModes[i] = Scene.Label("Level", Scene.Button("Map1Mode1", map, click));
			store.customModes[i] = Scene.Label("Level", Scene.Button("Map1Mode2", map, click));
			store.hostageModes[i] = Scene.Label("Level", Scene.Button("Map1Mode3", map, click));
		}
		Scene.Button("ACBtn", rank, click);
		Scene.Button("Task", rank, click);

		store.mapFps1 = Scene.Panel("Level", ui);
		Transform level = store.mapFps1.transform;
		store.coinss = Scene.Label("Coins", level);
		store.modeDesc = Scene.Label("ModeDesc", level);
		string[] modes = { "01CompetitiveBtn", "02BreakBombBtn", "03RescueHostageBtn" };
		// selectModes follows the modes array: index 0 is 01CompetitiveBtn's marker, 2 is
		// 03RescueHostageBtn's.
		store.selectModes = modes.Select(mode => Scene.Sprite("Selected", Scene.Button(mode, level, click)).transform).ToArray();
		store.maps = new Transform[6];
		for (int i = 0; i < store.maps.Length; i++)
		{
			// Names run mission01 to mission06; maps[i] holds the Selected marker of mission i+1.
			Transform mission = Scene.Button("mission0" + (i + 1), level, click);
			store.maps[i] = Scene.Sprite("Selected", mission).transform;
			Scene.Label("Result", Scene.Obj("lock COIN", mission).transform);
		}
		Scene.Button("ExitBtn", level, click);
		store.lr = Scene.Obj("LR", level).transform;
		Scene.Button("PreBtn", store.lr, click);
		Scene.Button("NextBtn", store.lr, click);
		store.level = Scene.Obj("Levels", level).transform;
		// Sixteen slots, Level1 to Level16, each with a Num1 label, a background and three star
		// sprites.
		for (int i = 1; i <= 16; i++)
		{
			Transform slot = Scene.Button("Level" + i, store.level, click);
			Scene.Label("Num1", slot);
			Scene.Sprite("Background", slot);
			Scene.Sprite("Stars1", slot);
			Scene.Sprite("Stars2", slot);
			Scene.Sprite("Stars3", slot);
		}
		store.gangsterAndAiSet = Scene.Obj("Competitive", level).transform;
		store.eCount = Scene.Label("ECount", store.gangsterAndAiSet);
		Scene.Button("Add", store.gangsterAndAiSet, click);
		Scene.Button("Reduce", store.gangsterAndAiSet, click);
		store.eAiSlider = Scene.Slider("AI", store.gangsterAndAiSet, store.AiSliderChange);

		store.loadToPlay = Scene.Panel("Progress", ui);
		store.map = Scene.Sprite("Map", store.loadToPlay.transform);
		// The progress slider gets no handler, so setting its value runs nothing.
		store.slider = Scene.Obj("Slider", store.loadToPlay.transform).AddComponent<UISlider>();

		PopUp popUp = root.AddComponent<PopUp>();
		popUp.at = Scene.Panel("PopUp", ui);
		Scene.Button("PlayBtn1", popUp.at.transform, click);

		LevelInfoFps1 levelInfo = root.AddComponent<LevelInfoFps1>();
		levelInfo.at = Scene.Panel("LevelInfo", ui);
		levelInfo.info = Scene.Label("Info", levelInfo.at.transform);
		Scene.Button("StartBtn", levelInfo.at.transform, levelInfo.OnClick);

		root.AddComponent<MapFps1>().at = Scene.Panel("MapView", ui);

		ExitFps1 exit = root.AddComponent<ExitFps1>();
		exit.at = Scene.Panel("Exit", ui);
		Scene.Label("Text", exit.at.transform, "Leave the game?");
		// quitBtn is kept so ShowExit(false) can hide it; every dialog button shares exit.OnClick.
		exit.quitBtn = Scene.Button("Quit", exit.at.transform, exit.OnClick).gameObject;
		foreach (string name in new string[] { "Cancel", "Game1", "Game2", "Game3", "Game4" })
		{
			Scene.Button(name, exit.at.transform, exit.OnClick);
		}

		ShowMessage message = root.AddComponent<ShowMessage>();
		message.at = Scene.Panel("Message", ui);
		message.text = Scene.Label("Text", message.at.transform);
	}

	/// <summary>
	/// Frames run are seconds / step, rounded: 3 s gives 60 frames, 1 s gives 20; a negative or
	/// tiny value runs none.
	/// </summary>
	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / Engine.step); i++)
		{
			Engine.Frame();
		}
	}

	/// <summary>
	/// The path leaves out UI Root: a child of the root gives just its name, so a tab marker reads
	/// Store/LevelBtn/Selected, while the root itself gives UI Root.
	/// </summary>
	private static string Path(GameObject obj)
	{
		Transform parent = obj.transform.parent;
		return parent == null || parent.parent == null ? obj.name : Scene.Path(parent.gameObject) + "/" + obj.name;
	}

	/// <summary>The one visible T named name, or ending in "/name" with its parents; else null.</summary>
	public static T Find<T>(string name) where T : class
	{
		// The added slashes match whole segments only, so ShopBtn finds Menu/ShopBtn but Btn finds
		// nothing; no match and several matches both give null.
		T[] found = Engine.objects.Where(o => o.activeInHierarchy && ("/" + Scene.Path(o)).EndsWith("/" + name)).Select(o => o.GetComponent<T>()).Where(c => c != null).ToArray();
		return found.Length == 1 ? found[0] : null;
	}

	/// <summary>Runs one command; returns what is said instead when it can't.</summary>
	public static string Command(string line)
	{
		// At most three words: for "type Title Hello world", words[2] keeps "Hello world" with its
		// space.
		string[] words = line.Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return "Commands: a button's name (parent/name where several show), back, slide NAME VALUE, type NAME TEXT, wait SECONDS, quit";
		}
		// All three lookups run first; the checks then go back, wait, slide, type, button, so
		// those keywords win over any button of the same name.
		UISlider slider = words.Length == 3 && words[0] == "slide" ? Scene.Find<UISlider>(words[1]) : null;
		UILabel label = words.Length >= 2 && words[0] == "type" ? Scene.Find<UILabel>(words[1]) : null;
		UIButton button = Scene.Find<UIButton>(words[0]);
		float number;
		if (words[0] == "back")
		{
			Engine.PressKey(KeyCode.Escape);
		}
		else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
		{
			Scene.Wait(number);
		}
		else if (slider != null && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
		{
			slider.value = number;
		}
		else if (label != null)
		{
			// "type" with only a name clears the label.
			label.text = words.Length == 3 ? words[2] : string.Empty;
		}
		else if (button != null)
		{
			button.OnClick();
		}
		else
		{
			// A returned string means nothing ran; Program prints it and skips the one-second wait
			// and the screen.
			return "Nothing visible to run: " + line;
		}
		return null;
	}

	/// <summary>The state, the loaded scene, and each visible label, sprite, slider and button.</summary>
	public static string Screen()
	{
		StringBuilder screen = new StringBuilder("state " + GameR.gameState + ", scene " + Application.loadedLevel);
		// Hidden subtrees are skipped; the rest are listed in creation order.
		foreach (GameObject obj in Engine.objects.Where(o => o.activeInHierarchy))
		{
			string path = Scene.Path(obj);
			UILabel label = obj.GetComponent<UILabel>();
			UISprite sprite = obj.GetComponent<UISprite>();
			UISlider slider = obj.GetComponent<UISlider>();
			if (label != null)
			{
				screen.Append("\nlabel " + path + " = " + label.text);
			}
			if (sprite != null)
			{
				screen.Append("\nsprite " + path + " = " + sprite.spriteName + " " + sprite.color);
			}
			if (slider != null)
			{
				// Slider values print with two decimals in the invariant culture, for example
				// 0.50.
				screen.Append("\nslider " + path + " = " + slider.value.ToString("0.00", CultureInfo.InvariantCulture));
			}
			if (obj.GetComponent<UIButton>() != null)
			{
				screen.Append("\nbutton " + path);
			}
		}
		return screen.ToString();
	}
}
