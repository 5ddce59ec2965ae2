/*
 * A coin purchase popup shown over gameplay. Start places it beside its screen manager and hides
 * the HUD add-coin button. Each coin button sends a consumable in-app request. Closing resumes the
 * game and then reopens whichever popup was waiting, as recorded in
 * GamePlayScene.iNextSceenToLoad. The magazine popup stores 1 there and the revive popup stores 2
 * before opening this one, so the player goes back to the prompt that ran short of coins.
 */
using UnityEngine;

public class BuyCoinPupUp : GUIItemsManager {
	public GUIText AdsRemoveText;
	// Use this for initialization
	void Start () {
		Init();
		
		transform.parent = _screenManager.transform.parent;

		HudLayerItemsManager.mInstance.mSetAddCoinBtnActive(false);
		// When GetAddsBool returns 1, the AdsRemoveText label is blanked; any other value keeps
		// its scene text.
		if( GameDataManager._instances.GetAddsBool() == 1){
			AdsRemoveText.text = string.Empty;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	protected override void ManagerEntered(){
	//this had to be over-ridden to avoid the requirement of an animation in scene
		
	}
	
	public override void OnSelectedEvent(GUIItem item){
		
		base.OnSelectedEvent(item);
		PlayAudioSounds.Instance.playSound("Button");
		// The back key arrives as a throwaway GUIItem named backKeySelected, so its object is
		// destroyed here once the popup closes. The close button below takes the same path without
		// the destroy, and its add-coin button is restored by mNextSceenToLoad's default branch.
		if(item.name == "backKeySelected"){
			
			_screenManager.closeCurrentItemsManager();
			GameDirector.Instance.resumeTheGame();
			
			Destroy(item.gameObject);
		HudLayerItemsManager.mInstance.mSetAddCoinBtnActive(true);
		mNextSceenToLoad(GamePlayScene.mInstance.iNextSceenToLoad);
		}
		if(item.name == "CloseBuyCoinPupUp")
		{
			_screenManager.closeCurrentItemsManager();
			GameDirector.Instance.resumeTheGame();
			mNextSceenToLoad(GamePlayScene.mInstance.iNextSceenToLoad);
		}
		
		// Buttons 1 to 4 differ only in the product id string sent. The HUD coin text and
		// AdsRemoveText are handed to GameDataManager first, and the HUD count is read right after
		// the request is sent.
		if(item.name == "BuyCoinBtn1")
		{
			GameDataManager._instances.SetTextReferance(HudLayerItemsManager.mInstance.mCoinRemainingText,AdsRemoveText);
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "1", GameDataManager._instances.InAppPurchase);
			HudLayerItemsManager.Instance.NoOfCoinRemaining = GameDataManager._instances.GetTotalCoins();
		}
		if(item.name == "BuyCoinBtn2")
		{
			GameDataManager._instances.SetTextReferance(HudLayerItemsManager.mInstance.mCoinRemainingText,AdsRemoveText);
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "2", GameDataManager._instances.InAppPurchase);
			HudLayerItemsManager.Instance.NoOfCoinRemaining = GameDataManager._instances.GetTotalCoins();
		}
		if(item.name == "BuyCoinBtn3")
		{
			GameDataManager._instances.SetTextReferance(HudLayerItemsManager.mInstance.mCoinRemainingText,AdsRemoveText);
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "3", GameDataManager._instances.InAppPurchase);
			HudLayerItemsManager.Instance.NoOfCoinRemaining = GameDataManager._instances.GetTotalCoins();
		}
		if(item.name == "BuyCoinBtn4")
		{
			GameDataManager._instances.SetTextReferance(HudLayerItemsManager.mInstance.mCoinRemainingText,AdsRemoveText);
			
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "4", GameDataManager._instances.InAppPurchase);
			HudLayerItemsManager.Instance.NoOfCoinRemaining = GameDataManager._instances.GetTotalCoins();
		}
	}
	
	/// <summary>
	/// Reopens the popup that was waiting: 1 loads the magazine purchase popup, 2 the revive popup,
	/// and any other value only restores the HUD add-coin button. The field is reset to 0
	/// afterwards, so a later close with nothing pending falls to the default branch.
	/// </summary>
	void mNextSceenToLoad(int iNextSceenToLoad){
		switch (iNextSceenToLoad){
		//purchge magazine pop up
		case 1:
		PopUpScreenManager.Instance.loadPurchgeMagazinePupUp();
		break;
		
		//load game revive pop up
		case 2:
		PopUpScreenManager.Instance.loadGameRevivePopUp();
		break;
		
		default:
		HudLayerItemsManager.mInstance.mSetAddCoinBtnActive(true);
		break;
		}
		
		GamePlayScene.mInstance.iNextSceenToLoad = 0;
	}
}
