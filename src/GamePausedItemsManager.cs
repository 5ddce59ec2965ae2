/*
 * The pause popup, which shows a banner ad on Awake and hides it in OnDisable. Menu and Restart
 * reset the camera, show a full screen ad, and close this manager and the HUD manager so
 * ManagerExited can replace the scene. Resume or back closes only this manager, and the game is
 * resumed in ManagerExited rather than at the press.
 */
using UnityEngine;

public class GamePausedItemsManager : GUIItemsManager {
	
	private int currentButtonSelected = -1;
	
	// Use this for initialization
	void Awake () {
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads,string.Empty,null);
	}
	
	void OnDisable () {
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty,null);
	}
	
	
	void Start () {
		Init();
		transform.parent = _screenManager.transform.parent;
		HudLayerItemsManager.mInstance.mSetAddCoinBtnActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public override void OnSelectedEvent(GUIItem item){
		// The same settled guard as the other popups; DisableAllButtons then blocks repeat presses
		// while the popup closes.
		if(meState != eGUI_ITEMS_MANAGER_STATE.Settled){
			return;
		}
		
		base.OnSelectedEvent(item);
		PlayAudioSounds.Instance.playSound("Button");
		DisableAllButtons();
		if(item.name == "MenuButton"){
			WeaponsManager.mInstance.ReSetCamera();
			
			currentButtonSelected = 0;//MENU
			_screenManager.closeCurrentItemsManager();
			HudLayerScreenManager.Instance.closeCurrentItemsManager();
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads,"2",null);
		}else if(item.name == "RestartButton"){
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads,"2",null);
			
			WeaponsManager.mInstance.ReSetCamera();
			
			currentButtonSelected = 1;//RESTART
			_screenManager.closeCurrentItemsManager();
			HudLayerScreenManager.Instance.closeCurrentItemsManager();
		}else if(item.name == "ResumeButton" || item.name == "backKeySelected"){
			
			// The HUD add-coin button hidden in Start is shown again here; resumeTheGame waits for
			// ManagerExited.
			currentButtonSelected = 2;//RESUME
			
			_screenManager.closeCurrentItemsManager();
			if(item.name == "backKeySelected"){
			Destroy(item.gameObject);
			}
			HudLayerItemsManager.mInstance.mSetAddCoinBtnActive(true);
		}
	}
						
	protected override void ManagerEntered(){
		base.ManagerEntered();
	}
	
	protected override void ManagerExited(){
		base.ManagerExited();
		switch(currentButtonSelected){
		case 0:
			GameDirector.Instance.replaceScene("MainMenu");
			break;
		case 1:
			GameDirector.Instance.replaceScene("GamePlay");
			break;
		case 2:
			GameDirector.Instance.resumeTheGame();
			break;
		}
		
		// Reset for every choice, so a later exit with no press does nothing.
		currentButtonSelected = -1;
	}
}
