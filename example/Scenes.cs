// The host's part of the scene files: the boot object and the scene and popup prefabs, with every
// object, name and field value that the scripts read. Art is blank placeholders.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Every camera made by camera() drops this layer from its culling mask, and the duck prefab
	/// puts all of its objects on it, so a duck is drawn only once its layer is changed. Host.show
	/// also skips ducks still on this layer.
	/// </summary>
	public const int HiddenLayer = 15;

	/// <summary>
	/// Root of every prefab. node() puts an object here whenever its parent is null, so it must
	/// exist before the first node call; build creates it first for that reason.
	/// </summary>
	static GameObject sPrefabs;
	static GameObject sDuckPrefab;

	/// <summary>Builds the prefabs under one inactive root, then the boot object that starts the game.</summary>
	public static GameObject build()
	{
		sPrefabs = new GameObject("Prefabs");
		// The root is made inactive before anything is added under it, so no prefab object is ever
		// active in the hierarchy. As in Unity, their scripts then do not run, and Host.show skips
		// them.
		sPrefabs.SetActive(false);
		// The duck prefab is built before levels() and gamePlay(), which both store it; built any
		// later, they would store null.
		sDuckPrefab = duck();

		GameObject lBoot = new GameObject("Boot");
		// The boot object stays inactive while its components are added and their fields filled.
		// As in Unity, components on an inactive object are not woken until it is activated at the
		// end, so they wake with every field set.
		lBoot.SetActive(false);
		GameDirector lDirector = lBoot.AddComponent<GameDirector>();
		lDirector.mFirstScene = "Loading";
		// Scenes are listed as Loading, MainMenu, GamePlay, and mFirstScene picks the first of
		// them by name.
		lDirector.mArrScenes = new[] { scene("Loading", loading()), scene("MainMenu", mainMenu()), scene("GamePlay", gamePlay()) };
		lBoot.AddComponent<GameDataManager>();
		lBoot.AddComponent<LevelManager>()._level = levels();
		lBoot.AddComponent<GunLevels>()._level = rifles();
		PlayAudioSounds lAudio = lBoot.AddComponent<PlayAudioSounds>();
		lAudio.mArrClips = new[] { clip("Button"), clip("BgMusic"), clip("Gun1Fire"), clip("Gun2Fire"), clip("Gun3Fire"), clip("Gun4Fire") };
		// Two sources on one object: the first added is used for sound effects, the second for
		// music.
		lAudio.mSoundSource = lBoot.AddComponent<AudioSource>();
		lAudio.mMusicSource = lBoot.AddComponent<AudioSource>();
		lBoot.SetActive(true);
		return lBoot;
	}

	static SceneData scene(string name, GameObject prefab)
	{
		SceneData lData = new SceneData();
		lData._sceneName = name;
		lData._scenePrefab = prefab;
		return lData;
	}

	static Level[] levels()
	{
		// Values grow with the index i. Level 1 has speed 5 and a duck cost of 10; level 10 has
		// speed 14 and a duck cost of 55. The level-up limit runs from 3 to 12, and every level
		// allows 5 misses.
		Level[] lLevels = new Level[10];
		for(int i = 0; i < lLevels.Length; i++){
			Level l = new Level();
			l._levelName = "Level " + (i + 1);
			l._target = new[] { sDuckPrefab };
			l._targetCreationPoint = new[] { 0f };
			l._targetSpeed = new[] { 5f + i };
			l._misHitLimit = 5;
			// This parses as (2 + i / 2 > 4) ? 4 : 2 + i / 2 with integer division. So i of 0 and
			// 1 give 2 ducks, 2 and 3 give 3, and 4 to 9 are capped at 4.
			l._NumberofDuck = 2 + i / 2 > 4 ? 4 : 2 + i / 2;
			l._levelUpLimit = 3 + i;
			l._DuckCost = 10 + 5 * i;
			// Only the first level uses walk; every later level uses run.
			l._currenDeerAnymation = i == 0 ? Level.eDeerAnymation.walk : Level.eDeerAnymation.run;
			lLevels[i] = l;
		}
		return lLevels;
	}

	static GunLevelManager[] rifles()
	{
		// The order fixes the gun numbers GunLevels uses. CurrentLevelData(2) and GunPricTable(2)
		// read the Mauser, price 1000, while MagazinePricTable(1) uses its index unchanged and
		// also reads the Mauser, 450. The weapon prefabs in gamePlay keep the same order.
		return new[] {
			rifle("Winchester Rifle", 5, 2.0f, 0.5f, 3, 400, 0, GunLevelManager.eZoomType.OneX),
			rifle("Mauser Rifle", 6, 1.8f, 0.4f, 3, 450, 1000, GunLevelManager.eZoomType.twoX),
			rifle("Savage Rifle", 8, 1.5f, 0.3f, 4, 500, 2500, GunLevelManager.eZoomType.FourX),
			rifle("Modern Rifle", 10, 1.2f, 0.2f, 5, 600, 5000, GunLevelManager.eZoomType.FourX) };
	}

	static GunLevelManager rifle(string name, int bullets, float reload, float frequency, int magazines, int magazinePrice, int price, GunLevelManager.eZoomType zoom)
	{
		GunLevelManager r = new GunLevelManager();
		r._GunName = name;
		r.NumberOfBullet = bullets;
		r.GunReloadingTime = reload;
		r.FireingFrequncy = frequency;
		r.TotalNoOfMagazine = magazines;
		r.MagazinePrice = magazinePrice;
		r.GunPrice = price;
		r._currenZoomType = zoom;
		return r;
	}

	// ------------------------------------------------------------------ building blocks

	static GameObject node(string name, GameObject parent, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		// A null parent means the prefab root. Scene roots, items managers, weapons, the tracker
		// marker and the blood effect all start there, inactive.
		go.transform.parent = parent == null ? sPrefabs.transform : parent.transform;
		// The position is local, so a child's x and y add to its parent's; this is how popup
		// contents move with their popup.
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static T named<T>(string name) where T : Object, new()
	{
		T o = new T();
		o.name = name;
		return o;
	}
	static Texture2D tex(string name) { return named<Texture2D>(name); }
	static AudioClip clip(string name) { return named<AudioClip>(name); }
	static Material mat(string name) { return named<Material>(name); }

	/// <summary>A blank image at x, y (screen fractions, from its parent), w by h pixels.</summary>
	static GUITexture image(string name, GameObject parent, float x, float y, float w = 80, float h = 50, Texture2D texture = null)
	{
		GUITexture t = node(name, parent, x, y).AddComponent<GUITexture>();
		// The image is centred on its position: the default 80 by 50 gives Rect(-40, -25, 80, 50).
		t.pixelInset = new Rect(-w / 2, -h / 2, w, h);
		t.texture = texture;
		return t;
	}

	static GUIItemButton button(string name, GameObject parent, float x, float y, bool disabled = false, float w = 80, float h = 50)
	{
		GUIItemButton b = image(name, parent, x, y, w, h).gameObject.AddComponent<GUIItemButton>();
		b.mIsDisabled = disabled;
		return b;
	}

	/// <summary>An item that can't be disabled: the scripts keep no field for it.</summary>
	static GUIItem plain(string name, GameObject parent, float x, float y)
	{
		// With GUIItem but no GUIItemButton, Host.show never marks it (off).
		return image(name, parent, x, y).gameObject.AddComponent<GUIItem>();
	}

	static GUIText text(string name, GameObject parent, float x, float y, string value = "")
	{
		GUIText t = node(name, parent, x, y).AddComponent<GUIText>();
		t.text = value;
		return t;
	}

	static Camera camera(string name, GameObject parent, float x = 0, float y = 0, float z = -10)
	{
		Camera c = node(name, parent, x, y, z).AddComponent<Camera>();
		// ~(1 << 15) keeps every layer but HiddenLayer; that bit alone is 32768.
		c.cullingMask = ~(1 << HiddenLayer);
		return c;
	}

	/// <summary>A main-menu popup, moved in and out by its own actions.</summary>
	static GameObject popup(string name, GameObject parent, float x, float y)
	{
		// Popup roots sit at z 5, the same depth the hunt popup roots use, against z 0 for the
		// other items.
		GameObject p = node(name, parent, x, y, 5);
		p.AddComponent<CMoveTo>();
		p.AddComponent<CEaseExponential>();
		p.AddComponent<CCallFunc>();
		p.AddComponent<CSequence>();
		return p;
	}

	// ------------------------------------------------------------------ scenes

	static GameObject loading()
	{
		GameObject s = node("Loading", null);
		s.AddComponent<Loading>();
		camera("LoadingCamera", s);
		text("LoadingText", s, 0.5f, 0.5f, "Loading...");
		return s;
	}

	static GameObject mainMenu()
	{
		GameObject s = node("MainMenu", null);
		s.AddComponent<MainMenuScene>();
		camera("PopUpCamera", s);
		node("BackGround", s).AddComponent<Renderer>().sharedMaterial = mat("MenuBackground");
		Cube lCube = node("BackGroundCube", s).AddComponent<Cube>();
		lCube._fSpeed = 0.05f;
		lCube._Wave = _WaveName.sin;
		// The items-manager prefab is built with a null parent, so it sits inactive under the
		// prefab root, and this screen manager is the only holder of it.
		node("ScreenManager", s).AddComponent<MainMenuScreenManager>().mArrItemsManagerPrefabs = new[] { mainMenuItems() };
		return s;
	}

	static GameObject mainMenuItems()
	{
		GameObject m = node("MainMenuItemsManager", null);
		MainMenuItemsManager mm = m.AddComponent<MainMenuItemsManager>();
		ButtonSelection lSelection = m.AddComponent<ButtonSelection>();
		mm._buttonselection = lSelection;
		// Index 0 is forest and 1 is snow, in both arrays here and in the duck's DeerMaterials.
		mm._BackGroundTexture = new[] { tex("ForestBackground"), tex("SnowBackground") };
		mm.BgMaterial = new[] { mat("ForestMaterial"), mat("SnowMaterial") };
		mm._ControlLvlImg = new[] { tex("AccelerometerOn"), tex("JoystickOn"), tex("ControlOff") };

		// One GUIText fills both fields, so a write through either changes the same text.
		mm.mCoins = mm._TotalCoin = text("Coins", m, 0.12f, 0.92f);
		mm.AddCoinBtn = button("1_1_Coins_AddButton", m, 0.25f, 0.92f, false, 50, 40);
		mm.SettingBtn = button("5_1_Setting_Button", m, 0.9f, 0.1f);
		mm.AddRemoveBtn = button("5_2_RemoveAds_Button", m, 0.75f, 0.1f);
		mm._AdsRemoveText = text("AdsRemoveText", m, 0.75f, 0.03f, "Remove Ads");
		plain("5_3_GameCenter_Button", m, 0.6f, 0.1f);

		string[] lGunNames = { "3_1_gun", "3_2_gun", "4_1_gun", "4_2_gun" };
		GUIItemButton[] lGuns = new GUIItemButton[4];
		GUIItemButton[] lPlus = new GUIItemButton[4];
		mm.mArrGunBestKills = new GUIText[4];
		mm._TotalMagazine = new GUIText[4];
		mm.mArrLockImages = new GameObject[3];
		mm.mGunImage = new GameObject[3];
		lSelection.ButtonNormalIamge = new Texture2D[4];
		lSelection.ButtonSelectedImage = new Texture2D[4];
		for(int i = 0; i < 4; i++){
			// Guns sit at x 0.2, 0.4, 0.6 and 0.8. Each plus button is 0.06 to the right and 0.07
			// lower, with the magazine and best-kill texts below it.
			float x = 0.2f + 0.2f * i;
			lSelection.ButtonNormalIamge[i] = tex("GunNormal" + (i + 1));
			lSelection.ButtonSelectedImage[i] = tex("GunSelected" + (i + 1));
			lGuns[i] = button(lGunNames[i] + "_image", m, x, 0.6f, false, 140, 100);
			// Each gun button starts with its normal image; ButtonSelection keeps the selected
			// image at the same index.
			lGuns[i].GetComponent<GUITexture>().texture = lSelection.ButtonNormalIamge[i];
			lPlus[i] = button(lGunNames[i] + "_Magazine_Addimage", m, x + 0.06f, 0.53f, false, 40, 40);
			// The plus button is raised to z 1, one step above the gun image at z 0.
			lPlus[i].transform.localPosition += new Vector3(0, 0, 1);
			mm._TotalMagazine[i] = text("Magazines" + (i + 1), m, x, 0.45f);
			mm.mArrGunBestKills[i] = text("BestKill" + (i + 1), m, x, 0.38f);
			// Only guns 2 to 4 get a lock and a locked-gun picture, placed where the button is.
			// The index is i - 1, so slot 0 belongs to gun 2.
			if(i > 0){
				mm.mArrLockImages[i - 1] = image("Lock" + (i + 1), m, x, 0.6f, 30, 30).gameObject;
				mm.mGunImage[i - 1] = image("LockedGun" + (i + 1), m, x, 0.6f, 140, 100).gameObject;
			}
		}
		mm.Gun1 = lGuns[0]; mm.Gun2 = lGuns[1]; mm.Gun3 = lGuns[2]; mm.Gun4 = lGuns[3];
		mm.AddMagazineBtn1 = lPlus[0]; mm.AddMagazineBtn2 = lPlus[1]; mm.AddMagazineBtn3 = lPlus[2]; mm.AddMagazineBtn4 = lPlus[3];
		mm._bulletButton = new GUITexture[4];
		lSelection._button = new GUITexture[4];
		lSelection._plusButton = new GUITexture[4];
		for(int i = 0; i < 4; i++){
			// The plus buttons' GUITextures are shared: mm._bulletButton and
			// lSelection._plusButton hold the same objects.
			mm._bulletButton[i] = lSelection._plusButton[i] = lPlus[i].GetComponent<GUITexture>();
			lSelection._button[i] = lGuns[i].GetComponent<GUITexture>();
		}
		// Both fields now point to one array, so setting an element through either shows through
		// the other.
		lSelection._gunButton = lSelection._button;

		// A full-screen 800 by 480 layer with no texture, starting at alpha 0. Its name holds
		// "Alpha", so Host.show lists it with its alpha.
		mm.mAlphaLayer = image("AlphaLayer", m, 0.5f, 0.5f, 800, 480);
		mm.mAlphaLayer.color = new Color(1, 1, 1, 0);
		mm.mAlphaLayer.gameObject.AddComponent<CChangeColorGUITexture>();

		// Popups start above the screen, at y 1.5 to 2, and their children take their offsets from
		// there; GunName, for example, ends up at 1.65. Host.find and Host.show ignore them until
		// the popup is moved into the 0 to 1 range.
		GameObject p = mm.mPurchasePopUp = popup("PurchasePopUp", m, 0.5f, 1.5f);
		mm._GunName = text("GunName", p, 0, 0.15f);
		mm._GunUnLockPrice = text("GunUnLockPrice", p, 0, 0.05f);
		// Popup buttons start with mIsDisabled set; the plain items have no such flag.
		mm.mBuyBtton = button("BuyButton", p, -0.1f, -0.1f, true);
		mm.mCancelButton = button("CancelButton", p, 0.1f, -0.1f, true);

		p = mm.mBuyMagazinePopUp = popup("BuyMagazinePopUp", m, 0.5f, 2f);
		mm._TotalMagazineForSelectedGunDisply = text("MagazineCount", p, 0, 0.42f);
		plain("BuyMagazineBtn1", p, -0.3f, 0.35f);
		mm.MagazineBuy2 = button("BuyMagazineBtn2", p, -0.1f, 0.35f, true);
		mm.MagazineBuy3 = button("BuyMagazineBtn3", p, 0.1f, 0.35f, true);
		mm.MagazineBuy4 = button("BuyMagazineBtn4", p, 0.3f, 0.35f, true);
		mm.MagazineCloseBtn = button("CloseBuyMagazinePupUp", p, 0.4f, 0.85f, true);

		p = mm.mSettingPopUp = popup("SettingPopUp", m, 0.5f, 1.5f);
		mm._AccelarationBtn = button("AccelarationBtn", p, -0.2f, 0.35f);
		mm._JoisticBtn = button("JoisticBtn", p, 0.2f, 0.35f);
		mm._AccelartionImg = image("AccelartionImg", p, -0.2f, 0.27f, 60, 30);
		mm._JoisticImg = image("JoisticImg", p, 0.2f, 0.27f, 60, 30);
		// Each on/off pair shares one position.
		mm.mSFXOnBtn = button("SFXButtonOn", p, -0.2f, -0.1f).gameObject;
		mm.mSFXOffBtn = button("SFXButtonOff", p, -0.2f, -0.1f).gameObject;
		mm.mMusicsOnButton = button("MusicsButtonOn", p, 0.2f, -0.1f).gameObject;
		mm.mMusicsOffButton = button("MusicsButtonOff", p, 0.2f, -0.1f).gameObject;
		// The bar runs between the limit marks at -0.4 and 0.4 from the popup's centre, and the
		// scale knob starts in the middle.
		mm._LineBar = image("LineBar", p, 0, -0.25f, 600, 10);
		mm._LeftLimitImg = image("LeftLimit", p, -0.4f, -0.25f, 10, 30);
		mm._RightLimitImg = image("RightLimit", p, 0.4f, -0.25f, 10, 30);
		mm.SettingScale = image("SettingScale", p, 0, -0.25f, 20, 40);
		mm.mColseSettingBtton = button("CloseSettingPopUp", p, 0.4f, 0.4f, true);

		p = mm.mBuyCoinsPopUp = popup("BuyCoinsPopUp", m, 0.5f, 1.55f);
		mm.CoinsBuyBtn1 = button("BuyCoinBtn1", p, -0.3f, -0.15f, true);
		mm.CoinsBuyBtn2 = button("BuyCoinBtn2", p, -0.1f, -0.15f, true);
		mm.CoinsBuyBtn3 = button("BuyCoinBtn3", p, 0.1f, -0.15f, true);
		plain("BuyCoinBtn4", p, 0.3f, -0.15f);
		plain("CloseBuyCoinPupUp", p, 0.4f, 0.36f);

		p = mm.mLowBalanceMsgPopUp = popup("LowBalanceMsgPopUp", m, 0.5113928f, 1.5f);
		text("LowBalanceText", p, 0, 0.1f, "Not enough coins. Buy coins?");
		mm.LowBalanceMsgYesBtn = button("Yes", p, -0.1f, -0.1f, true);
		mm.LowBalanceMsgNoBtn = button("No", p, 0.1f, -0.1f, true);
		return m;
	}

	static GameObject gamePlay()
	{
		GameObject s = node("GamePlay", null);
		GamePlayScene g = s.AddComponent<GamePlayScene>();
		g.GameOverLimit = 5;

		// The weapon camera sits at y 5, z -10. The play camera is its child at local 0, so it
		// follows it.
		Camera lWeaponCamera = camera("WeaponCamera", s, 0, 5);
		g.mAccelerometerHandler = lWeaponCamera.gameObject.AddComponent<AccelerometerPanning>();
		g.mAccelerometerHandler.mMovementAllowedInDirectionX = 8;
		g.mAccelerometerHandler.mMovementAllowedInDirectionY = 4;
		Camera lPlayCamera = camera("PlayCamera", lWeaponCamera.gameObject, 0, 0, 0);
		lPlayCamera.orthographicSize = 12;
		// The tag makes this play camera Camera.main, which OnScreenObjectTracker measures
		// against. Host.show reports its orthographicSize of 12 as the zoom.
		lPlayCamera.gameObject.tag = "MainCamera";

		node("HudScreenManager", s).AddComponent<HudLayerScreenManager>().mArrItemsManagerPrefabs = new[] { hud() };
		node("PopUpScreenManager", s).AddComponent<PopUpScreenManager>().mArrItemsManagerPrefabs = new[] {
			paused(), gameOver(), revive(), buyCoins(), reload(), buyMagazines() };

		GUITexture lAlpha = image("PopUpAlphaLayer", s, 0.5f, 0.5f, 800, 480);
		// Black at alpha 0. AlphaLayerHandler on the same object fades only the alpha, so the
		// black stays.
		lAlpha.color = new Color(0, 0, 0, 0);
		g.mPopUpAlphaLayer = lAlpha.gameObject.AddComponent<AlphaLayerHandler>();

		OnScreenObjectTracker lTracker = node("ObjectTracker", s).AddComponent<OnScreenObjectTracker>();
		// The 20 by 20 marker is built with a null parent, so it stays inactive under the prefab
		// root; the tracker works from copies of it.
		lTracker.mTrackerPrefab = image("Tracker", null, 0, 0, 20, 20).gameObject;

		WeaponsManager w = g.mWeaponsManager = node("WeaponsManager", s).AddComponent<WeaponsManager>();
		w.mWeaponCamera = lWeaponCamera;
		w.mPlaySceanCamera = lPlayCamera;
		w.mArrWeaponsPrefabs = new[] {
			node("WinchesterRifle", null).AddComponent<WinchesterRifle>().gameObject,
			node("MauserRifle", null).AddComponent<MauserRifle>().gameObject,
			node("SavageRifle", null).AddComponent<SavageRifle>().gameObject,
			node("ModernRifle", null).AddComponent<ModernRifle>().gameObject };

		DucksManager d = g.mDucksManager = node("DucksManager", s).AddComponent<DucksManager>();
		// The same duck prefab that each level lists as its only target.
		d.mNormalDuckPrefab = sDuckPrefab;
		return s;
	}

	/// <summary>root, then "duck_animation" with the duck, its animation and body collider, then the body
	/// renderer and the two leg colliders.</summary>
	static GameObject duck()
	{
		GameObject lRoot = node("NormalDuck", null);
		GameObject lAnimated = node("duck_animation", lRoot);
		NormalDuck n = lAnimated.AddComponent<NormalDuck>();
		lAnimated.AddComponent<Animation>();
		BoxCollider lBody = lAnimated.AddComponent<BoxCollider>();
		lBody.size = new Vector3(3, 1.5f, 1);
		n.mDuckCollider = lBody;
		n.mYxies = new[] { 2f, 5f, 8f };
		n.mDuckCreateBoundXaxis = 30;
		n.DeerMaterials = new[] { mat("DuckForest"), mat("DuckSnow") };
		n.mDuckRenderer = node("body", lAnimated).AddComponent<SkinnedMeshRenderer>();
		// The renderer starts with the forest material, index 0 of DeerMaterials.
		n.mDuckRenderer.sharedMaterial = n.DeerMaterials[0];
		node("Leg1", lAnimated, -0.5f, -1).AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.5f, 0.3f);
		node("Leg2", lAnimated, 0.5f, -1).AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.5f, 0.3f);
		// Built with a null parent, the blood effect sits under the prefab root rather than under
		// the duck, so the layer loop below does not touch it.
		n._ParticalEfectCubePrefab = node("BloodEffect", null);
		// With true, inactive objects and the root's own Transform are included, so every part of
		// the duck ends up on HiddenLayer.
		foreach(Transform t in lRoot.GetComponentsInChildren<Transform>(true)){
			t.gameObject.layer = HiddenLayer;
		}
		return lRoot;
	}

	// ------------------------------------------------------------------ HUD and hunt popups

	static GameObject hud()
	{
		GameObject m = node("HudLayerItemsManager", null);
		HudLayerItemsManager h = m.AddComponent<HudLayerItemsManager>();
		h.mDucksKilledText = text("Kills", m, 0.08f, 0.92f, "0");
		h.mDucksEscapedText = text("Escaped", m, 0.08f, 0.85f, "0");
		h.mCoinRemainingText = text("Coins", m, 0.2f, 0.92f);
		h._AddCoinBtn = button("AddCoinBtn", m, 0.3f, 0.92f, false, 40, 40);
		h.mBulletsRemainingText = text("Bullets", m, 0.6f, 0.06f);
		h.mMagazineRemaingText = text("Magazines", m, 0.7f, 0.06f);
		// The loop bound is inclusive, so there are eleven textures, Bullets0 to Bullets10.
		h.mBulletTupe = new Texture2D[11];
		for(int i = 0; i <= 10; i++){
			h.mBulletTupe[i] = tex("Bullets" + i);
		}
		h.mBulletTexture = image("BulletImage", m, 0.6f, 0.14f, 100, 20);
		h.mTypeOfLife = new[] { tex("LifeMissed"), tex("Life") };
		h.mLifeCollection = new GUITexture[5];
		for(int i = 0; i < 5; i++){
			// Lives run from x 0.40 to 0.56 in steps of 0.04. Each starts with mTypeOfLife[1], the
			// Life texture; index 0 is the missed one.
			h.mLifeCollection[i] = image("Life" + (i + 1), m, 0.4f + 0.04f * i, 0.92f, 20, 20, h.mTypeOfLife[1]);
		}
		// The pause and zoom buttons are stored in no field.
		button("PauseButton", m, 0.95f, 0.92f, false, 50, 50);
		button("Zoom", m, 0.85f, 0.45f, false, 60, 60);
		h.mReloadButton = button("ReloadButton", m, 0.5f, 0.3f).gameObject;
		h.mAddMagazineButton = button("AddMagazineButton", m, 0.5f, 0.2f).gameObject;
		h.mReloadTextImage = image("ReloadText", m, 0.5f, 0.4f);
		h.mReloadingTextImage = image("ReloadingText", m, 0.5f, 0.5f);
		h._FireBtnForAccelaration = button("FireWeaponButtonForAccelaratoin", m, 0.85f, 0.2f, false, 120, 120);
		h._FireBtnForJoistic = button("FireWeaponButton", m, 0.85f, 0.2f, false, 120, 120);
		// Both fire buttons share one place, and mFireWeaponButton starts as the joystick one.
		h.mFireWeaponButton = h._FireBtnForJoistic.gameObject;
		h._JoistickBg = image("JoystickBg", m, 0.15f, 0.2f, 120, 120);
		// The joystick component sits on the background image; the knob is a separate image at the
		// same centre.
		h._movingJoyStick = h._JoistickBg.gameObject.AddComponent<CircularJoyStick>();
		h._JoistBtn = image("JoystickKnob", m, 0.15f, 0.2f, 40, 40);
		h._TabToSute = text("TapToShoot", m, 0.5f, 0.7f);
		return m;
	}

	static GameObject paused()
	{
		GameObject m = node("GamePausedItemsManager", null, 0, 0, 5);
		m.AddComponent<GamePausedItemsManager>();
		text("PausedTitle", m, 0.5f, 0.8f, "Paused");
		button("ResumeButton", m, 0.5f, 0.6f);
		button("RestartButton", m, 0.5f, 0.45f);
		button("MenuButton", m, 0.5f, 0.3f);
		return m;
	}

	static GameObject gameOver()
	{
		GameObject m = node("GameOverItemsManager", null, 0, 0, 5);
		GameOverItemsManager o = m.AddComponent<GameOverItemsManager>();
		text("GameOverTitle", m, 0.5f, 0.85f, "Game Over");
		o.mDucksKilledText = text("Kills", m, 0.5f, 0.7f);
		o.mBestKillText = text("BestKill", m, 0.5f, 0.6f);
		o.mNewBestKillImage = image("NewBestKill", m, 0.7f, 0.6f).gameObject;
		button("RestartButton", m, 0.4f, 0.3f);
		button("MenuButton", m, 0.6f, 0.3f);
		return m;
	}

	static GameObject revive()
	{
		GameObject m = node("GameRevivePopUp", null, 0, 0, 5);
		GameReviveGUIScript r = m.AddComponent<GameReviveGUIScript>();
		r._ReviveAmount = text("ReviveAmount", m, 0.5f, 0.7f);
		r._TimerText = text("Timer", m, 0.5f, 0.6f);
		r._ReviveYesBtn = button("YesBtn", m, 0.4f, 0.45f);
		r._ReviveNoBtn = button("NoBtn", m, 0.6f, 0.45f);
		r._LowBalanceAlphaBG = image("LowBalanceAlphaBG", m, 0.5f, 0.5f, 800, 480);
		r._LowBalanceMsgBg = image("LowBalanceMsgBg", m, 0.5f, 0.3f, 300, 150);
		r._LowBalanceTitle = image("LowBalanceTitle", m, 0.5f, 0.38f);
		r._LowBalanceTitleMsg1 = text("LowBalanceMsg1", m, 0.5f, 0.33f, "Not enough coins");
		r._LowBalanceTitleMsg2 = text("LowBalanceMsg2", m, 0.5f, 0.28f, "Buy more coins?");
		r._LowBalanceYesBtn = button("LowBalanceYesBtn", m, 0.4f, 0.2f);
		r._LowBalanceNoBtn = button("LowBalanceNoBtn", m, 0.6f, 0.2f);
		return m;
	}

	static GameObject buyCoins()
	{
		GameObject m = node("BuyCoinPupUp", null, 0, 0, 5);
		BuyCoinPupUp b = m.AddComponent<BuyCoinPupUp>();
		b.AdsRemoveText = text("AdsRemoveText", m, 0.5f, 0.8f, "Any purchase removes the ads");
		for(int i = 1; i <= 4; i++){
			// x = 0.1 + 0.2 * i puts the four buttons at 0.3, 0.5, 0.7 and 0.9.
			button("BuyCoinBtn" + i, m, 0.1f + 0.2f * i, 0.5f);
		}
		button("CloseBuyCoinPupUp", m, 0.9f, 0.85f);
		return m;
	}

	static GameObject reload()
	{
		GameObject m = node("RloadPopUp", null, 0, 0, 5);
		m.AddComponent<ReloadPopUpItemManager>();
		text("ReloadQuestion", m, 0.5f, 0.6f, "Out of magazines. Buy more?");
		button("YesBtn", m, 0.4f, 0.45f);
		button("NoBtn", m, 0.6f, 0.45f);
		return m;
	}

	static GameObject buyMagazines()
	{
		GameObject m = node("BuyMagazinePupUp", null, 0, 0, 5);
		BuyMagazineGUIItemManagerScript b = m.AddComponent<BuyMagazineGUIItemManagerScript>();
		b._TotalMagazineInSelectedGun = text("MagazineCount", m, 0.5f, 0.8f);
		b._Buy1 = button("BuyMagazineBtn1", m, 0.2f, 0.6f);
		b._Buy2 = button("BuyMagazineBtn2", m, 0.4f, 0.6f);
		b._Buy3 = button("BuyMagazineBtn3", m, 0.6f, 0.6f);
		b._Buy4 = button("BuyMagazineBtn4", m, 0.8f, 0.6f);
		button("MagazinePopUPClose", m, 0.9f, 0.85f);
		b._BalanceLowAlphaBg = image("LowBalanceAlphaBg", m, 0.5f, 0.5f, 800, 480);
		b._BalanceLowMsgBG = image("LowBalanceMsgBG", m, 0.5f, 0.3f, 300, 150);
		b._BalanceLowTitle = image("LowBalanceTitle", m, 0.5f, 0.38f);
		b._LowBalanceTitleMsg1 = text("LowBalanceMsg1", m, 0.5f, 0.33f, "Not enough coins");
		b._LowBalanceTitleMsg2 = text("LowBalanceMsg2", m, 0.5f, 0.28f, "Buy more coins?");
		b._YesBtn = button("YesBtn", m, 0.4f, 0.2f);
		b._NoBtn = button("NoBtn", m, 0.6f, 0.2f);
		b._LowBlanceCloseBtn = button("LowBalancePopUpClose", m, 0.75f, 0.38f, false, 30, 30);
		return m;
	}
}
