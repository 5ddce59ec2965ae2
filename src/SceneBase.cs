using UnityEngine;

/// <summary>
/// Base scene that tracks whether it is paused and turns Escape into backKeySelected.
/// </summary>
public class SceneBase : MonoBehaviour {
	protected bool isScenePaused = false;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	virtual public void pauseTheScene(){
		isScenePaused = true;
		//disable all GUI item
	}
	
	virtual public void resumeTheScene(){
		isScenePaused = false;
		//enable all GUI item
	}
	
	virtual public void destroyScene(){
		//screen manager close,disable GUI
	}
	
	virtual public void sceneLoadComplete(){
		//this is called when the scene is completely loaded and show().
		//enable all GUI item
	}
	
	
	/// <summary>
	/// On Android, Escape is the back key; subclasses must call this from their own Update.
	/// </summary>
	virtual protected void androidKeysDown(){
		if(Input.GetKeyDown(KeyCode.Escape)){
			backKeySelected();
		}
	}
	
	virtual protected void backKeySelected(){
	}
}
