/*
 * A singleton screen manager for in-game popups. Every load method pauses the game through
 * GameDirector and then loads the named items manager. Instance stays null until Start runs.
 */
using UnityEngine;

public class PopUpScreenManager : ScreenManager {
	
	private static PopUpScreenManager mInstance = null;
	public static PopUpScreenManager Instance {
		
		get{		
			return mInstance;
		}
		
	}
	
	// Use this for initialization
	void Start () {
		mInstance = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void loadPausePopUp(){
		//make sure game paused
		GameDirector.Instance.pauseTheGame();
		
		LoadScreen("GamePausedItemsManager");
	}
	
	public void loadGameOverPopUp(){
		//make sure game paused
		GameDirector.Instance.pauseTheGame();

		LoadScreen("GameOverItemsManager");
	}
	
	public void loadGameRevivePopUp(){

		GameDirector.Instance.pauseTheGame();

		LoadScreen("GameRevivePopUp");
		
	}
	
	
	public void loadPurchgeCoinPupUp(){
				
		GameDirector.Instance.pauseTheGame();

		LoadScreen("BuyCoinPupUp");
	}
	
	public void loadReloadPupUp(){
		
		GameDirector.Instance.pauseTheGame();
	
		LoadScreen("RloadPopUp");
	}
		
	
	
	public void loadPurchgeMagazinePupUp(){
		
		GameDirector.Instance.pauseTheGame();
		
		LoadScreen("BuyMagazinePupUp");
	}
	
	/// <summary>
	/// Sends a throwaway GUIItem named backKeySelected to the current popup, which handles it like
	/// a button of that name; the object is destroyed after the call returns.
	/// </summary>
	public void backSelected(){
		GameObject eGUITag = new GameObject();
		GUIItem eGUIItem = eGUITag.AddComponent<GUIItem>();
		eGUITag.name = "backKeySelected";
		mcurGUIItemsManager.OnSelectedEvent(eGUIItem);
		Destroy(eGUITag);
	}
	
	
}
