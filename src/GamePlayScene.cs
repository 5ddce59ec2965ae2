/*
 * Controls the gameplay scene. In Start it publishes itself as a static instance, loads data for
 * the current level and resets the revive count. Pause and resume overrides switch the
 * accelerometer panning, dim overlay, HUD, trackers and duck movement together. The back key opens
 * the popup's back action when the scene is paused, or the HUD pause otherwise. A rating callback
 * records its result in PlayerPrefs.
 */
using UnityEngine;

public class GamePlayScene : SceneBase  
{
    /// <summary>
    /// Assigned only in Start, so Instance is null until this scene's Start has run.
    /// </summary>
    public static GamePlayScene mInstance = null;
	public static GamePlayScene Instance{
		get{return mInstance;}
	}
	
	public int mLevelNumber = 1;
	public DucksManager mDucksManager;
	public WeaponsManager mWeaponsManager;
	public AlphaLayerHandler mPopUpAlphaLayer;
	public AccelerometerPanning mAccelerometerHandler;
	public int GameOverLimit;
    public int iNextSceenToLoad;
    public int iReviveNo = 1;

	// Use this for initialization
	void Start()
	{
        mInstance = this;
		// mLevelNumber is set in the Inspector and defaults to 1.
		LevelManager._instances.CurrentLevelData(mLevelNumber);
        iReviveNo = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
        androidKeysDown();
    }
    public void LoadNextLevel()
    {
        // Pre-increment: the next level's data is loaded before the ducks manager recomputes its
        // delay and spawns. For example, level 1 loads level 2 here.
        LevelManager._instances.CurrentLevelData(++mLevelNumber);
        DucksManager.mInstance.Update_mCreateDucksDelay();
        DucksManager.mInstance.CreateDuckFirstTime();
    }
	//--------------------------------- Scene callback functions -------------------------------------------
	
	public override void sceneLoadComplete()
	{
		base.sceneLoadComplete();
		mAccelerometerHandler.startPanning();
	}
	
	public override void pauseTheScene() 
	{
		base.pauseTheScene();
		mAccelerometerHandler.enabled = false;
		mPopUpAlphaLayer.fadeInAlphaLayer(.5f, 0.9f);
		// The HUD and tracker singletons are null-checked, but mDucksManager is not, so it must be
		// assigned in the Inspector.
		if(HudLayerItemsManager.Instance != null)
		{
			HudLayerItemsManager.Instance.disableHudItemsManager();
		}
		if(OnScreenObjectTracker.Instance != null)
		{
			OnScreenObjectTracker.Instance.hideAllTrackers();
		}
		mDucksManager.pauseAllDuckMovements();
	}
	
	public override void resumeTheScene() 
	{
		base.resumeTheScene();
		mAccelerometerHandler.enabled = true;
		mPopUpAlphaLayer.fadeOutAlphaLayer(.5f);
		if(HudLayerItemsManager.Instance != null)
		{
			HudLayerItemsManager.Instance.enableHudItemsManager();
		}
		if(OnScreenObjectTracker.Instance != null)
		{
			OnScreenObjectTracker.Instance.hideAllTrackers();
		}
		mDucksManager.resumeAllDuckMovements();
	}
	
	public override void destroyScene() 
	{
		base.destroyScene();
		mAccelerometerHandler.pausePanning();
	}
	
	public void gameOver()
	{
		mPopUpAlphaLayer.fadeInAlphaLayer(.5f, 0.5f);
		PopUpScreenManager.Instance.loadGameOverPopUp();
	}

	public void Revive()
	{
		PopUpScreenManager.Instance.loadGameRevivePopUp();
	}
	
	#region externalCallBacks
	private void externalCallDone(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
	{
		switch(reqType)
		{
		case eEXTERNAL_REQ_TYPE.RateApplication:
			// Only the exact string "true" marks rating as done. Any other status resets
			// RateItCount to 0.
			if(receivedStatus == "true")
			{
				PlayerPrefs.SetInt("IsRateItDone",1);
			}
			else
			{
				PlayerPrefs.SetInt("RateItCount",0);
			}
			break;
			
		}
	}
	#endregion
	
	protected override void backKeySelected()
	{
		if(isScenePaused)
		{
			if(PopUpScreenManager.Instance != null)
			{
				PopUpScreenManager.Instance.backSelected();
			}
		}
		else {
			if(HudLayerItemsManager.Instance != null)
			{
				HudLayerItemsManager.Instance.pauseSelected();
			}
		}
	}
}
