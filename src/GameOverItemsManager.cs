/*
 * The game over popup. Awake turns on background full ads and a bottom banner, and OnDisable hides
 * the banner. Start shows kills and best kill, reports the score, records new bests and asks for a
 * rating every fifth game over. A Menu, back or Restart press records the choice, then closes both
 * this manager and the HUD manager. ManagerExited then asks GameDirector to replace the scene.
 */
using UnityEngine;

public class GameOverItemsManager : GUIItemsManager {
	private int currentButtonSelected = -1;
	
	public GUIText mDucksKilledText;
	public GUIText mBestKillText;
	public GameObject mNewBestKillImage;
	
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
		int killed = HudLayerItemsManager.Instance.NoOfDucksKilled;
		int best_kill = GameDataManager._instances.GetBestKill();
		
		mDucksKilledText.text = killed.ToString();
		mBestKillText.text = best_kill.ToString();
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score, killed+string.Empty,null);
		
		// The comparison is strict. Example: with a best of 12 and 15 kills, the label and stored
		// best become 15; with 12 kills the best stays unchanged.
		if(killed > best_kill)
		{
			mBestKillText.text = killed.ToString();
			GameDataManager._instances.SetBestKill(killed);
		}
		if(killed > WeaponsManager.Instance.getCurrentWeaponBestKill())
		{
			WeaponsManager.Instance.setCurrentWeaponBestKill();
		}
		
		// The counter lives on GameDataManager, so it carries across games. The fifth increment
		// reaches 5, sends the rating request and resets the counter to 0.
		GameDataManager._instances.iRateIt++;
		if(GameDataManager._instances.iRateIt >= 5)
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.RateApplication,string.Empty,null);
			GameDataManager._instances.iRateIt = 0;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public override void OnSelectedEvent(GUIItem item){
		// Presses are ignored until the manager has settled. DisableAllButtons below stops a
		// second press from landing before the exit.
		if(meState != eGUI_ITEMS_MANAGER_STATE.Settled){
			return;
		}
		
		base.OnSelectedEvent(item);
		PlayAudioSounds.Instance.playSound("Button");
		DisableAllButtons();
		if(item.name == "MenuButton" || item.name == "backKeySelected"){
			
			
			currentButtonSelected = 0;//MENU
			_screenManager.closeCurrentItemsManager();
			HudLayerScreenManager.Instance.closeCurrentItemsManager();
			
			if(item.name == "backKeySelected"){
			Destroy(item.gameObject);
			}
		}else if(item.name == "RestartButton"){
			
		currentButtonSelected = 1;//RESTART
		_screenManager.closeCurrentItemsManager();
		HudLayerScreenManager.Instance.closeCurrentItemsManager();	
		HudLayerItemsManager.mInstance.mResetTextureOfLife();
		}
		
		// Sent after every accepted press, whatever its name.
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads,"3",null);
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
		}
		
		// After the Menu choice the value stays 0; every other outcome resets it to -1.
		if(currentButtonSelected != 0){
			currentButtonSelected = -1;
		}
	}
	
	void loadGamePlay(){
		GameDirector.Instance.replaceScene("GamePlay");
	}
	
	void loadMainMenu(){
		GameDirector.Instance.replaceScene("MainMenu");
	}
}
