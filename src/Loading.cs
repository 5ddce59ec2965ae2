/*
 * On first launch, marks the game as started and enables sound and music. After four seconds, it
 * starts the background music and replaces the scene with MainMenu.
 */
using UnityEngine;
using System.Collections;

public class Loading : SceneBase {

	private float WattingTime;

	void Start () {
		firstTimeLoad();
		StartCoroutine (loadGame());
	}
	
	IEnumerator loadGame() {
		
		WattingTime = 4f;
		yield return new WaitForSeconds(WattingTime);
		if(WattingTime == 4f) {
		PlayAudioSounds.Instance.playBgMusic("BgMusic");
		}
		GameDirector.Instance.replaceScene("MainMenu");
	}
	
	void firstTimeLoad() {
		if(PlayerPrefs.GetInt("IsFirstTime") == 0) {
			PlayerPrefs.SetInt("IsFirstTime" , 1);
			PlayerPrefs.SetInt("IsSoundEnable",1);
			PlayerPrefs.SetInt("IsMusicEnable",1);
		}
	}
}
