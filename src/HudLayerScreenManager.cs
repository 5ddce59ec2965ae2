using UnityEngine;

public class HudLayerScreenManager : ScreenManager {
	
	private static HudLayerScreenManager mInstance = null;
	
	public static HudLayerScreenManager Instance {
		get {
			return mInstance;
		}
	}
	
	// Use this for initialization
	void Start () {
		// Instance stays null until this Start runs. It then loads the HUD items screen by name.
		mInstance = this;
		LoadScreen("HudLayerItemsManager");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
