/*
 * Configures gun number 3 from GunLevels and saved preferences, fires it by raycasting for duck
 * colliders, and plays a short scale-up recoil that locks firing until it ends. Start fills in
 * reload time and panning speed before calling init, because init reads the panning speed and
 * starts the first reload with that reload time. Each shot is handed to the base class: the normal
 * path while the miss counter is under its limit, the revive path once it reaches it.
 */
using UnityEngine;

public class SavageRifle : WeaponBaseClass 
{

	float mScaleUpRatio 	= 1.5f;
	float mAnimateDuration 	= 0.1f;
	
	/// <summary>
	/// Best kill count kept in PlayerPrefs under this weapon's own key; it reads 0 until something
	/// is saved, and the setter overwrites without comparing.
	/// </summary>
	public static int WeaponBestKill
	{
		get
		{
			return PlayerPrefs.GetInt("SavageRifle_BestKill");
		}
		set
		{
			PlayerPrefs.SetInt("SavageRifle_BestKill", value);
		}
	}
	void Start () 
	{
		
		GunNo=3;
		WeaponsManager.mInstance.GunNoInWeaponsManager=GunNo;
				GunLevels._instances.CurrentLevelData(GunNo);
		mNoOfBulletsInCatridge = GunLevels._instances._currentNumberOfBullet;
		mReloadTimeForTheGun = GunLevels._instances._CurrentGunReloadingTime;


		// Even SniperCtr values give full panning speed and odd values one fifth, e.g. a movement
		// of 10 pans at 10 or at 2.
		if((PlayerPrefs.GetInt("SniperCtr")%2)==0)
		{
			 
			mPanningSpeedForTheCamera = GunLevels._instances._currentGunMovement;
		}
		else
		{
			
			mPanningSpeedForTheCamera = GunLevels._instances._currentGunMovement/5f;
		}
		
		HudLayerItemsManager.mInstance.FiringFrequncy=GunLevels._instances._CurrenFireingFrequncy;
		mReloadSoundName = "Gun3Reload";
		// The InitializeGun3 flag seeds the fired-bullet and total-bullet keys only on the first
		// run; later runs keep the saved values.
		if(PlayerPrefs.GetInt("InitializeGun3")==0)
		{
			PlayerPrefs.SetInt("FiredBullet3",0 );
			PlayerPrefs.SetInt("TotalNoOfBullentInGun3", GunLevels._instances._CurrentTotalNoOfMagazine);
			PlayerPrefs.SetInt("InitializeGun3", 1);
		}
		stotalNoOfBullent="TotalNoOfBullentInGun3";
		sFiredBullet="FiredBullet3";
	
		GameDataManager._instances.SetNoOfMagazine_3(1);
		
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
		
		
		int iRetVal = 0;
		if(mBulletsRemainingInCatridge == 0 || !mIsWeaponActive)
		{
			return;
		}
		Debug.Log("firetheweapon");
		PlayAudioSounds.Instance.playSound("Gun3Fire");

		//Detect the collider
		RaycastHit Hit = new RaycastHit();
		// The ray starts at the weapon camera but points along world forward, not along the
		// camera's facing.
		Ray BulletDirection = new Ray(WeaponsManager.Instance.mWeaponCamera.transform.position, Vector3.forward);
		if(Physics.Raycast(BulletDirection, out Hit, Mathf.Infinity))
		{
			
			if(Hit.collider.name.Equals("duck_animation"))
			{
				WeaponsManager.Instance.weaponFired(geDeerHitType.BodyShot,Hit.point, Hit.transform.GetComponent<DuckBaseClass>());
			}
			else if (Hit.collider.name.Equals("Leg1") || Hit.collider.name.Equals("Leg2"))
			{
				// For leg colliders the DuckBaseClass is looked up on the hit transform's parent
				// rather than on the hit transform itself.
				WeaponsManager.Instance.weaponFired(geDeerHitType.LegShot,Hit.point, Hit.transform.parent.GetComponent<DuckBaseClass>());
			}
			else
			{
				iRetVal = WeaponsManager.mInstance.BulletMisedTheDuck();
			}
			
			Debug.Log("HitCollider");
		}
		else
		{
			iRetVal = WeaponsManager.mInstance.BulletMisedTheDuck();
		}
		// A hit leaves iRetVal at 0, so only a miss that reaches the game-over limit switches to
		// the revive path, which skips the empty-cartridge check.
		if(iRetVal == 0)
		{
			base.fireTheWeapon();
		}
		else
		{
			base.fireTheWeaponAtReviveTym();
		}
	}
	
	protected override void animateTheWeapon ()
	{
		base.animateTheWeapon ();
		// While disabled, fireTheWeapon returns early, so shots are limited to one per animation:
		// two halves of mAnimateDuration, 0.05 s up and 0.05 s down, before the callback
		// re-enables it.
		disableTheWeapon();
		//Remove all the previous animation
		CommonData.removeAllActionsFrom(this.gameObject);
		
		// Only the x scale is read and applied to both axes; with x at 2 the weapon grows to 3 and
		// returns to 2.
		float ScaleFactor = transform.localScale.x;
		//Create an Animation action
		CScaleTo mScaleUp 		= CScaleTo.create (this.gameObject, this.gameObject, Vector2.one * mScaleUpRatio * ScaleFactor, mAnimateDuration/2.0f);
		CScaleTo mScaleBackDown = CScaleTo.create (this.gameObject, this.gameObject, Vector2.one * ScaleFactor, mAnimateDuration/2.0f);
		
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
