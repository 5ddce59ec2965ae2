/*
 * A magazine purchase popup. Each of four buy buttons sets a price and a magazine count, then
 * checks the coin total. It either credits magazines to the selected gun and deducts coins, or
 * shows a low-balance panel with Yes and No buttons. Yes opens the coin purchase popup and sets
 * iNextSceenToLoad to 1, so that popup reopens this one when it closes. No, close and back leave
 * the popup; they reload the current weapon if it has magazines, otherwise they call
 * weaponNeedsAddMagazin.
 */
using UnityEngine;

public class BuyMagazineGUIItemManagerScript : GUIItemsManager {
	
	public GUITexture _BalanceLowMsgBG;
	public GUITexture _BalanceLowTitle;
	public GUITexture _BalanceLowAlphaBg;
	public GUIItemButton _YesBtn;
	public GUIItemButton _NoBtn;
	public GUIItemButton _Buy1;
	public GUIItemButton _Buy2;
	public GUIItemButton _Buy3;
	public GUIItemButton _Buy4;
	public GUIItemButton _LowBlanceCloseBtn;

	public GUIText _LowBalanceTitleMsg1;
	public GUIText _LowBalanceTitleMsg2;//New Coins count is displayed here
		
	public GUIText _TotalMagazineInSelectedGun;
	
	bool BalanceAvailable;
	int SelectedMagazinePrice;
	int NoOfMagazine;
	
	/// <summary>
	/// This is set by the No, close and back paths. ManagerExited resumes the game only when it is
	/// true, because the Yes path resumes the game itself before opening the coin popup.
	/// </summary>
	public bool StopCallingAfterExitAnimation;
	// Use this for initialization
	void Start () {
		Init();
		
		transform.parent = _screenManager.transform.parent;
		
		// Starts with the low-balance panel hidden and its Yes and No buttons disabled.
		mSetActive(true);
		ShowReSetDataOnGui();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	protected override void ManagerExited()
	{
		if(StopCallingAfterExitAnimation)
		{
			
		GameDirector.Instance.resumeTheGame();
		}
		
		
	}
	
	public override void OnSelectedEvent(GUIItem item){
		
		base.OnSelectedEvent(item);
		
		// Matches names BuyMagazineBtn1 to BuyMagazineBtn4 and stops at the first match.
		for( int i = 1 ; i < 5 ; i++ )
		{
			if(item.name == "BuyMagazineBtn" + i )
			{
				PlayAudioSounds.Instance.playSound("Button");
				
				//if 2 magazins need to below code cass error
				if( i == 2 )//2 
				{
					SelectedMagazinePrice = 500;
					NoOfMagazine = 2;
				}
				
				
				// Resulting table: buttons 1 and 2 give 2 magazines for 500 coins, button 3 gives
				// 5 for 1000, and button 4 gives 10 for 1500.
				SelectedMagazinePrice = 500;
				NoOfMagazine = 2;
				
				
				
				if( i == 3)//5
				{
					SelectedMagazinePrice = 1000;
					NoOfMagazine = 5;
				}
				
				if( i == 4 )//10
				{
					SelectedMagazinePrice = 1500;
					NoOfMagazine = 10;
				}
				
				
				// Example: with 800 coins, button 2 (500) passes and leaves 300. Button 3 (1000)
				// fails, shows the low-balance panel and disables all four buy buttons until NoBtn
				// or LowBalancePopUpClose re-enables them.
				if(CheakBalance(i,SelectedMagazinePrice)){
					reSetCoinsNMagazine(i,SelectedMagazinePrice);
					ShowReSetDataOnGui();
				}else{
				mSetActive(false);
				mDisableBuyBtn(true);
				}
				
				break;
			}
		}
		
		
		
		if(item.name == "YesBtn"){
			
			_screenManager.closeCurrentItemsManager();
			GameDirector.Instance.resumeTheGame();
			if(item.name == "backKeySelected"){
			Destroy(item.gameObject);
			}
			PopUpScreenManager.Instance.loadPurchgeCoinPupUp();
			GamePlayScene.mInstance.iNextSceenToLoad = 1;//PurchgeMagazinePopUPShow
		}
		
		if(item.name == "NoBtn" || item.name == "LowBalancePopUpClose"){
			
			mDisableBuyBtn(false);
			_screenManager.closeCurrentItemsManager();
			StopCallingAfterExitAnimation = true;
			if(item.name == "backKeySelected"){
			Destroy(item.gameObject);
			}
			
			// The magazine count is read again, so a purchase made earlier in this popup decides
			// between reloading and weaponNeedsAddMagazin.
			if( WeaponsManager.mInstance.GetNoOfMagazineSelectedGun(WeaponsManager.mInstance.GunNoInWeaponsManager) > 0 ){
				WeaponsManager.mInstance.reloadCurrentWeapon();
				HudLayerItemsManager.mInstance.mSetAddCoinBtnActive(true);
			}else{
				WeaponsManager.Instance.weaponNeedsAddMagazin();
			
			
			}
			
		}
		
		
		if(item.name == "MagazinePopUPClose" || item.name == "backKeySelected"){
			_screenManager.closeCurrentItemsManager();
			
			
			
			StopCallingAfterExitAnimation = true;
			
			if(item.name == "backKeySelected"){
			Destroy(item.gameObject);
			}
			
			if( WeaponsManager.mInstance.GetNoOfMagazineSelectedGun(WeaponsManager.mInstance.GunNoInWeaponsManager) > 0 ){
				WeaponsManager.mInstance.reloadCurrentWeapon();
				HudLayerItemsManager.mInstance.mSetAddCoinBtnActive(true);
			}else{
				WeaponsManager.Instance.weaponNeedsAddMagazin();
			
			
			}
			
		}
		
		
	}
	
	/// <summary>
	/// Passing true disables Yes and No and hides the low-balance background, overlay and both
	/// messages; false shows them, because the objects are toggled with the inverse flag.
	/// </summary>
	public void mSetActive(bool vState){
		
		_NoBtn.setDisabled(vState);
		_YesBtn.setDisabled(vState);
		
		_BalanceLowMsgBG.transform.active = !vState;
		_BalanceLowAlphaBg.transform.active = !vState;
		
		_LowBalanceTitleMsg1.transform.active = !vState;
		_LowBalanceTitleMsg2.transform.active = !vState;
	}
	
	public void mDisableBuyBtn(bool vState){
		_Buy1.setDisabled(vState);
		_Buy2.setDisabled(vState);
		_Buy3.setDisabled(vState);
		_Buy4.setDisabled(vState);
	}
	
	/// <summary>
	/// Returns whether the current coin total covers the price; an exact match counts as enough.
	/// </summary>
	public bool CheakBalance( int SelectedChoice , int SelectedMagzinePrice){
		
		if( GameDataManager._instances.GetTotalCoins() >= SelectedMagzinePrice )
		{
			BalanceAvailable = true;
		}else{
			BalanceAvailable = false;
		}
		
		return BalanceAvailable;

	}
	
	/// <summary>
	/// Uses the NoOfMagazine field set by the button handler, so it must run after that field is
	/// assigned. Coins are deducted by passing the negated price to SetTotalCoins.
	/// </summary>
	private void reSetCoinsNMagazine(int i,int SelectedMagazinePrice)
	{
		WeaponsManager.mInstance.SetNoOfMagazineSelectedGun(WeaponsManager.mInstance.GunNoInWeaponsManager, NoOfMagazine);
		
		GameDataManager._instances.SetTotalCoins( - SelectedMagazinePrice );
	}
	
	
	/// <summary>
	/// Pushes the current coin total and the selected gun's magazine count to the HUD and to this
	/// popup's own magazine label.
	/// </summary>
	private void ShowReSetDataOnGui()
	{
		HudLayerItemsManager.Instance.NoOfCoinRemaining = GameDataManager._instances.GetTotalCoins();
		HudLayerItemsManager.Instance.NoOfMagazineRemaining =
					WeaponsManager.mInstance.GetNoOfMagazineSelectedGun(WeaponsManager.mInstance.GunNoInWeaponsManager);
		_TotalMagazineInSelectedGun.text =
					WeaponsManager.mInstance.GetNoOfMagazineSelectedGun(WeaponsManager.mInstance.GunNoInWeaponsManager).ToString();

	}
	
	private int mNoOfMagazine(int SelectedBuyBtn)
	{
		switch( SelectedBuyBtn )
		{
		case 1:	
			NoOfMagazine = 1;
			break;
		case 2:	
			NoOfMagazine = 2;
			break;
		case 3:	
			NoOfMagazine = 5;
			break;
		case 4:	
			NoOfMagazine = 10;
			break;
		}
		return NoOfMagazine;
	}
}
