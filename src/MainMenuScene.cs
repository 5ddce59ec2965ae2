/*
 * The main menu scene. It forwards lifecycle calls to MainMenuItemsManager when that manager
 * exists: pause disables its buttons, resume enables them, and destroy closes its screen manager.
 * Update polls the back key each frame.
 */
using UnityEngine;

public class MainMenuScene : SceneBase {

	// Use this for initialization
	private void Start () {
	
	}
	
	// Update is called once per frame
	private void Update () {
		androidKeysDown();
	}
		
	
	public override void sceneLoadComplete(){
		base.sceneLoadComplete();
	}
	
	public override void destroyScene(){
		base.destroyScene();
		
		if(MainMenuItemsManager.Instance != null){
		MainMenuItemsManager.Instance._screenManager.closeScreenManager();
		}
	}
	
	override public void pauseTheScene(){
		base.pauseTheScene();
		
		if(MainMenuItemsManager.Instance != null){
		MainMenuItemsManager.Instance.DisableAllButtons();
		}
		
	}
	
	override public void resumeTheScene(){
		base.resumeTheScene();
	
		
		if(MainMenuItemsManager.Instance != null){
		MainMenuItemsManager.Instance.EnableAllButtons();
		}
	}
	
	override protected void backKeySelected(){
		Debug.Log("Tester isScenePaused : " + isScenePaused);
		if(MainMenuItemsManager.Instance != null ){
		Debug.Log("Tester callitemManager");
		// Builds a throwaway GUIItem named backKeySelected so the menu handles the back key like a
		// button of that name, then destroys it after the call.
		GameObject eGUITag = new GameObject();
		GUIItem eGUIItem = eGUITag.AddComponent<GUIItem>();
		eGUITag.name = "backKeySelected";
		MainMenuItemsManager.Instance.OnSelectedEvent(eGUIItem);
		Destroy(eGUITag);
		}
	}
}
