/*
 * A singleton that owns the active scene. Each SceneData maps a name to a prefab, Start
 * instantiates mFirstScene, and replaceScene swaps scenes over two Update passes. It also forwards
 * pause and resume to the active scene, together with HUD and duck manager calls.
 */
using UnityEngine;

[System.Serializable]
public class SceneData{
	
	public GameObject _scenePrefab;
	public string _sceneName = string.Empty;
}

public class GameDirector : MonoBehaviour {
	
	private static GameDirector mInstance = null;
	public static GameDirector Instance{
		
		get{		
			return mInstance;
		}
		
	}
	
	public SceneData[] mArrScenes;		
	
	 SceneBase _scene;
	 SceneBase _nextScene;
	
	
	public string mFirstScene = string.Empty;
	string _nextSceneToLoad = string.Empty;
	
	
	// Use this for initialization
	void Start () {
		mInstance = this;
		loadWithScene(mFirstScene);
	}
	
	// Update is called once per frame
	void Update () {
		// Second pass: the scene built on an earlier frame replaces the old one, whose root object
		// is destroyed. The new scene is then resumed and told that loading is complete.
		if(_nextScene != null){
			_scene.destroyScene();
			Destroy(_scene.transform.root.gameObject);
			_scene = _nextScene;
			_nextScene = null;
			_scene.resumeTheScene();
			_scene.sceneLoadComplete();
		}
	
		
		// First pass: builds the requested prefab in a paused state. This block runs after the
		// swap check, so the swap happens on a later Update and both scenes exist for at least one
		// frame.
		if(_nextSceneToLoad != string.Empty){
			
			_nextScene = ((GameObject)Instantiate(getScenePrefab(_nextSceneToLoad) )).GetComponent<SceneBase>();
			_nextScene.gameObject.SetActive(true);
			_nextSceneToLoad = string.Empty;
			_nextScene.pauseTheScene();
			
			
		}
	}
	
	public void loadWithScene(string sceneName){
		_scene = ((GameObject)Instantiate(getScenePrefab(sceneName) )).GetComponent<SceneBase>();
		_scene.gameObject.SetActive(true);
	}
	
	public void replaceScene(string sceneName){
		_nextSceneToLoad = sceneName;
		_scene.pauseTheScene();
	}
	
	public void pauseTheGame(){
		HudLayerItemsManager.mInstance.mSetJoisticBtnActive(false);
		_scene.pauseTheScene();
		DucksManager.mInstance.StopAnimation();
	}
	
	public void resumeTheGame(){
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so the HUD call runs only when SniperCtr
		// holds an odd value.
		if(PlayerPrefs.GetInt("SniperCtr") % 2 == 1)
		{
			HudLayerItemsManager.mInstance.mJoisticAcclometarImgManager();
		}
		
		_scene.resumeTheScene();
	
	}
	
	/// <summary>
	/// A linear search by name: the first matching entry wins, and null is returned when none
	/// matches.
	/// </summary>
	private GameObject getScenePrefab(string sceneName){
		
		for(int i=0; i<mArrScenes.Length; i++){
			if(mArrScenes[i]._sceneName == sceneName){
				return mArrScenes[i]._scenePrefab;
			}
		}
		
		return null;
	}
}
