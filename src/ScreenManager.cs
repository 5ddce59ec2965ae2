using UnityEngine;

/// <summary>
/// Opens items managers by name from its prefabs, one at a time.
/// </summary>
public class ScreenManager : MonoBehaviour {
	
	public GameObject[] mArrItemsManagerPrefabs;
	public GUIItemsManager mcurGUIItemsManager;
	
	/// <summary>
	/// Closes the current items manager, if any, and opens the prefab of that name under this one.
	/// </summary>
	public void LoadScreen(string name){
		closeCurrentItemsManager();
		foreach(GameObject lPrefab in mArrItemsManagerPrefabs){
			if(lPrefab.name == name){
				GameObject lScreen = (GameObject)Instantiate(lPrefab);
				lScreen.name = name;
				lScreen.transform.parent = transform;
				mcurGUIItemsManager = lScreen.GetComponent<GUIItemsManager>();
				mcurGUIItemsManager._screenManager = this;
				return;
			}
		}
		Debug.Log("ScreenManager: no screen named " + name);
	}
	
	public void closeCurrentItemsManager(){
		if(mcurGUIItemsManager != null){
			mcurGUIItemsManager.closeManager();
		}
		mcurGUIItemsManager = null;
	}
	
	public void closeScreenManager(){
		closeCurrentItemsManager();
	}
}
