/*
 * Sets up gun number 1 from GunLevels and saved preferences and fires it by raycasting from the
 * weapon camera for duck body or leg colliders. A hit notifies the duck through WeaponsManager;
 * any other result counts as a miss, and the miss counter's answer picks between the base class's
 * normal shot and its revive shot. Every shot plays a recoil animation that keeps the weapon
 * disabled until the animation's final callback runs.
 */
using UnityEngine;

public class WinchesterRifle : WeaponBaseClass {
	
	float mScaleUpRatio 	= 1.5f;
	float mAnimateDuration 	= 0.1f;
	
	public static int WeaponBestKill
	{
		get
		{
			return PlayerPrefs.GetInt("WinchesterRifle_BestKill");
		}
		set	
		{
			PlayerPrefs.SetInt("WinchesterRifle_BestKill", value);
		}
	}
	
	void Start () 
	{
		// GunNo is set before CurrentLevelData and init, since the level data, the magazine store
		// and the reload all key on it.
		GunNo=1;
		WeaponsManager.mInstance.GunNoInWeaponsManager=GunNo;
		GunLevels._instances.CurrentLevelData(GunNo);
		mNoOfBulletsInCatridge = GunLevels._instances._currentNumberOfBullet;
		mReloadTimeForTheGun = GunLevels._instances._CurrentGunReloadingTime;
		
		if((PlayerPrefs.GetInt("SniperCtr")%2)==0)
		{
			
			mPanningSpeedForTheCamera = GunLevels._instances._currentGunMovement;
		}
		else
		{
			
			mPanningSpeedForTheCamera = GunLevels._instances._currentGunMovement/5f;
		}
		
		mReloadSoundName = "Gun1Reload";
		HudLayerItemsManager.mInstance.FiringFrequncy=GunLevels._instances._CurrenFireingFrequncy;
		if(PlayerPrefs.GetInt("InitializeGun1")==0)
		{
			PlayerPrefs.SetInt("FiredBullet1",0 );
			PlayerPrefs.SetInt("TotalNoOfBullentInGun1", GunLevels._instances._CurrentTotalNoOfMagazine);
			PlayerPrefs.SetInt("InitializeGun1", 1);
		}
		stotalNoOfBullent="TotalNoOfBullentInGun1";
		sFiredBullet="FiredBullet1";
		// Each start sets gun 1's magazine count to 1, whatever was stored before.
		GameDataManager._instances.SetNoOfMagazine_1(1);
		
		init();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public override void ReloadGunAfterRevive()
	{
		base.ReloadGunAfterRevive();
	}
	
	
	public override void fireTheWeapon ()
	{
		
		int iRetVal = 0 ;
		// An empty cartridge or the recoil lock makes the shot do nothing: no sound plays and no
		// miss is counted.
		if(mBulletsRemainingInCatridge == 0 || !mIsWeaponActive)
		{
			return;
		}
		PlayAudioSounds.Instance.playSound("Gun1Fire");
		
		
		//Detect the collider
		RaycastHit Hit = new RaycastHit();
		Ray BulletDirection = new Ray(WeaponsManager.Instance.mWeaponCamera.transform.position, Vector3.forward);
		if(Physics.Raycast(BulletDirection, out Hit, Mathf.Infinity))
		{
			if(Hit.collider.name.Equals("duck_animation"))
			{
				WeaponsManager.Instance.weaponFired(geDeerHitType.BodyShot,Hit.point, Hit.transform.GetComponent<DuckBaseClass>());
			}
			else if (Hit.collider.name.Equals("Leg1") || Hit.collider.name.Equals("Leg2"))
			{
				WeaponsManager.Instance.weaponFired(geDeerHitType.LegShot,Hit.point, Hit.transform.parent.GetComponent<DuckBaseClass>());
			}
			else
			{
				// Hitting any collider other than the body or legs counts as a miss, just as
				// hitting nothing does.
				iRetVal = WeaponsManager.mInstance.BulletMisedTheDuck();
			}
		}
		else
		{
			iRetVal = WeaponsManager.mInstance.BulletMisedTheDuck();
		}
		if(iRetVal == 0)
		{
			base.fireTheWeapon();
		}
		else
		{
			// Reached when this miss hit the game-over limit; the shot still spends a bullet but
			// leaves the reload check until after revive.
			base.fireTheWeaponAtReviveTym();
		}
		
	}
	
	protected override void animateTheWeapon ()
	{
		base.animateTheWeapon ();
		// Running actions on this object are dropped next, but the new sequence ends by calling
		// enableTheWeapon, so the weapon is not left disabled.
		disableTheWeapon();
		//Remove all the previous animation
		CommonData.removeAllActionsFrom(this.gameObject);
		
		float ScaleFactor = transform.localScale.x;
		//Create an Animation action
		CScaleTo mScaleUp 		= CScaleTo.create (this.gameObject, this.gameObject, Vector2.one * mScaleUpRatio * ScaleFactor, mAnimateDuration/2.0f);
		CScaleTo mScaleBackDown = CScaleTo.create (this.gameObject, this.gameObject, Vector2.one * ScaleFactor, mAnimateDuration/2.0f);
		
		// This final callback is what lets the next shot through; without it fireTheWeapon would
		// return early on every later call.
		CCallFunc mShotTheWeapon = CCallFunc.create(this.gameObject, new CCallFunc.CallBack(enableTheWeapon));
		
		//Create a sequence
		CSequence mSequence = CSequence.create(this.gameObject, new CAction[] {
			mScaleUp,
			mScaleBackDown,
			mShotTheWeapon
		});
		
		//Run the sequence
		mSequence.runAction();
	}
}
