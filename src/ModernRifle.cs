/*
 * Sets up and fires weapon 4. Start loads this gun's stats from GunLevels, seeds its PlayerPrefs
 * counters under the Gun4 keys the first time, and calls init. Each shot plays the Gun4 sound and
 * casts a ray from the weapon camera along world +z. Body or leg colliders are reported to
 * WeaponsManager as duck hits, and anything else counts as a miss. The miss result chooses the
 * normal or revive-time base firing path. A brief scale pulse runs while the weapon is disabled.
 */
using UnityEngine;

public class ModernRifle : WeaponBaseClass {
	/// <summary>
	/// Peak scale multiplier and total pulse time, split in half between scaling up and scaling
	/// back.
	/// </summary>
	private float mScaleUpRatio = 1.5f;
	private float mAnimateDuration = 0.1f;

    public static int WeaponBestKill
    {
        // An absent key reads as 0.
        get { return PlayerPrefs.GetInt("ModernRifle_BestKill"); }
        set { PlayerPrefs.SetInt("ModernRifle_BestKill", value); }
    }
    // Use this for initialization
    void Start () 
	{		
		GunNo = 4;
		WeaponsManager.mInstance.GunNoInWeaponsManager = GunNo;
		GunLevels._instances.CurrentLevelData(GunNo);
		mNoOfBulletsInCatridge = GunLevels._instances._currentNumberOfBullet;
		mReloadTimeForTheGun = GunLevels._instances._CurrentGunReloadingTime;
		// SniperCtr parity picks the panning speed. An even or absent value gives full speed, and
		// an odd value gives one fifth.
		if(PlayerPrefs.GetInt("SniperCtr")%2==0)
			mPanningSpeedForTheCamera = GunLevels._instances._currentGunMovement;
		else 
			mPanningSpeedForTheCamera = GunLevels._instances._currentGunMovement/5;
			
		HudLayerItemsManager.mInstance.FiringFrequncy = GunLevels._instances._CurrenFireingFrequncy;
		mReloadSoundName = "Gun4Reload";

		// InitializeGun4 starts at 0, so FiredBullet4 and the total bullet count are written only
		// once per installation.
		if(PlayerPrefs.GetInt("InitializeGun4")==0)
		{
			PlayerPrefs.SetInt("FiredBullet4",0);
			PlayerPrefs.SetInt("TotalNoOfBullentInGun4",GunLevels._instances._CurrentTotalNoOfMagazine);
			PlayerPrefs.SetInt("InitializeGun4",1);
		}
		// Key names the inherited code uses to read and update this gun's persisted counts.
		stotalNoOfBullent = "TotalNoOfBullentInGun4";
		sFiredBullet = "FiredBullet4";
		GameDataManager._instances.SetNoOfMagazine_4(1);
		
		init();

	}
		
	void Update () 
	{
	
	}

    public override void ReloadGunAfterRevive()
    {
        base.ReloadGunAfterRevive();
    }

    public override void fireTheWeapon()
    {
        int iRes = 0;
        // Does nothing, not even play a sound, when the cartridge is empty or the weapon is
        // inactive.
        if (mBulletsRemainingInCatridge == 0 || !mIsWeaponActive)
        {
            return;
        }
        Debug.Log("firetheweapon");
        PlayAudioSounds.Instance.playSound("Gun4Fire");            
        RaycastHit hitObj = new RaycastHit();
		Ray raytocast = new Ray(WeaponsManager.Instance.mWeaponCamera.transform.position, Vector3.forward);
		if (Physics.Raycast(raytocast, out hitObj, Mathf.Infinity))
        {
            // Collider names decide the hit: duck_animation is a body shot, and Leg1 or Leg2 is a
            // leg shot resolved through the parent's DuckBaseClass.
            if (hitObj.collider.name.Equals("duck_animation"))
            {
                WeaponsManager.Instance.weaponFired(geDeerHitType.BodyShot, hitObj.point, hitObj.transform.GetComponent<DuckBaseClass>());                                        
            }
            else if ((hitObj.collider.name.Equals("Leg1")) || (hitObj.collider.name.Equals("Leg2")))
            {
                WeaponsManager.Instance.weaponFired(geDeerHitType.LegShot, hitObj.point, hitObj.transform.parent.GetComponent<DuckBaseClass>());                    
            }
            else
            {
                iRes = WeaponsManager.mInstance.BulletMisedTheDuck();
            }
            Debug.Log("HitCollider");
        }
        else
        {
            iRes = WeaponsManager.mInstance.BulletMisedTheDuck();
        }
        // A hit leaves iRes at 0. Only a nonzero value from BulletMisedTheDuck selects the
        // revive-time path.
        if (iRes == 0)
            base.fireTheWeapon();
        else
            base.fireTheWeaponAtReviveTym();
    }

	protected override void animateTheWeapon()
	{
		base.animateTheWeapon();
		
		// Firing is blocked until the callback at the end of the sequence calls enableTheWeapon.
		disableTheWeapon();
		
		CommonData.removeAllActionsFrom(this.gameObject);
		float initialScaleVal = transform.localScale.x;
		// Starting from scale 1, the sequence reaches 1.5 after 0.05 s and is back at 1 after 0.1
		// s.
		CAction scaleTo1 = CScaleTo.create(this.gameObject, this.gameObject, Vector2.one * mScaleUpRatio * initialScaleVal, mAnimateDuration / 2);
		CAction scaleTo2 = CScaleTo.create(this.gameObject, this.gameObject, Vector2.one * initialScaleVal, mAnimateDuration / 2);
		CAction callBackAction = CCallFunc.create(this.gameObject, new CCallFunc.CallBack(enableTheWeapon));
		CSequence.create(this.gameObject, CCArray.create(scaleTo1, scaleTo2, callBackAction)).runAction();
	}
}
