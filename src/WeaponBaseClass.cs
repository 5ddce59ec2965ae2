/*
 * Holds the ammunition state shared by every rifle and runs its fire, reload and magazine-purchase
 * cycle through the weapon manager, the HUD and delayed callbacks. A subclass sets GunNo, reload
 * time and panning speed, then calls init, which starts the first reload; until that reload
 * completes the cartridge count is 0 and the rifles' fire guard refuses to shoot. Each shot
 * decrements two counters, and when the cartridge empties the weapon either asks for a magazine or
 * reloads through WeaponsManager, which calls reloadTheWeapon back on the current weapon.
 */
using UnityEngine;

public class WeaponBaseClass : MonoBehaviour {
	
	public string stotalNoOfBullent;
	public string sFiredBullet;
	int _TotalFiredBullet;
	public int iBulletInMagazine;
	
	protected int mBulletsRemainingInCatridge;
	
	public int GunNo;
	
	/// <summary>
	/// Both counters drop by one per shot and are refilled together in reloadCompleted; this one
	/// decides when the cartridge is empty, while the other drives the HUD and the fire guard.
	/// </summary>
	protected int mNoOfBulletsInCatridge=1;
	protected float mPanningSpeedForTheCamera;
	protected float mReloadTimeForTheGun;
	protected bool mIsReloading;
	protected string mReloadSoundName = string.Empty;
	
	protected bool mIsWeaponActive = true;
	
	public int  BulletsRemainingInCatridge
	{
		get{
			return mBulletsRemainingInCatridge;
		}
	}
	
	void Start () 
	{
		
	}
	void Update () 
	{
		
	}
	
	protected void init()
	{
		WeaponsManager.Instance.mWeaponCamera.GetComponent<AccelerometerPanning>().mMovementSpeed = mPanningSpeedForTheCamera;
		
		reloadTheWeapon();
	}
	
	public void reloadTheWeapon()
	{
		
		mIsReloading = true;
		
		// Clamp acts as a floor here: a reload time of 0.05 gives a 0.1 s delay, while 2 stays 2.
		CCallFunc.createCallAfterDelay(reloadCompleted,Mathf.Clamp(mReloadTimeForTheGun,0.1f,mReloadTimeForTheGun)).runAction();
	}
	
	public void AddMagazineInToTheWeapon()
	{
		mIsReloading = true;
		
		CCallFunc.createCallAfterDelay(BuyMagazine,Mathf.Clamp(mReloadTimeForTheGun,0.1f,mReloadTimeForTheGun)).runAction();
		
	}
	
	void reloadCompleted()
	{
		// The delayed callback can run after the weapon object has been destroyed; Unity's null
		// comparison catches that and skips the HUD and store updates.
		if(this == null)
		{
			
			return;
		}
		HudLayerItemsManager.mInstance.mChangeTheTextureOfBullet(10);
		mBulletsRemainingInCatridge = GunLevels._instances._currentNumberOfBullet;
		mNoOfBulletsInCatridge=GunLevels._instances._currentNumberOfBullet;
		WeaponsManager.mInstance.SetNoOfMagazineSelectedGun(GunNo,-1);
		mIsReloading = false;
		
		HudLayerItemsManager.Instance.hideReloading();
		
		HudLayerItemsManager.Instance.NoOfMagazineRemaining = WeaponsManager.mInstance.GetNoOfMagazineSelectedGun(GunNo);
	}
	void BuyMagazine()
	{
		HudLayerItemsManager.mInstance.MagazinePurchageButton();
		mIsReloading=false;
		HudLayerItemsManager.Instance.hideReloading();
	}
	
	protected void enableTheWeapon()
	{
		mIsWeaponActive = true;
	}
	protected void disableTheWeapon()
	{		
		mIsWeaponActive = false;
	}
	
	public virtual void fireTheWeapon()
	{
		animateTheWeapon();
		
		mBulletsRemainingInCatridge--;
		mNoOfBulletsInCatridge--;
		
		
		
		HudLayerItemsManager.mInstance.mChangeTheTextureOfBullet(mBulletsRemainingInCatridge);
		
		// A magazine count of 0 shows the add-magazine button, a positive count reloads, and a
		// negative count does neither.
		if(mNoOfBulletsInCatridge == 0)
		{
			if( WeaponsManager.mInstance.GetNoOfMagazineSelectedGun(GunNo)==0)
			{
				WeaponsManager.Instance.weaponNeedsAddMagazin();
			}
			else if( WeaponsManager.mInstance.GetNoOfMagazineSelectedGun(GunNo)> 0)
			{
				AutoReload();
			}
		}
	}
	/// <summary>
	/// Same shot without the empty-cartridge check; ReloadGunAfterRevive performs that check once
	/// the player has been revived.
	/// </summary>
	public virtual void fireTheWeaponAtReviveTym()
	{
		animateTheWeapon();
		
		mBulletsRemainingInCatridge--;
		mNoOfBulletsInCatridge--;
		
		HudLayerItemsManager.mInstance.mChangeTheTextureOfBullet(mBulletsRemainingInCatridge);
	}
	public virtual void ReloadGunAfterRevive()
	{
		if(mNoOfBulletsInCatridge == 0)
		{
			if( WeaponsManager.mInstance.GetNoOfMagazineSelectedGun(GunNo)==0)
			{
				WeaponsManager.Instance.weaponNeedsAddMagazin();
			}
			else if( WeaponsManager.mInstance.GetNoOfMagazineSelectedGun(GunNo)> 0)
			{
				AutoReload();
			}
		}
		
	}
	protected virtual void animateTheWeapon()
	{
		
	}
	
	public void AutoReload()
	{
		PlayAudioSounds.Instance.playSound("Button");
		WeaponsManager.Instance.reloadCurrentWeapon();
	}
}
