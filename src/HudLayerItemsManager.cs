/*
 * Drives the in-game HUD. Counter properties keep the killed, escaped, bullet, magazine and coin
 * labels in step with their values. Button selections are routed to the weapon, pause and purchase
 * popups, with fire presses throttled. Start registers the static instance, calls Init, picks
 * joystick or accelerometer controls, shows the saved weapon's magazine count, starts the
 * reload-text pulse and hides the reload UI. Other code then calls the show and hide helpers as
 * the reload state changes.
 */
using UnityEngine;
using System.Collections;

public class HudLayerItemsManager : GUIItemsManager {

	public GUIText mDucksEscapedText;
	
	// for Joistic Movings
	public CircularJoyStick _movingJoyStick;
	public GUITexture _JoistickBg;
	public GUITexture _JoistBtn;
	public GUIItemButton _FireBtnForAccelaration;
	public GUIItemButton _FireBtnForJoistic;
	
	public GUIText mDucksKilledText;
	public GUIText mBulletsRemainingText;
	
	public GameObject mReloadButton;
	public GameObject mAddMagazineButton;
	public GameObject mFireWeaponButton;
	
	public GUITexture mReloadTextImage;
	public GUITexture mReloadingTextImage;
	
	public GUIText mMagazineRemaingText;
	public GUIText mCoinRemainingText;
	
	public Texture2D[] mTypeOfLife;
	public GUITexture[] mLifeCollection;// For storing the life collection for bullet miss
	
	// For chage the texture weapon to load
	public GUITexture mBulletTexture;
	public Texture2D[] mBulletTupe;
	/////////////////////////////////////// 
	
	public GUIText _TabToSute;
	
	/// <summary>
	/// Set only by enableHudItemsManager and disableHudItemsManager. When false,
	/// checkKeyBoardControls returns at once.
	/// </summary>
	private bool isButtonsActive;
	
	/// <summary>
	/// Assigned in Start, so Instance returns null until this component's Start has run.
	/// </summary>
	public static HudLayerItemsManager mInstance = null;
	
	public static HudLayerItemsManager Instance {
		get {
			return mInstance;
		}
	}
	
	private int mNoOfDucksEscaped;
	/// <summary>
	/// Each counter property writes its field and then its GUIText, so assign through the property
	/// to keep the label in sync. For example, NoOfDucksKilled = 3 shows "3".
	/// </summary>
	public int NoOfDucksEscaped {
		get { 
			return mNoOfDucksEscaped;
		}
		set { // set value and the text
			mNoOfDucksEscaped = value;
			mDucksEscapedText.text = mNoOfDucksEscaped + ""; 
		}
	}
	
	// Ducks killed
	private int mNoOfDucksKilled;
	public int NoOfDucksKilled {
		get { 
			return mNoOfDucksKilled;
		}
		set { // set value and the text
			mNoOfDucksKilled = value;
			mDucksKilledText.text = mNoOfDucksKilled + ""; 
		}
	}
	
	//Bullets remaining
	private int mNoOfBulletsRemaining;
	public int NoOfBulletsRemaining {
		get { 
			return mNoOfBulletsRemaining;
		}
		set { // set value and the text
			mNoOfBulletsRemaining = value;
			mBulletsRemainingText.text = mNoOfBulletsRemaining + ""; 
		}
	}
	
	//Magazine remaining
	private int mNoOfMagazineRemaining;
	public int NoOfMagazineRemaining {
		get { 
			return mNoOfMagazineRemaining;
		}
		set { // set value and the text
			mNoOfMagazineRemaining = value;
			mMagazineRemaingText.text = mNoOfMagazineRemaining + ""; 
		}
	}
	
	//Coin remaining
	private int mNoOfCoinRemaining;
	public int NoOfCoinRemaining {
		get { 
			return mNoOfCoinRemaining;
		}
		set { // set value and the text
			mNoOfCoinRemaining = value;
			mCoinRemainingText.text = mNoOfCoinRemaining + ""; 
		}
	}
	
	/// <summary>
	/// Turns off the external background full-screen ads as soon as the HUD object awakes, before
	/// Start.
	/// </summary>
	private void Awake() { ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate; }

	
	// Use this for initialization
	void Start () {
		
		// Registered before Init and the rest of Start, so calls made during setup can already
		// reach Instance.
		mInstance = this;
		_TabToSute.text = "Tap To Shoot\n" + "Change Control in Setting Page";
		Init();
		
		mJoisticAcclometarImgManager();
		
		// The magazine label is filled from the GameDataManager getter that matches the saved
		// weapon. If WeaponToLoad matches none of the four types, the label keeps its existing
		// text.
		if(PlayerPrefs.GetInt("WeaponToLoad") == (int)WeaponsManager.WeaponTypes.WinchesterRifle){
			mMagazineRemaingText.text = GameDataManager._instances.GetNoOfMagazine_1() + "";
		}
		if(PlayerPrefs.GetInt("WeaponToLoad") == (int)WeaponsManager.WeaponTypes.MauserRifle){
			mMagazineRemaingText.text = GameDataManager._instances.GetNoOfMagazine_2() + "";
		}
		if(PlayerPrefs.GetInt("WeaponToLoad") == (int)WeaponsManager.WeaponTypes.SavageRifle){
			mMagazineRemaingText.text = GameDataManager._instances.GetNoOfMagazine_3() + "";
		}
		if(PlayerPrefs.GetInt("WeaponToLoad") == (int)WeaponsManager.WeaponTypes.ModernRifle){
			mMagazineRemaingText.text = GameDataManager._instances.GetNoOfMagazine_4() + "";
		}
		
		animateReloadText();
		hideReloadButton();
		hideAddMagazinButton();
		hideReloading();
		
		// With the tutorial flag set, the hint fades out once and the flag is cleared, so later
		// loads start with the hint hidden at alpha 0.
		if(GameDataManager._instances._IsTutorialActive)
		{
			SetAlphaTabToSute(); GameDataManager._instances._IsTutorialActive = false;
		}
		else
		{
			_TabToSute.color = new Color(_TabToSute.color.r ,_TabToSute.color.g, _TabToSute.color.b, 0);
		}
	}
	
	/// <summary>
	/// Lowers alpha by 0.01, then reschedules itself through mChangeColor every 0.2 s while alpha
	/// stays above 0. Starting from alpha 1, that is about 100 steps, or roughly 20 seconds.
	/// </summary>
	void SetAlphaTabToSute() {
		
		_TabToSute.color = new Color(_TabToSute.color.r ,_TabToSute.color.g, _TabToSute.color.b ,_TabToSute.color.a - 0.01f);
		if(_TabToSute.color.a > 0) {
			StartCoroutine(mChangeColor(0.2f));	
		}
	}
	
	IEnumerator mChangeColor(float waitTime) {
		
		yield return new WaitForSeconds(waitTime);
		SetAlphaTabToSute();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Escape disables the HUD and opens the pause popup, Space fires, and R reloads and hides both
	/// reload buttons. Nothing happens while isButtonsActive is false.
	/// </summary>
	private void checkKeyBoardControls() {
		if(isButtonsActive == false){
			return;
		}
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			disableHudItemsManager();
			PlayAudioSounds.Instance.playSound("Button");
			PopUpScreenManager.Instance.loadPausePopUp();
		}
		if(Input.GetKeyDown(KeyCode.Space)){ // Fire
			PlayAudioSounds.Instance.playSound("Button");
			WeaponsManager.Instance.fireCurrentWeapon();
		}
		if(Input.GetKeyDown(KeyCode.R)){ // Reload
			PlayAudioSounds.Instance.playSound("Button");
			WeaponsManager.Instance.reloadCurrentWeapon();
			hideReloadButton();
			hideAddMagazinButton();
		}
	}
	
	/// <summary>
	/// Chooses the control mode from the parity of SniperCtr. For example, 0 or 2 gives
	/// accelerometer mode with the joystick hidden, and 1 or 3 gives joystick mode with its own
	/// fire button.
	/// </summary>
	public void mJoisticAcclometarImgManager(){
		if(PlayerPrefs.GetInt("SniperCtr") % 2 == 0){
			mSetJoisticBtnActive(false);
			_FireBtnForAccelaration.setDisabled(false);
			_FireBtnForJoistic.setDisabled(true);
			
		}else{
			mSetJoisticBtnActive(true);
			_FireBtnForAccelaration.setDisabled(true);
			_FireBtnForJoistic.setDisabled(false);
		}
	}
	
	/// <summary>
	/// AllowFire gates firing, and FiringFrequncy is the wait in seconds before FireButtonAllow
	/// sets it back to true.
	/// </summary>
	bool AllowFire = true;
	public float FiringFrequncy;
	// selected events
	public override void OnSelectedEvent(GUIItem item){
		base.OnSelectedEvent(item);
		
		// Any HUD selection hides the tap hint immediately.
		_TabToSute.color = new Color(_TabToSute.color.r ,_TabToSute.color.g, _TabToSute.color.b, 0);
		
		if(item.name == "PauseButton" || item.name =="backKeySelected"){ // pause menu
			
			mSetJoisticBtnActive(false);
			mSetAddCoinBtnActive(false);
			pauseSelected();
		}
		else if(item.name == "FireWeaponButton" || item.name == "FireWeaponButtonForAccelaratoin"){ // fire Btn
			
			// With FiringFrequncy 0.5, taps at 0 s and 0.3 s fire only once, and a tap at 0.6 s
			// fires again.
			if(AllowFire)
			{
			WeaponsManager.Instance.fireCurrentWeapon();
			AllowFire = false;
			StartCoroutine(FireButtonAllow(FiringFrequncy));
			}
		}else if(item.name == "Zoom"){ // Zoom
			// ClickCount only ever increases here, and ZoomIn receives the running total of zoom
			// presses.
			ClickCount ++;
			WeaponsManager.mInstance.ZoomIn(ClickCount);
		}else if(item.name == "ReloadButton"){ // reload Btn
			PlayAudioSounds.Instance.playSound("Button");
			WeaponsManager.Instance.reloadCurrentWeapon();
			hideReloadButton();
		}else if(item.name == "AddMagazineButton"){ // add magazine Btn
			PlayAudioSounds.Instance.playSound("Button");
			WeaponsManager.Instance.AddMagazineCurrentWeapon();
			// Adding a magazine also pauses the game through GameDirector.
			GameDirector.Instance.pauseTheGame();
			mSetAddCoinBtnActive(false);
			hideAddMagazinButton();
		}
		
		// Disabling the button before opening the popup stops repeat presses until
		// mSetAddCoinBtnActive(true) is called.
		if(item.name == "AddCoinBtn"){ // add coin Btn
			PlayAudioSounds.Instance.playSound("Button");
			_AddCoinBtn.setDisabled(true);
			PopUpScreenManager.Instance.loadPurchgeCoinPupUp();
		}
	}
	
	public GUIItemButton _AddCoinBtn;
	
	int ClickCount = 0;
	void JoistVisubilityCnt(){
		if((PlayerPrefs.GetInt("SniperCtr") % 2) == 0){
		}
	}
	
	// Changing the texture about life miss collection
	public void mChangeTextureOfLife(){
		// Uses the missed-bullet count as a 1-based slot. For example, one miss marks slot 0 and
		// three misses mark slot 2, so the count must lie between 1 and the array length.
		mLifeCollection[WeaponsManager.mInstance.NoOfBulletMised-1].texture = mTypeOfLife[0];
	}
	// Reset the texture to originla one 
	public void mResetTextureOfLife(){
		// Resets the first five slots to mTypeOfLife[1], so mLifeCollection needs at least five
		// entries.
		for(int i =0 ;i<5;i++){
			mLifeCollection[i].texture = mTypeOfLife[1];
		}
	}
	
	
	// Change the texture of the weapon about the current weapon to fire
	public void mChangeTheTextureOfBullet(int NoOfBullet) 
	{
		// NoOfBullet indexes mBulletTupe directly and must be within its bounds.
		mBulletTexture.texture = mBulletTupe[NoOfBullet];
	}
	
	// pause screen selected
	public void pauseSelected(){
		_TabToSute.color = new Color(_TabToSute.color.r ,_TabToSute.color.g, _TabToSute.color.b, 0);
		// Disables the base-class buttons but leaves isButtonsActive unchanged, unlike
		// disableHudItemsManager.
		DisableAllButtons();
		PlayAudioSounds.Instance.playSound("Button");
		PopUpScreenManager.Instance.loadPausePopUp();

	}
	
	// Purchage coint screen loading
	public void CoinPurchageButton(){
		DisableAllButtons();
		PlayAudioSounds.Instance.playSound("Button");
		PopUpScreenManager.Instance.loadPurchgeCoinPupUp();
	}
	
	// purchage the magazine when the player finish all firing and ammo are exhausted
	public void MagazinePurchageButton(){
		DisableAllButtons();
		PlayAudioSounds.Instance.playSound("Button");
		PopUpScreenManager.Instance.loadPurchgeMagazinePupUp();
	}
	
	/// <summary>
	/// Swaps the fire button for the reload button. hideReloading is what re-enables fire.
	/// </summary>
	public void showReloadButton(){
		mReloadButton.GetComponent<GUIItemButton>().setDisabled(false);
		mFireWeaponButton.GetComponent<GUIItemButton>().setDisabled(true);
		mReloadTextImage.enabled = true;
	}
	/// <summary>
	/// Plays the button sound and opens the reload popup through PopUpScreenManager.
	/// </summary>
	public void showAddMagazineButton(){
		PlayAudioSounds.Instance.playSound("Button");
		PopUpScreenManager.Instance.loadReloadPupUp();
	}
	
	public void hideReloadButton(){
		mReloadButton.GetComponent<GUIItemButton>().setDisabled(true);
		mReloadTextImage.enabled =false;
	}
	/// <summary>
	/// Both hide methods also hide mReloadTextImage, so calling either one removes the pulsing
	/// reload prompt.
	/// </summary>
	public void hideAddMagazinButton(){
		mAddMagazineButton.GetComponent<GUIItemButton>().setDisabled(true);
		mReloadTextImage.enabled =false;
	}
	
	public void showReloading(){
		mReloadingTextImage.enabled =true;
	}
	public void hideReloading(){
		mReloadingTextImage.enabled =false;
		mFireWeaponButton.GetComponent<GUIItemButton>().setDisabled(false);
	}
	
	
	/// <summary>
	/// Scales the image to 1.5 times its starting scale over 0.3 s, then back over 0.3 s. The pair
	/// is passed to CRepeat with a count of -1, and showing or hiding later only toggles the
	/// image's enabled flag.
	/// </summary>
	void animateReloadText(){
		
		Vector2 InitialScl = mReloadTextImage.transform.localScale;
		
		CScaleTo ScaleStone1 = CScaleTo.create(mReloadTextImage.gameObject, 
			mReloadTextImage.gameObject,
			InitialScl * 1.5f, 0.3f);
		
		CScaleTo ScaleStone2 = CScaleTo.create(mReloadTextImage.gameObject, 
			mReloadTextImage.gameObject,
			InitialScl * 1.0f, 0.3f);
		
		CSequence Animate = CSequence.create(mReloadTextImage.gameObject, new CAction[2] {ScaleStone1, ScaleStone2});
		CRepeat AnimateReapeat = CRepeat.create(mReloadTextImage.gameObject, Animate, -1);
		AnimateReapeat.runAction();	
		
	}
	
	// disable the buttons and the keypress so that the hudelements will not be selectable
	public void disableHudItemsManager(){
		isButtonsActive = false;
		DisableAllButtons();
	}
	// enable the hud item buttons and the key press to get selectable. 
	public void enableHudItemsManager(){
		isButtonsActive = true;
		EnableAllButtons();
	}
	
	/// <summary>
	/// Nothing is sent with zero kills. The payload is the weapon index plus one, then "_", then
	/// the kills; for example, weapon 2 with 7 kills sends "3_7".
	/// </summary>
	public void sendScore(){
		if(NoOfDucksKilled == 0) {
			return;
		}
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score,(PlayerPrefs.GetInt("WeaponToLoad")+1) +"_" + NoOfDucksKilled , null);	
	}
	
	IEnumerator FireButtonAllow(float waitTime){
		yield return new WaitForSeconds(waitTime);
		AllowFire = true;
	}
	
	public void mSetAddCoinBtnActive(bool Status)
	{
		_AddCoinBtn.setDisabled(!Status);
	}
	/// <summary>
	/// Moves the joystick knob, its background and the fire button between layers 15 (false) and 11
	/// (true) rather than enabling or disabling them.
	/// </summary>
	public void mSetJoisticBtnActive(bool Status)
	{
		if(Status == false)
		{
			_JoistBtn.gameObject.layer = 15;
			_JoistickBg.gameObject.layer = 15;
			mFireWeaponButton.gameObject.layer = 15;
		}
		else
		{
			_JoistBtn.gameObject.layer = 11;
			_JoistickBg.gameObject.layer = 11;
			mFireWeaponButton.gameObject.layer = 11;
		}
		
	}
}
