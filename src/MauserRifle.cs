/*
 * Sets up and fires weapon 2. Start registers the gun number, loads reload time, cartridge size
 * and panning speed from GunLevels, seeds this gun's PlayerPrefs bullet counters once, then calls
 * init. fireTheWeapon casts a ray from the weapon camera and classifies the hit by collider name.
 * It reports a hit or a miss to WeaponsManager, then takes the normal or revive-time base firing
 * path depending on the miss result. animateTheWeapon plays a short scale pulse while the weapon
 * is disabled.
 */
using UnityEngine;

public class MauserRifle : WeaponBaseClass {
	/// <summary>
	/// Peak scale multiplier and total pulse time. The time is split evenly between growing and
	/// shrinking.
	/// </summary>
	private float mScaleUpRatio = 1.5f;
	private float mAnimateDuration = 0.1f;

    public static int WeaponBestKill
    {
        // PlayerPrefs.GetInt returns 0 when the key is absent, so a new player's best kill starts
        // at 0.
        get { return PlayerPrefs.GetInt("MauserRifle_BestKill"); }
        set { PlayerPrefs.SetInt("MauserRifle_BestKill", value); }
    }
    // Use this for initialization
    void Start () 
	{		
		GunNo = 2;
		WeaponsManager.mInstance.GunNoInWeaponsManager = GunNo;
		GunLevels._instances.CurrentLevelData(GunNo);
		mNoOfBulletsInCatridge = GunLevels._instances._currentNumberOfBullet;
		mReloadTimeForTheGun = GunLevels._instances._CurrentGunReloadingTime;
		// An even SniperCtr, including an absent key read as 0, keeps full panning speed. An odd
		// value divides it by 5, so 10 becomes 2.
		if(PlayerPrefs.GetInt ("SniperCtr")%2==0)
			mPanningSpeedForTheCamera = GunLevels._instances._currentGunMovement;
		else
			mPanningSpeedForTheCamera = GunLevels._instances._currentGunMovement/5;
		mReloadSoundName = "Gun2Reload";
		HudLayerItemsManager.mInstance.FiringFrequncy = GunLevels._instances._CurrenFireingFrequncy;

		// First-run guard: the counters are seeded only while InitializeGun2 reads 0, and they
		// persist across sessions afterwards.
		if(PlayerPrefs.GetInt("InitializeGun2")==0)
		{
			PlayerPrefs.SetInt("FiredBullet2",0);
			PlayerPrefs.SetInt("TotalNoOfBullentInGun2",GunLevels._instances._CurrentTotalNoOfMagazine);
			PlayerPrefs.SetInt("InitializeGun2",1);
		}
		// Passes these key names to the inherited fields, so shared code reads this gun's
		// counters.
		stotalNoOfBullent = "TotalNoOfBullentInGun2";
		sFiredBullet = "FiredBullet2";
		GameDataManager._instances.SetNoOfMagazine_2(1);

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
        // With an empty cartridge or an inactive weapon, the method returns before any sound, ray
        // or count change.
        if (mBulletsRemainingInCatridge == 0 || !mIsWeaponActive)
        {
            return;
        }
        Debug.Log("firetheweapon");
        PlayAudioSounds.Instance.playSound("Gun2Fire");            
        RaycastHit hitObj = new RaycastHit();
        // The ray starts at the weapon camera's position but always points along world +z,
        // whatever the camera's rotation.
        Ray raytocast = new Ray(WeaponsManager.Instance.mWeaponCamera.transform.position, Vector3.forward);
        if (Physics.Raycast(raytocast, out hitObj, Mathf.Infinity))
        {            
           // The collider name decides the hit type. Leg colliders look up DuckBaseClass on the
           // parent, so the duck component is expected one level above them.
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
        // iRes stays 0 on any duck hit. A nonzero miss result switches to the revive-time firing
        // path.
        if (iRes == 0)
            base.fireTheWeapon();
        else
            base.fireTheWeaponAtReviveTym();
    }

	protected override void animateTheWeapon()
	{
		base.animateTheWeapon();
		
		// The weapon is disabled for the pulse and re-enabled by the callback at the end of the
		// sequence. Clearing earlier actions first stops pulses from stacking.
		disableTheWeapon();
		
		CommonData.removeAllActionsFrom(this.gameObject);
		float initialScaleVal = transform.localScale.x;
		// For example, a scale of 1 grows to 1.5 over 0.05 s, then returns to 1 over 0.05 s.
		CAction scaleTo1 = CScaleTo.create(this.gameObject, this.gameObject, Vector2.one * mScaleUpRatio * initialScaleVal, mAnimateDuration / 2);
		CAction scaleTo2 = CScaleTo.create(this.gameObject, this.gameObject, Vector2.one * initialScaleVal, mAnimateDuration / 2);
		CAction callBackAction = CCallFunc.create(this.gameObject, new CCallFunc.CallBack(enableTheWeapon));
		CSequence.create(this.gameObject, CCArray.create(scaleTo1, scaleTo2, callBackAction)).runAction();
	}
}
