/*
 * A popup asking whether to reload. It shows a banner while alive, and Start pauses the game and
 * hides the add-coin button. Yes adds a magazine to the current weapon and keeps the game paused.
 * No or back closes the popup and ends the game.
 */
using UnityEngine;

public class ReloadPopUpItemManager : GUIItemsManager
{
	void Awake()
	{
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads,string.Empty,null);
	}
	
	void OnDisable()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty,null);
	}
	
	
	void Start()
	{
		Init();
		
		transform.parent = _screenManager.transform.parent;
		
		Debug.Log("reload popup");
		GameDirector.Instance.pauseTheGame();
		HudLayerItemsManager.mInstance.mSetAddCoinBtnActive(false);
	}
	
	
	public override void OnSelectedEvent(GUIItem item){
		// Presses are ignored until the manager settles. DisableAllButtons then blocks further
		// presses, including after Yes, which leaves this manager open.
		if(meState != eGUI_ITEMS_MANAGER_STATE.Settled){
			return;
		}
		
		base.OnSelectedEvent(item);
		PlayAudioSounds.Instance.playSound("Button");
		DisableAllButtons();
		if(item.name == "YesBtn"){
			
			Debug.Log("yes btn reloadpopup");
		PlayAudioSounds.Instance.playSound("Button");
		WeaponsManager.Instance.AddMagazineCurrentWeapon();
		GameDirector.Instance.pauseTheGame();
		HudLayerItemsManager.mInstance.mSetAddCoinBtnActive(false);
		
		}
		
		if(item.name == "NoBtn" || item.name == "backKeySelected"){
			if(item.name == "backKeySelected"){
			Destroy(item.gameObject);
			}
			_screenManager.closeCurrentItemsManager();
			GamePlayScene.Instance.gameOver();
		}
		
	}
	
}
