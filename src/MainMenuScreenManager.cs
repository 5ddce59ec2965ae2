using UnityEngine;

/// <summary>
/// Screen manager for the main menu; it opens its single items manager on start.
/// </summary>
public class MainMenuScreenManager : ScreenManager {

	// Use this for initialization
	void Start () {
		LoadScreen("MainMenuItemsManager");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
