/*
 * Drives the main menu as a GUIItemsManager. It reacts to taps on named GUI items, shows and hides
 * modal popups (gun purchase, magazines, coins, low balance, settings) and hands off to gameplay.
 * State that must persist goes through PlayerPrefs (control-scheme counter, sound and music flags,
 * unlocked guns, weapon to load) and through GameDataManager (coins, magazine counts, acceleration
 * bar value). Every popup follows the same cycle: disable the buttons behind it, record its code
 * in iPopUpNo, fade the alpha layer and slide the popup with a chained action whose callback
 * enables the next set of buttons. The back-key handler uses iPopUpNo to decide which popup to
 * close or whether to quit, and Start must run before any tap handling because it fills the
 * instance, cached screen size, popup camera and background object.
 */
using UnityEngine;

public class MainMenuItemsManager : GUIItemsManager
{
	public static MainMenuItemsManager mInstance = null;
	/// <summary>
	/// Assigned in Start rather than Awake, so it is still null for any caller that runs before
	/// this component's Start.
	/// </summary>
	public static MainMenuItemsManager Instance
	{
		get
		{
			return mInstance;
		}
	}

	public GameObject _BackGroundCube;
	public Texture2D[] _BackGroundTexture;
	public GUIItemButton _AccelarationBtn;
	public GUIItemButton _JoisticBtn;
	public Texture2D[] _ControlLvlImg;
	public GUITexture _AccelartionImg;
	public GUITexture _JoisticImg;
	public GUIText _AdsRemoveText;
	public GUIText _GunUnLockPrice;
	public Texture2D[] mAddMagzineBtnTexture;
	public Camera _PopUpCamera;
	
	/// <summary>
	/// Popup roots; each one must carry CMoveTo, CEaseExponential, CCallFunc and CSequence
	/// components, because the move helpers fetch all four from it.
	/// </summary>
	public GameObject mPurchasePopUp;
	public GameObject mBuyMagazinePopUp;
	
	public GameObject mSettingPopUp;
	public GameObject mBuyCoinsPopUp;
	public GameObject mLowBalanceMsgPopUp;
	
	public bool SFXEnable=true;
	public GameObject mMusicsOnButton;
	public GUIItemButton Gun1;
	public GUIItemButton Gun2;
	public GUIItemButton Gun3;
	public GUIItemButton Gun4;
	public GameObject mMusicsOffButton;
	public GameObject mSFXOnBtn;
	public GameObject mSFXOffBtn;
	/// <summary>
	/// Best-kill labels, one per gun: index 0 is gun 1 and index 3 is gun 4.
	/// </summary>
	public GUIText[] mArrGunBestKills;
	
	public GUIText mCoins;

	/// <summary>
	/// Full-screen backdrop that fades in behind any open popup.
	/// </summary>
	public GUITexture mAlphaLayer;

	public GUIItemButton mBuyBtton;
	public GUIItemButton mCancelButton;
	/// <summary>
	/// Lock overlays for guns 2 to 4 only, at indexes 0 to 2; mGunImage uses the same indexing.
	/// </summary>
	public GameObject[] mArrLockImages;
	public GameObject[] mGunImage;
	public GUITexture SettingScale;
	public GUIItemButton mColseSettingBtton;
	public GUIItemButton AddMagazineBtn1;
	public GUIItemButton AddMagazineBtn2;
	public GUIItemButton AddMagazineBtn3;
	public GUIItemButton AddMagazineBtn4;
	public GUIItemButton CoinsBuyBtn1;
	public GUIItemButton CoinsBuyBtn2;
	public GUIItemButton CoinsBuyBtn3;
	public GUIItemButton SettingBtn;
	public GUIItemButton AddRemoveBtn;
	public GUIItemButton AddCoinBtn;
	public GUIItemButton MagazineBuy2;
	public GUIItemButton MagazineBuy3;
	public GUIItemButton MagazineBuy4;
	public GUIItemButton MagazineCloseBtn;
	
	public GUIItemButton LowBalanceMsgYesBtn;
	public GUIItemButton LowBalanceMsgNoBtn;
	
	/// <summary>
	/// Gun (2 to 4) whose purchase popup is open. It stays -1 until a locked gun tile is tapped,
	/// and BuyButton prices and unlocks whatever value it holds.
	/// </summary>
	private int mCurrentSelectedGun = -1;
	/// <summary>
	/// Duration shared by every popup slide and every alpha fade.
	/// </summary>
	private float purchasePopUpAnimationSpeed = 0.3f;
	/// <summary>
	/// Normalized screen rectangle in which a held pointer moves the settings slider. Start widens
	/// the x range to 0..1, so in practice only y, between 0.18 and 0.33 of screen height, limits
	/// it.
	/// </summary>
	private float xLeftBoundry = 0.18f;
	private float xRightBoundry = 0.78f;
	private float yUpBoundry = 0.33f;
	private float yDownBoundry = 0.18f;
	
	private GUILayer test;
	public GUITexture _mCoinPic;
	public GUITexture _CoinBg;
	
	private GameObject mcam;
	
	/// <summary>
	/// Slider position as a fraction of screen width; it is written to GameDataManager when the
	/// settings popup closes.
	/// </summary>
	private float newMousePos;
	private float oldMousePos;
	/// <summary>
	/// True only while the settings popup is open; it gates the drag handling in Update.
	/// </summary>
	private bool AllowSetting;
	private float CurrentPosX;
	private float CurrentPosY;
	/// <summary>
	/// Per-gun bullet buttons, index 0..3 for guns 1..4. A gun tile tap is ignored while the
	/// pointer is also over the matching bullet button.
	/// </summary>
	public GUITexture[] _bulletButton;
	public GUIText _TotalCoin;
	public GUIText[] _TotalMagazine;
	public GUIText _TotalMagazineForSelectedGunDisply;
	/// <summary>
	/// Gun (1 to 4) whose magazine popup is open. SetMagazineForGun reads it to pick which count to
	/// raise.
	/// </summary>
	private int SelectedGunForMagazine=-1;
	
	/// <summary>
	/// Code of the open popup: 0 none, 1 gun purchase, 2 magazine, 3 coins, 4 settings. The
	/// low-balance prompt adds 5 to the current code, so 5 and 7 also occur.
	/// </summary>
	public int iPopUpNo;
	public ButtonSelection _buttonselection;
	public Material[] BgMaterial;
	public GUIItemButton _AddsBtn;
	public Material _bgmat;
	public GameObject _loadingScreen;
	public GameObject _gameObject;
	public GUIText _GunName;
	/// <summary>
	/// Stored under IsSoundEnable as 1 for on and 0 for off. An unset key reads as 0, so sound
	/// counts as off until something writes it.
	/// </summary>
	public static bool SoundEnable
	{
		get
		{
			return PlayerPrefs.GetInt ("IsSoundEnable") == 1;
		}
		set
		{
			PlayerPrefs.SetInt ("IsSoundEnable", value ? 1 : 0);
		}
	}
	/// <summary>
	/// The getter treats a stored 1 as enabled; the setter stores 0 for true and 1 for false.
	/// </summary>
	public static bool MusicEnable
	{
		get
		{
			return PlayerPrefs.GetInt ("IsMusicEnable") == 1;
		}
		set
		{
			PlayerPrefs.SetInt ("IsMusicEnable", value ? 0 : 1);
		}
	}
	public GUITexture _LineBar;
	/// <summary>
	/// Screen size cached in Start; Update divides mouse coordinates by these values to get 0..1
	/// fractions.
	/// </summary>
	private float mfWidth, mfHeight;
	public GUITexture _LeftLimitImg;
	public GUITexture _RightLimitImg;


	//Requirement for Native plugin=============
	void Awake()
	{
		// Awake runs before Start, so the background full-screen ad mode is set before the
		// Initialize request goes out.
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
		 
	}
	// Use this for initialization
	void Start ()
	{
		//Requirement =========
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Initialize,string.Empty);
		
		mfWidth = Screen.width;
		mfHeight = Screen.height;
		
		// Marks the tutorial as active every time the menu starts.
		GameDataManager._instances._IsTutorialActive=true;
		
		// Overrides the field defaults so the drag area spans the full screen width.
		xLeftBoundry = 0.0f;
		xRightBoundry=1;
		// Instance becomes valid here, before Init and the UI setup below.
		mInstance = this;
		Init ();
		
		// An even SniperCtr, including the unset default 0, disables the acceleration button
		// (image 2) and enables the joystick one (image 1); an odd value does the reverse. Each
		// toggle tap increments the counter, so its parity alone stores the choice.
		if(PlayerPrefs.GetInt("SniperCtr")%2 == 0)
		{
			_AccelarationBtn.setDisabled(true);
			_AccelartionImg.texture = _ControlLvlImg[2];
			_JoisticBtn.setDisabled(false);
			_JoisticImg.texture = _ControlLvlImg[1];
		}
		else
		{
			_JoisticBtn.setDisabled(true);
			_JoisticImg.texture = _ControlLvlImg[2];
			_AccelartionImg.texture = _ControlLvlImg[0];
			_AccelarationBtn.setDisabled(false);
		}
		// A value of 1 from GetAddsBool blanks the remove-ads label.
		if(GameDataManager._instances.GetAddsBool()==1)
		{
			_AdsRemoveText.text = string.Empty;
		}		
		
		 // The loading screen is looked up by name and hidden only if the scene contains one.
		 _loadingScreen = GameObject.Find("loadingScreen");
		
		if(_loadingScreen != null)
			_loadingScreen.transform.active = false;
		
		
		// Exactly one button of each on/off pair is left enabled, matching the stored flag.
		mSFXOnBtn.GetComponent<GUIItemButton>().setDisabled(!SoundEnable);
		mSFXOffBtn.GetComponent<GUIItemButton>().setDisabled(SoundEnable);
		
		mMusicsOnButton.GetComponent<GUIItemButton>().setDisabled(!MusicEnable);
		mMusicsOffButton.GetComponent<GUIItemButton>().setDisabled(MusicEnable);
		
		// Best kills are filled before lockTheGunsNotPurchased, which then overwrites the labels
		// of locked guns with NA.
		reloadBestKill();
		
		lockTheGunsNotPurchased();
		
		ReloadCoins();
		
		ReloadMagazine();
		
		// Looked up by name, so the scene must contain an object called PopUpCamera; otherwise
		// mcam is null and the next line throws.
		mcam = GameObject.Find("PopUpCamera");
		_PopUpCamera = mcam.camera;
		
		// A stored 0 is treated as unset: the bar defaults to 0.4 of screen width, and that
		// default is saved back.
		if(GameDataManager._instances.GetAccelerationBar()==0.0F)
		{
			newMousePos = 0.4f;
			GameDataManager._instances.SetAccelerationBar(newMousePos);			
		}
		else
		{
			newMousePos = GameDataManager._instances.GetAccelerationBar();			
		}
		
		// Background object whose material the gun tiles swap when tapped.
		_gameObject = GameObject.Find("BackGround");
		
		// Only x takes the saved value; y and z keep the slider's scene placement.
		SettingScale.transform.position = new Vector3(newMousePos,SettingScale.transform.position.y,SettingScale.transform.position.z);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Drag handling runs only while the settings popup is open.
		if(AllowSetting == true)
		{

			CurrentPosX = (Input.mousePosition.x / mfWidth);
			CurrentPosY = (Input.mousePosition.y / mfHeight);
			
			// The slider follows the held pointer only inside the normalized drag rectangle. For
			// example, a press at x 0.6 and y 0.25 of the screen moves the slider to x 0.6.
			if(Input.GetMouseButton(0) && CurrentPosX > xLeftBoundry && CurrentPosX < xRightBoundry
				&& CurrentPosY >yDownBoundry && CurrentPosY < yUpBoundry)
			{
				

				newMousePos = (Input.mousePosition.x / mfWidth);
				
				SettingScale.transform.position = new Vector3(newMousePos,SettingScale.transform.position.y,SettingScale.transform.position.z);
				
				
			}
			
			// Clamping copies the whole limit position, so y and z also snap to the limit image
			// whenever x passes it.
			if(SettingScale.transform.position.x >= _RightLimitImg.transform.position.x)
			{
				SettingScale.transform.position = _RightLimitImg.transform.position;
				
			}
			if(SettingScale.transform.position.x <= _LeftLimitImg.transform.position.x)
			{
				SettingScale.transform.position = _LeftLimitImg.transform.position;
			}
		}
	}
	
	// lock the purchased gun
	private void lockTheGunsNotPurchased()
	{
		// Covers guns 2 to 4 only, since gun 1 is never locked. Lock and gun images use index i-1
		// (0..2), while best-kill labels use i (1..3), because label 0 belongs to gun 1.
		for(int i=1 ; i<4 ; i++)
		{
			if(isGunEnabled(i+1))
			{
				// Unlocked guns have both images pushed 10 units back along z.
				mArrLockImages[i-1].transform.position -= new Vector3(0,0,10);
				mGunImage[i-1].transform.position -= new Vector3(0,0,10);
			}
			else
			{
				mArrGunBestKills[i].text = "NA";
			}
		}
		
		// Second pass sets visibility: the images stay active only for guns not yet bought.
		for(int i=1 ; i<4 ; i++)
		{
			if(isGunEnabled(i+1))
			{
				mArrLockImages[i-1].SetActive(false);
				mGunImage[i-1].SetActive(false);
			}
			else
			{
				mArrLockImages[i-1].SetActive(true);
				mGunImage[i-1].SetActive(true);
			}
		}
	}

    /// <summary>
    /// Shows the music button that matches the stored flag and leaves both buttons of the pair
    /// enabled.
    /// </summary>
    protected override void ManagerEntered()
    {
        base.ManagerEntered();
			
        this.mMusicsOffButton.SetActive(!MusicEnable);
        this.mMusicsOnButton.SetActive(MusicEnable);

        this.mMusicsOnButton.GetComponent<GUIItemButton>().setDisabled(false);
        this.mMusicsOffButton.GetComponent<GUIItemButton>().setDisabled(false);
    }
		
	//on start
	public void reloadBestKill()
	{
		this.mArrGunBestKills[0].text = WinchesterRifle.WeaponBestKill.ToString();
		this.mArrGunBestKills[1].text = MauserRifle.WeaponBestKill.ToString();
		this.mArrGunBestKills[2].text = SavageRifle.WeaponBestKill.ToString();
		this.mArrGunBestKills[3].text = ModernRifle.WeaponBestKill.ToString();
	}
	
	/// <summary>
	/// Mirrors the stored coin total into the label; call it after any change to the balance.
	/// </summary>
	public void ReloadCoins()
	{
		mCoins.text = GameDataManager._instances.GetTotalCoins().ToString();
	}

	//========Event

	public override void OnSelectedEvent(GUIItem item)
	{
		// Taps are ignored once the manager has started exiting, so a second tap cannot start
		// another scene change.
		if(this.meState == eGUI_ITEMS_MANAGER_STATE.Exiting)
			return;
		
		base.OnSelectedEvent(item);
		
		// Gun 1 needs no purchase check: it swaps the background, stores its weapon type and
		// closes the manager straight away.
		if(item.name == "3_1_gun_image" && _bulletButton[0].HitTest(Input.mousePosition)==false)
		{
				
			_gameObject.transform.renderer.material = BgMaterial[0];

			PlayAudioSounds.Instance.playSound("Button");
			DisableAllButtons();
			// The chosen weapon reaches gameplay through the WeaponToLoad pref. ManagerExited
			// loads the GamePlay scene once the manager has exited.
			PlayerPrefs.SetInt("WeaponToLoad",(int)WeaponsManager.WeaponTypes.WinchesterRifle);
			this._screenManager.closeCurrentItemsManager();
		}
		
		
		
		//mosin
		else if(item.name == "3_2_gun_image" && _bulletButton[1].HitTest(Input.mousePosition)==false )
		{
			
			_gameObject.transform.renderer.material = BgMaterial[0];

			PlayAudioSounds.Instance.playSound("Button");
			DisableAllButtons();
			// A locked gun opens the purchase popup instead, and mCurrentSelectedGun tells
			// BuyButton which gun and price to use.
			if(isGunEnabled(2))//check for purchase
			{
				PlayerPrefs.SetInt("WeaponToLoad",(int)WeaponsManager.WeaponTypes.MauserRifle);
				this._screenManager.closeCurrentItemsManager();
			}
			else
			{
				mCurrentSelectedGun = 2;
				showPurchaseGunPopUp();
			}
		}
		
		
		//savage
		else if(item.name == "4_1_gun_image" && _bulletButton[2].HitTest(Input.mousePosition)==false)
		{
			// Guns 3 and 4 use the second background material; guns 1 and 2 use the first.
			_gameObject.transform.renderer.material = BgMaterial[1];
			
			print(_BackGroundTexture[1].name);
			PlayAudioSounds.Instance.playSound("Button");
			DisableAllButtons();
			if(isGunEnabled(3))
			{
				PlayerPrefs.SetInt("WeaponToLoad",(int)WeaponsManager.WeaponTypes.SavageRifle);
				this._screenManager.closeCurrentItemsManager();
			}
			else
			{
				mCurrentSelectedGun = 3;
				showPurchaseGunPopUp();
			}
		}
		else if(item.name == "4_2_gun_image" && _bulletButton[3].HitTest(Input.mousePosition)==false)//asault
		{
			_gameObject.transform.renderer.material = BgMaterial[1];
			PlayAudioSounds.Instance.playSound("Button");
			DisableAllButtons();
			if(isGunEnabled(4))
			{
				PlayerPrefs.SetInt("WeaponToLoad",(int)WeaponsManager.WeaponTypes.ModernRifle);
				
				this._screenManager.closeCurrentItemsManager();
			}
			else
			{
				mCurrentSelectedGun = 4;
				showPurchaseGunPopUp();
			}
		}	
		else if(item.name == "3_1_gun_Magazine_Addimage") // Buy Magzine For Winchester Rifle
		{
			PlayAudioSounds.Instance.playSound("Button");
			SelectedGunForMagazine = 1;
			// The popup counter is filled before the popup slides in, and SelectedGunForMagazine
			// fixes which gun the pack buttons add to.
			_TotalMagazineForSelectedGunDisply.text = GameDataManager._instances.GetNoOfMagazine_1().ToString();
			DisableAllButtons();
			BuyMagazinePopUp();
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads,string.Empty);
		}
		else if(item.name == "3_2_gun_Magazine_Addimage" && isGunEnabled(2)) // Buy Magzine For mossin Rifle
		{
			PlayAudioSounds.Instance.playSound("Button");
			SelectedGunForMagazine = 2;
			_TotalMagazineForSelectedGunDisply.text = GameDataManager._instances.GetNoOfMagazine_2().ToString();
			DisableAllButtons();
			BuyMagazinePopUp();
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads,string.Empty);
		}
		
		else if(item.name == "4_1_gun_Magazine_Addimage" && isGunEnabled(3)) // Buy Magzine For Savage Rifle
		{
			PlayAudioSounds.Instance.playSound("Button");
			SelectedGunForMagazine = 3;
			_TotalMagazineForSelectedGunDisply.text = GameDataManager._instances.GetNoOfMagazine_3().ToString();
			DisableAllButtons();
			BuyMagazinePopUp();
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads,string.Empty);
		}
		
		else if(item.name == "4_2_gun_Magazine_Addimage" && isGunEnabled(4)) // Buy Magzine For Modern Rifle
		{
			PlayAudioSounds.Instance.playSound("Button");
			SelectedGunForMagazine = 4;
			_TotalMagazineForSelectedGunDisply.text = GameDataManager._instances.GetNoOfMagazine_4().ToString();
			DisableAllButtons();
			BuyMagazinePopUp();
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads,string.Empty);
		}
		
		else if(item.name == "Yes") //Buy Coin 
		{
			DisableAllButtons();
			PlayAudioSounds.Instance.playSound("Button");
			hideLowBalanceMsgPopUp();
			hideBuyMagazinePopUp();
			BuyCoinsPopUp();
			DisableGunBtn();
			DisableAddNSettingBtn();
			DisableAddMagazineBtn();
		}
		else if(item.name == "No")
		{
			hideLowBalanceMsgPopUp();
			hideBuyMagazinePopUp();
			PlayAudioSounds.Instance.playSound("Button");
			enableBuyMagazineButton();
			EnableAddNSettingBtn();
			enableBuyCoinsButton();
			enableGunBtn();
		}
		else if(item.name=="AccelarationBtn" || item.name=="JoisticBtn")
		{
			// Each toggle adds one to SniperCtr, and the new parity picks the scheme. For example,
			// 3 becomes 4, which is even, so ControlSelecte is 1 and the acceleration button is
			// disabled.
			PlayerPrefs.SetInt("SniperCtr",PlayerPrefs.GetInt("SniperCtr")+1);
			
				if(PlayerPrefs.GetInt("SniperCtr")%2 == 0)
				{
				GameDataManager._instances.ControlSelecte=1;
				_AccelarationBtn.setDisabled(true);
				_AccelartionImg.texture = _ControlLvlImg[2];
				_JoisticBtn.setDisabled(false);
				_JoisticImg.texture = _ControlLvlImg[1];
				}
				else
				{
				GameDataManager._instances.ControlSelecte=2;
				_JoisticBtn.setDisabled(true);
				_JoisticImg.texture = _ControlLvlImg[2];
				_AccelartionImg.texture = _ControlLvlImg[0];
				_AccelarationBtn.setDisabled(false);
				}
			
			Debug.Log(""+PlayerPrefs.GetInt("SniperCtr"));
		}
		else if(item.name == "SFXButtonOff" || item.name == "SFXButtonOn") //SoundSetting
		{
			PlayAudioSounds.Instance.playSound("Button");
			toggleSFX();
		}
		else if(item.name == "MusicsButtonOff" || item.name == "MusicsButtonOn")
		{
			PlayAudioSounds.Instance.playSound("Button");
			toggleBG();
		}
		else if(item.name == "5_1_Setting_Button") // Accleration Setting
		{
			// Opens the settings popup, which also turns on slider dragging in Update.
			DisableAllButtons();
			AccelerationSetting();
			PlayAudioSounds.Instance.playSound("Button");
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads,string.Empty);
		}
		
		
		else if(item.name == "BuyButton") // Buy Gun
		{
			DisableAllButtons();
			PlayAudioSounds.Instance.playSound("Button");
			PlayAudioSounds.Instance.playSound("Button");	
			// Checks the stored coins against the price-table entry for mCurrentSelectedGun before
			// spending anything.
			if(GameDataManager._instances.GetTotalCoins() >= GunLevels._instances.GunPricTable (mCurrentSelectedGun))
			{
				// Passes the negated price, then unlocks the gun, which also starts the popup's
				// slide out, and refreshes the coin label.
				GameDataManager._instances.SetTotalCoins(-GunLevels._instances.GunPricTable(mCurrentSelectedGun));
				unlockCurrentSelectedGun();
				ReloadCoins();
			}
			else
			{
				// Not enough coins: hidePurchaseGunPopUp resets iPopUpNo to 0 before
				// LowBalanceMsgPopUp runs, so the prompt ends with code 5.
				AddCoinBtn.setDisabled(false);
				hidePurchaseGunPopUp();
				DisableGunBtn();
				DisableAddNSettingBtn();
				DisableBuyMagazineButton();
				LowBalanceMsgPopUp();
				
				
			}
			AddCoinBtn.setDisabled(false);
			
		}
		else if(item.name == "CancelButton") // Cancel Button 
		{	
			// CancelButton reuses the back-key logic; while the cancel button is enabled, that
			// hides the purchase popup.
			backKeySelected();
			PlayAudioSounds.Instance.playSound("Button");
			AddCoinBtn.setDisabled(false);
		}
		else if(item.name == "CloseSettingPopUp") // Close Setting
		{	
			AddCoinBtn.setDisabled(false);
			PlayAudioSounds.Instance.playSound("Button");
			// Stops dragging and saves the slider value before the popup slides out.
			AllowSetting = false;
			GameDataManager._instances.SetAccelerationBar(newMousePos);
			backKeySelectedForAccelaration();
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty);
		}
		else if(item.name == "1_1_Coins_AddButton") //Buy Coins Btn
		{	
			PlayAudioSounds.Instance.playSound("Button");
			DisableAllButtons();
			BuyCoinsPopUp();
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads,string.Empty);
		}
		
		
		// Separate if chains start here, so these checks also run after a branch above has
		// matched. All item names differ, so only one branch in the whole method acts on a tap.
		if(item.name == "BuyCoinBtn1" || item.name == "BuyCoinBtn2" || item.name == "BuyCoinBtn3" || item.name == "BuyCoinBtn4" ) // Buy Coin form in APP..
		{
			DisableAllButtons();
			
			// Hands the coin and ads labels to GameDataManager, whose InAppPurchase method is
			// passed as the callback of the request.
			GameDataManager._instances.SetTextReferance(_TotalCoin,_AdsRemoveText  );
			PlayAudioSounds.Instance.playSound("Button");	
			// Character 10 of BuyCoinBtnN is the digit N, which is sent as the product number; for
			// example, BuyCoinBtn3 sends "3".
			switch(item.name[10])
			{
			case '1':
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"1",GameDataManager._instances.InAppPurchase);
				break;
			case '2':
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"2",GameDataManager._instances.InAppPurchase);
				break;
			case '3':
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"3",GameDataManager._instances.InAppPurchase);
				break;
			case '4':
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"4",GameDataManager._instances.InAppPurchase);
				break;
			}
		}
		// The backKeySelected item is one-shot: the popup matching iPopUpNo closes, then the
		// item's object is destroyed.
		if (item.name == "backKeySelected")
		{
			mBackKeySelected();
			Object.DestroyObject(item.gameObject);
		}
		else if(item.name == "CloseBuyCoinPupUp") // Close BuycoinBtn
		{
			DisableAllButtons();
			PlayAudioSounds.Instance.playSound ("Button");
			hideBuyCoinsPopUp ();
			enableGunBtn();
			EnableAddNSettingBtn();
			EnableAddMagazineBtn();
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty);
		}
		
		
		
		//Buy Magzine Btn 
		if(item.name == "BuyMagazineBtn1" || item.name == "BuyMagazineBtn2" || item.name == "BuyMagazineBtn3" || item.name == "BuyMagazineBtn4" ) 
		{
			DisableAllButtons();
			PlayAudioSounds.Instance.playSound("Button");	
			// Character 14 of BuyMagazineBtnN is N. The packs are 1 magazine for 400 coins, 2 for
			// 500, 5 for 1000 and 10 for 1500.
			switch(item.name[14])
			{
			case '1':
				SetMagazineForGun(1,400);
				break;
			case '2':
				SetMagazineForGun(2,500);
				break;
			case '3':
				SetMagazineForGun(5,1000);
				break;
			case '4':
				SetMagazineForGun(10,1500);
				break;
			}
		}
		else if(item.name == "CloseBuyMagazinePupUp") // Close Magzine Btn
		{
			
			DisableAllButtons();
			PlayAudioSounds.Instance.playSound ("Button");
			hideBuyMagazinePopUp ();
			enableGunBtn();
			EnableAddNSettingBtn();
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty);
		}
		//InGamePurchase
		else if(item.name == "5_2_RemoveAds_Button") // Remove Ads
		{	
			// The remove-ads button is handed to GameDataManager before the non-consumable
			// purchase request goes out with the InAppPurchase callback.
			GameDataManager._instances.SetAddRemoveBtn(AddRemoveBtn);
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable,"1",GameDataManager._instances.InAppPurchase);
			
		}
		else if(item.name == "5_3_GameCenter_Button") // Game Center
		{	
			// Asks the external interface to show the score board.
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score,string.Empty);
			print ("game center");
		}
		
		}
	/// <summary>
	/// Records the ad removal and disables the remove-ads button.
	/// </summary>
	void mRemoveAdd()
	{
		GameDataManager._instances.SetAddsBool();
		AddRemoveBtn.setDisabled(true);
	}
	/// <summary>
	/// When the price fits the balance, passes the pack size to the counter of the gun in
	/// SelectedGunForMagazine and the negated price to SetTotalCoins, then refreshes the popup
	/// counter, coin label and all four magazine labels. For example, gun 2 with the 5-for-1000
	/// pack and 1200 coins passes 5 and -1000. If the price does not fit, the pack buttons are
	/// disabled and the low-balance prompt opens on top, taking iPopUpNo from 2 to 7.
	/// </summary>
	void SetMagazineForGun(int NoOfMagazine,int SelectedMagzinePrice)
	{
		
		if(SelectedMagzinePrice <= GameDataManager._instances.GetTotalCoins())
		{
			switch(SelectedGunForMagazine)
			{
				case 1:
				GameDataManager._instances.SetNoOfMagazine_1(NoOfMagazine);
				_TotalMagazineForSelectedGunDisply.text = GameDataManager._instances.GetNoOfMagazine_1().ToString();
					break;
				case 2:
				GameDataManager._instances.SetNoOfMagazine_2(NoOfMagazine);
				_TotalMagazineForSelectedGunDisply.text = GameDataManager._instances.GetNoOfMagazine_2().ToString();
					break;
				case 3:
				GameDataManager._instances.SetNoOfMagazine_3(NoOfMagazine);
				_TotalMagazineForSelectedGunDisply.text = GameDataManager._instances.GetNoOfMagazine_3().ToString();
					break;
				case 4:
				GameDataManager._instances.SetNoOfMagazine_4(NoOfMagazine);
				_TotalMagazineForSelectedGunDisply.text = GameDataManager._instances.GetNoOfMagazine_4().ToString();
					break;
			}
			GameDataManager._instances.SetTotalCoins(-SelectedMagzinePrice);
			ReloadCoins();
			ReloadMagazine();
		}
		else
		{
			DisableBuyMagazineButton();
			LowBalanceMsgPopUp();
		}
		
	}
	//============================ BackKeyHandle
	public void backKeySelected()
	{
		PlayAudioSounds.Instance.playSound("Button");
		if(mCancelButton.isEnabled())
		{
			hidePurchaseGunPopUp();
			DisableAllButtons();
		}
		else
		{
			Debug.Log("Quit");
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit,string.Empty);
		}
	}
	public void backKeySelectedForAccelaration()
	{
		PlayAudioSounds.Instance.playSound("Button");
		// Closes the settings popup only while its close button is enabled, which is set by the
		// callback at the end of the slide-in.
		if(mColseSettingBtton.isEnabled())
		{
			hideSettingGunPopUp();
			DisableAllButtons();
		}
	}

	//SoundSeeting
	private void toggleSFX()
	{
		// The buttons then follow the new flag: on shows and enables mSFXOnBtn, off shows and
		// enables mSFXOffBtn.
		SoundEnable = !SoundEnable;

		
		this.mSFXOffBtn.SetActive(!SoundEnable);
		this.mSFXOnBtn.SetActive(SoundEnable);

		this.mSFXOnBtn.GetComponent<GUIItemButton>().setDisabled(!SoundEnable);
		this.mSFXOffBtn.GetComponent<GUIItemButton>().setDisabled(SoundEnable);
	}
	private void toggleBG()
	{
		// Trace from a stored 1: the setter gets false and stores 1, so the lines below read
		// MusicEnable as true. The check below then rewrites the key to 0, and finally the audio
		// player toggles the background music.
		MusicEnable = !MusicEnable;

		this.mMusicsOffButton.SetActive(MusicEnable);
		this.mMusicsOnButton.SetActive(!MusicEnable);

		this.mMusicsOnButton.GetComponent<GUIItemButton>().setDisabled(MusicEnable);
		this.mMusicsOffButton.GetComponent<GUIItemButton>().setDisabled(!MusicEnable);
		if(PlayerPrefs.GetInt("IsMusicEnable")==0)
			PlayerPrefs.SetInt("IsMusicEnable",1);
		else
			PlayerPrefs.SetInt("IsMusicEnable",0);
		PlayAudioSounds.Instance.toggleBgMusic();
	}
	
	private bool isGunEnabled(int gunIndex)
	{
		// A gun counts as bought when Gun_<n>Enabled holds 1; for example, gun 3 reads the key
		// Gun_3Enabled.
		return PlayerPrefs.GetInt("Gun_" + gunIndex + "Enabled") == 1;
	}
	
	//After Purchasing
	private void enableGunAfterPurchase(int gunIndex)
	{
		// Persists the unlock, then shifts the lock and gun images at index gunIndex-2 10 units
		// back in local z and shows 0 kills in label gunIndex-1. It is meant for gunIndex 2 to 4.
		PlayerPrefs.SetInt("Gun_" +gunIndex + "Enabled" , 1);
	
		mArrLockImages[gunIndex-2].transform.localPosition -= new Vector3(0,0,10);
		mGunImage[gunIndex-2].transform.localPosition -= new Vector3(0,0,10);
		
		mArrGunBestKills[gunIndex-1].text = "0";
	}
	
	/// <summary> Exiting </summary>
	protected override void ManagerExited()
	{
		base.ManagerExited();
		GameDirector.Instance.replaceScene("GamePlay");
	}
	
	#region on click event Viewing windows
	/// <summary>
	/// Sets code 1 and loads the selected gun's level data so its price and name fill the labels.
	/// It then fades the backdrop in and slides the popup to y 0.5; the Buy and Cancel buttons turn
	/// on only when the slide ends.
	/// </summary>
	private void showPurchaseGunPopUp()
	{
		iPopUpNo = 1;
		GunLevels._instances.CurrentLevelData(mCurrentSelectedGun);
		_GunUnLockPrice.text = "Buy Gun "+GunLevels._instances._CurrentGunPrice+" Coins Only/-";
		
		_GunName.text = GunLevels._instances._currentGunName;
		
		Debug.Log("gun mane" + GunLevels._instances._currentGunName);
		
		AddCoinBtn.setDisabled(true);
		fadeAlphaLayerTo(0.47058824f, EaseType.EASE_NORMAL);
		movePurchaseGunPopUpTo(0.5f, enablePurchaseButtons, EaseType.EASE_NORMAL);
	}
	
	private void hidePurchaseGunPopUp()
	{
		iPopUpNo = 0;
		// The popup buttons are disabled first so they cannot be pressed during the slide out to y
		// 1.5; EnableAllButtons runs when the slide finishes.
		disablePurchaseButtons();
		fadeAlphaLayerTo(0.0f, EaseType.EASE_OUT);
		movePurchaseGunPopUpTo(1.5f, EnableAllButtons, EaseType.EASE_OUT);
	}
	
	private void hideSettingGunPopUp()
	{
		iPopUpNo = 0;
		disableCloseSettingButtons();
		fadeAlphaLayerTo(0.0f, EaseType.EASE_OUT);
		moveSettingPopUpTo(1.5f, EnableAllButtons, EaseType.EASE_OUT);
	}
	
	private void hideBuyCoinsPopUp()
	{
		// The coin popup's hidden position is y 1.55, and all buttons come back after the slide.
		iPopUpNo = 0;
		DisableBuyCoinsButton();
		fadeAlphaLayerTo(0.0f, EaseType.EASE_OUT);
		moveBuyCoinsPopUpTo(1.55f, EnableAllButtons, EaseType.EASE_OUT);
	}
	
	private void hideLowBalanceMsgPopUp()
	{
		iPopUpNo = 0;
		DisableLowBalanceButton();
		fadeAlphaLayerTo(0.0f, EaseType.EASE_OUT);
		moveLowBalanceMsgPopUpTo(1.5f, EnableAllButtons, EaseType.EASE_OUT);
	}
	
	private void hideBuyMagazinePopUp()
	{
		iPopUpNo = 0;
		DisableBuyCoinsButton();
		fadeAlphaLayerTo(0.0f, EaseType.EASE_OUT);
		// The magazine popup hides at y 2, and all buttons come back after the slide.
		moveBuyMagazinePopUpTo(2f,EnableAllButtons, EaseType.EASE_OUT);
	}
	#endregion
	
	#region Bool Enable
	private void enablePurchaseButtons()
	{
		mBuyBtton.setDisabled(false);
		mCancelButton.setDisabled(false);
	}
	
	private void enableCloseSettingButton()
	{
		mColseSettingBtton.setDisabled(false);
	}
	
	private void enableBuyCoinsButton()
	{
		CoinsBuyBtn1.setDisabled(false);
		CoinsBuyBtn2.setDisabled(false);
		CoinsBuyBtn3.setDisabled(false);
	}
	
	private void enableBuyMagazineButton()
	{
		MagazineBuy2.setDisabled(false);
		MagazineBuy3.setDisabled(false);
		MagazineBuy4.setDisabled(false);
		MagazineCloseBtn.setDisabled(false);
	}
	
	private void enableGunBtn()
	{
		Gun1.setDisabled(false);
		Gun2.setDisabled(false);
		Gun3.setDisabled(false);
		Gun4.setDisabled(false);
	}
	
	private void DisableAddMagazineBtn()
	{
		AddMagazineBtn1.setDisabled(true);
		AddMagazineBtn2.setDisabled(true);
		AddMagazineBtn3.setDisabled(true);
		AddMagazineBtn4.setDisabled(true);
	}
	
	private void EnableAddMagazineBtn()
	{
		AddMagazineBtn1.setDisabled(false);
		AddMagazineBtn2.setDisabled(false);
		AddMagazineBtn3.setDisabled(false);
		AddMagazineBtn4.setDisabled(false);
	}
	
	private void DisableGunBtn()
	{
		Gun1.setDisabled(true);
		Gun2.setDisabled(true);
		Gun3.setDisabled(true);
		Gun4.setDisabled(true);
	}
	
	private void DisableAddNSettingBtn()
	{
		AddCoinBtn.setDisabled(true);
		SettingBtn.setDisabled(true);
	}
	
	private void EnableAddNSettingBtn()
	{
		AddCoinBtn.setDisabled(false);
		SettingBtn.setDisabled(false);
	}
	
	private void enableLowBalanceButton()
	{
		LowBalanceMsgNoBtn.setDisabled(false);
		LowBalanceMsgYesBtn.setDisabled(false);
	}
	private void DisableLowBalanceButton()
	{
		LowBalanceMsgNoBtn.setDisabled(true);
		LowBalanceMsgYesBtn.setDisabled(true);
	}
	
	private void DisableBuyCoinsButton()
	{
		CoinsBuyBtn1.setDisabled(true);
		CoinsBuyBtn2.setDisabled(true);
		CoinsBuyBtn3.setDisabled(true);
	}
	
	private void DisableBuyMagazineButton()
	{
		MagazineBuy2.setDisabled(true);
		MagazineBuy3.setDisabled(true);
		MagazineBuy4.setDisabled(true);
		MagazineCloseBtn.setDisabled(true);
	}
	
	
	private void disablePurchaseButtons()
	{
		mBuyBtton.setDisabled(true);
		mCancelButton.setDisabled(true);
	}
	
	private void disableCloseSettingButtons()
	{
		mColseSettingBtton.setDisabled(true);
	}

	#endregion
	
	private void movePurchaseGunPopUpTo(float yPos, 
		CCallFunc.CallBack moveCompletedCallBack, EaseType easeType)
	{
		// Reuses the move, ease, callback and sequence components already on the popup, so all
		// four must be attached to it.
		CMoveTo moveAction = this.mPurchasePopUp.GetComponent<CMoveTo>();
		CEaseExponential ease = this.mPurchasePopUp.GetComponent<CEaseExponential>();
		CCallFunc callBack = this.mPurchasePopUp.GetComponent<CCallFunc>();
		CSequence squenceAction = this.mPurchasePopUp.GetComponent<CSequence>();
		
		//Now setup the action. Note that CActions have built-in support for easing actions.
		moveAction.actionWith(this.mPurchasePopUp,new Vector2(0.5f, yPos),
			this.purchasePopUpAnimationSpeed);

		ease.actionWithAction(moveAction, easeType);
		callBack.actionWithCallBack(moveCompletedCallBack);

		//Create the sequence of actions.
		squenceAction.actionWithActions(ease,callBack);
		// The sequence runs the eased move to (0.5, yPos) first and the callback second. This is
		// how the show and hide helpers enable buttons only after a slide completes.
		squenceAction.runAction();
	}
	
	private void moveSettingPopUpTo(float yPos, 
		CCallFunc.CallBack moveCompletedCallBack, EaseType easeType)
	{
		CMoveTo moveAction = this.mSettingPopUp.GetComponent<CMoveTo>();
		CEaseExponential ease = this.mSettingPopUp.GetComponent<CEaseExponential>();
		CCallFunc callBack = this.mSettingPopUp.GetComponent<CCallFunc>();
		CSequence squenceAction = this.mSettingPopUp.GetComponent<CSequence>();
		
		//Now setup the action. Note that CActions have built-in support for easing actions.
		moveAction.actionWith(this.mSettingPopUp,new Vector2(0.5f, yPos), 
			this.purchasePopUpAnimationSpeed);

		ease.actionWithAction(moveAction, easeType);
		callBack.actionWithCallBack(moveCompletedCallBack);

		//Create the sequence of actions.
		squenceAction.actionWithActions(ease,callBack);
		squenceAction.runAction();
	}
	
	private void moveBuyCoinsPopUpTo(float yPos, CCallFunc.CallBack moveCompletedCallBack, EaseType easeType)
	{
		CMoveTo moveAction = this.mBuyCoinsPopUp.GetComponent<CMoveTo>();
		CEaseExponential ease = this.mBuyCoinsPopUp.GetComponent<CEaseExponential>();
		CCallFunc callBack = this.mBuyCoinsPopUp.GetComponent<CCallFunc>();
		CSequence squenceAction = this.mBuyCoinsPopUp.GetComponent<CSequence>();
		
		//Now setup the action. Note that CActions have built-in support for easing actions.
		moveAction.actionWith(this.mBuyCoinsPopUp,new Vector2(0.5f, yPos), 
			this.purchasePopUpAnimationSpeed);

		ease.actionWithAction(moveAction, easeType);
		callBack.actionWithCallBack(moveCompletedCallBack);

		//Create the sequence of actions.
		squenceAction.actionWithActions(ease,callBack);
		squenceAction.runAction();
	}
	
	private void moveLowBalanceMsgPopUpTo(float yPos, CCallFunc.CallBack moveCompletedCallBack, EaseType easeType)
	{
		CMoveTo moveAction = this.mLowBalanceMsgPopUp.GetComponent<CMoveTo>();
		CEaseExponential ease = this.mLowBalanceMsgPopUp.GetComponent<CEaseExponential>();
		CCallFunc callBack = this.mLowBalanceMsgPopUp.GetComponent<CCallFunc>();
		CSequence squenceAction = this.mLowBalanceMsgPopUp.GetComponent<CSequence>();
		
		//Now setup the action. Note that CActions have built-in support for easing actions.
		moveAction.actionWith(this.mLowBalanceMsgPopUp,new Vector2(0.5113928f, yPos), 
			this.purchasePopUpAnimationSpeed);

		
		
		ease.actionWithAction(moveAction, easeType);
		callBack.actionWithCallBack(moveCompletedCallBack);

		//Create the sequence of actions.
		squenceAction.actionWithActions(ease,callBack);
		squenceAction.runAction();
	}
	
	private void moveBuyMagazinePopUpTo(float yPos, CCallFunc.CallBack moveCompletedCallBack, EaseType easeType)
	{
		CMoveTo moveAction = this.mBuyMagazinePopUp.GetComponent<CMoveTo>();
		CEaseExponential ease = this.mBuyMagazinePopUp.GetComponent<CEaseExponential>();
		CCallFunc callBack = this.mBuyMagazinePopUp.GetComponent<CCallFunc>();
		CSequence squenceAction = this.mBuyMagazinePopUp.GetComponent<CSequence>();
		
		//Now setup the action. Note that CActions have built-in support for easing actions.
		moveAction.actionWith(this.mBuyMagazinePopUp,new Vector2(0.5f, yPos), 
			this.purchasePopUpAnimationSpeed);

		ease.actionWithAction(moveAction, easeType);
		callBack.actionWithCallBack(moveCompletedCallBack);

		//Create the sequence of actions.
		squenceAction.actionWithActions(ease,callBack);
		squenceAction.runAction();
	}
	
	private void fadeAlphaLayerTo(float alpha, EaseType easeType)
	{
		// Tweens the backdrop to white at the given alpha over the shared duration; an alpha of 0
		// makes it fully transparent.
		CChangeColorGUITexture colorAction = this.mAlphaLayer.GetComponent<CChangeColorGUITexture>();
		
		colorAction.actionWith(this.mAlphaLayer, new Color(1,1,1,alpha), 
			this.purchasePopUpAnimationSpeed);
		colorAction.runAction();
	}
	
	//clicked buy Button
	//1. unlock that Gun
	//2. hide the popup
	
	private void unlockCurrentSelectedGun()
	{
		// Unlocks and persists the gun, then hides the popup, which re-enables all buttons once
		// the slide ends.
		enableGunAfterPurchase(mCurrentSelectedGun);
		hidePurchaseGunPopUp();
	}
	
	private void AccelerationSetting()
	{
		// Code 4. Dragging turns on at once, while the close button waits for the slide-in to
		// finish.
		iPopUpNo = 4;
		
		AddCoinBtn.setDisabled(true);
		fadeAlphaLayerTo(0.47058824f, EaseType.EASE_NORMAL);
		moveSettingPopUpTo(0.5f,enableCloseSettingButton, EaseType.EASE_NORMAL);
		FixAccelerationBar();
		AllowSetting = true;
	}
	private void BuyCoinsPopUp()
	{
		// Code 3; the coin popup's shown position is y 0.49.
		iPopUpNo = 3;
		AddCoinBtn.setDisabled(true);
		fadeAlphaLayerTo(0.47058824f, EaseType.EASE_NORMAL);
		moveBuyCoinsPopUpTo(0.49f,enableBuyCoinsButton ,EaseType.EASE_NORMAL);
	}
	
	private void LowBalanceMsgPopUp()
	{
		// Adds 5 to the current code rather than replacing it, so the back key can tell the prompt
		// alone (5) from the prompt over the magazine popup (7).
		iPopUpNo = iPopUpNo + 5;
		fadeAlphaLayerTo(0.47058824f, EaseType.EASE_NORMAL);
		moveLowBalanceMsgPopUpTo(0.5f,enableLowBalanceButton, EaseType.EASE_NORMAL);
		AddCoinBtn.setDisabled(true);
	}
	
	private void BuyMagazinePopUp()
	{
		iPopUpNo = 2;
		AddCoinBtn.setDisabled(true);
		fadeAlphaLayerTo(0.47058824f, EaseType.EASE_NORMAL);
		// The magazine popup's shown position is y 0, unlike the 0.5 used by the other popups.
		moveBuyMagazinePopUpTo(0,enableBuyMagazineButton ,EaseType.EASE_NORMAL);
	}
	
	private void ReloadMagazine()
	{
		// Index 0..3 follows guns 1..4, the same order as the magazine getters.
		_TotalMagazine[0].text = GameDataManager._instances.GetNoOfMagazine_1().ToString();
		_TotalMagazine[1].text = GameDataManager._instances.GetNoOfMagazine_2().ToString();
		_TotalMagazine[2].text = GameDataManager._instances.GetNoOfMagazine_3().ToString();
		_TotalMagazine[3].text = GameDataManager._instances.GetNoOfMagazine_4().ToString();
	}
	
	private void FixAccelerationBar()
	{
		
	}
	
	private void mBackKeySelected()
	{
		// Back-key dispatch on iPopUpNo. Case 7 closes both popups and case 0 asks to quit; a code
		// with no case closes nothing. The coin button is re-enabled after every case.
		switch(iPopUpNo)
		{
		case 1: hidePurchaseGunPopUp();
			break;
		case 2: 
			DisableAllButtons();
			PlayAudioSounds.Instance.playSound ("Button");
			hideBuyMagazinePopUp ();
			enableGunBtn();
			EnableAddNSettingBtn();
			break;
			
		case 3: 	
			DisableAllButtons();
			PlayAudioSounds.Instance.playSound ("Button");
			hideBuyCoinsPopUp ();
			enableGunBtn();
			EnableAddNSettingBtn();
			EnableAddMagazineBtn();
			break;
			
		case 4: hideSettingGunPopUp();
			break;
			
		case 5: 
			hideLowBalanceMsgPopUp();
			enableGunBtn();
			EnableAddNSettingBtn();
			EnableAddMagazineBtn();
			break;
			
		case 7: 
			hideBuyMagazinePopUp();
			hideLowBalanceMsgPopUp();
			break;
			
		case 0:
			Debug.Log("Quit");
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit,string.Empty);
			break;
			
		}
		AddCoinBtn.setDisabled(false);
	}
}
