/*
 * A revive offer with a ten second countdown that ends in game over. Yes pays a cost that doubles
 * with each revive; if the balance is too low, a low-balance panel appears instead. From that
 * panel, Yes opens the coin purchase popup with iNextSceenToLoad set to 2 so it returns here, and
 * No ends the game.
 */
using UnityEngine;

public class GameReviveGUIScript : GUIItemsManager
{
	public GUITexture _LowBalanceMsgBg;
	public GUITexture _LowBalanceTitle;
	public GUITexture _LowBalanceAlphaBG;
	
	public GUIItemButton _LowBalanceYesBtn;
	public GUIItemButton _LowBalanceNoBtn;
	
	public GUIItemButton _ReviveYesBtn;
	public GUIItemButton _ReviveNoBtn;
	
	
	public GUIText _LowBalanceTitleMsg1;
	public GUIText _LowBalanceTitleMsg2;
	
	
	public int _ReviveCoinsAmount;
	public GUIText _ReviveAmount;
	
	bool StopUpdate;
	//timer
	public GUIText _TimerText;
	/// <summary>
	/// Countdown in seconds. Update shows it rounded up and ends the game about one second after it
	/// reaches zero.
	/// </summary>
	float timerVal = 10;
	

	
	// Use this for initialization
	void Start () {
		Init();
		
		transform.parent = _screenManager.transform.parent;
		
		DisableLowBalanceItems(true);
		
		_ReviveAmount.text = "Continue For " + mReviveCost(GamePlayScene.mInstance.iReviveNo).ToString();
		
		
		HudLayerItemsManager.mInstance.mSetAddCoinBtnActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		if(!StopUpdate)
		{
			if ( timerVal > 0 )
			{
				timerVal -= 1 * Time.deltaTime;
				// Example: 9.4 shows 10 and 0.2 shows 1, so the label counts from 10 down to 1
				// before the 0 phase.
				_TimerText.text = (int)(timerVal+1) + string.Empty;
			}
			else if ( timerVal > -1 && timerVal < 0 )
			{
				timerVal -= 1 * Time.deltaTime;	//To avoid dono Negative number
				_TimerText.text = "0";
			}
			else 
			{
				// Runs once, because StopUpdate halts the countdown after the game over call.
				OpenGameOverPopUp();
			
				StopUpdate = true;
			}
		}
	}
	
	public override void OnSelectedEvent(GUIItem item){
		base.OnSelectedEvent(item);
		
		if(item.name == "YesBtn"){
			//if balnce available then go to game play and deduct and resume
			if( GameDataManager._instances.GetTotalCoins() >= mReviveCost(GamePlayScene.mInstance.iReviveNo))
			{
				WeaponsManager.mInstance.NoOfBulletMised = 0;
				GameDataManager._instances.SetTotalCoins(-_ReviveCoinsAmount);
				
				// Raising the count makes the next revive cost double, up to the cap.
				GamePlayScene.mInstance.iReviveNo ++;
				
				HudLayerItemsManager.mInstance.NoOfCoinRemaining = GameDataManager._instances.GetTotalCoins();
				HudLayerItemsManager.mInstance.mResetTextureOfLife();
				_screenManager.closeCurrentItemsManager();
				GameDirector.Instance.resumeTheGame();
				HudLayerItemsManager.mInstance.mSetAddCoinBtnActive(true);
				WeaponsManager.mInstance.ReloadCurrentWeaponAfterRevive();
			}else{
				DisableLowBalanceItems(false);
				DisableReviveItems(true);
			}
		}
		
		// The back key is handled here as No, so the later branch that also tests backKeySelected
		// does not see it.
		if(item.name == "NoBtn" || item.name == "backKeySelected"){
			//continue without coins
			_screenManager.closeCurrentItemsManager();
			GamePlayScene.Instance.gameOver();
		}
		
		else if(item.name == "LowBalanceYesBtn"){
			//Cant Continue Buy More Coins
			_screenManager.closeCurrentItemsManager();
			PopUpScreenManager.Instance.loadPurchgeCoinPupUp();
			GamePlayScene.mInstance.iNextSceenToLoad = 2;//RevivePopUPShow
		}
		
		else if(item.name == "LowBalanceNoBtn" || item.name == "backKeySelected"){
			
			//Cant Continue Game Over pop up
			DisableReviveItems(false);
			
			_screenManager.closeCurrentItemsManager();
			GameDirector.Instance.resumeTheGame();
			GamePlayScene.Instance.gameOver();
		}
		
	}
	
	
	public void DisableLowBalanceItems(bool _State)
	{
		_LowBalanceNoBtn.setDisabled(_State);
		_LowBalanceYesBtn.setDisabled(_State);
		
		_LowBalanceMsgBg.transform.active = !_State;
		_LowBalanceAlphaBG.transform.active = !_State;
		
		_LowBalanceTitleMsg1.transform.active = !_State;
		_LowBalanceTitleMsg2.transform.active = !_State;
	}
	
	public void DisableReviveItems(bool _State)
	{
		_ReviveNoBtn.setDisabled(_State);
		_ReviveYesBtn.setDisabled(_State);
	}
	
	/// <summary>
	/// Maps the revive number to a cost: 1 to 5 give 100, 200, 400, 800 and 1600. Any other value,
	/// including 0 or 6 and above, gives 1600. The result is also stored in _ReviveCoinsAmount.
	/// </summary>
	public int mReviveCost(int iReviveNo)
	{
		switch(iReviveNo) 
		{
		case 1:	
			_ReviveCoinsAmount = 100;
			break;
		case 2:	
			_ReviveCoinsAmount = 200;
			break;
		case 3:	
			_ReviveCoinsAmount = 400;
			break;
		case 4:	
			_ReviveCoinsAmount = 800;
			break;
		case 5:	
			_ReviveCoinsAmount = 1600;
			break;
		default:	
			_ReviveCoinsAmount = 1600;
			break;
		}
		
		return _ReviveCoinsAmount;
	}
	
	private void OpenGameOverPopUp()
	{
		_screenManager.closeCurrentItemsManager();
		GamePlayScene.Instance.gameOver();
	}
	
}
