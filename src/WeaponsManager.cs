/*
 * Owns the single active weapon and the play state around it: it instantiates the weapon chosen in
 * PlayerPrefs, forwards fire and reload requests to it, counts misses toward game over, and sets
 * the camera zoom. Weapons reach it through the static instance set in Start, and a weapon's own
 * Start can rely on that because the weapon is only created after a frame-end wait. Each frame it
 * copies the current weapon's bullet count to the HUD. Magazine counts are stored per gun number 1
 * to 4 in GameDataManager, separately from the zero-based WeaponTypes that pick prefabs.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;

public class WeaponsManager : MonoBehaviour 
{
	/// <summary>
	/// These values index mArrWeaponsPrefabs, so the prefab order must match; they differ from
	/// GunNo, e.g. SavageRifle is 2 here but GunNo 3.
	/// </summary>
	public enum WeaponTypes {
		WinchesterRifle     = 0,
		MauserRifle         = 1,
		SavageRifle         = 2,
		ModernRifle         = 3
	}
	
	int iNoOfMagazine;
	public Camera mWeaponCamera;
	public Camera mPlaySceanCamera;
	public int GunNoInWeaponsManager;
	public int NoOfBulletMised = 0;
	Vector3	v3BulletHitPoint;
	protected WeaponTypes mCurrentWeaponType ;
	public GameObject[] mArrWeaponsPrefabs;
	
	public static WeaponsManager mInstance = null;
	
	
	public Vector3 BullectHitPoint { get { return v3BulletHitPoint; } }
	
	public static WeaponsManager Instance { get { return mInstance; } }
	
	GameObject mCurrentWeapon = null;
	
	void Start () 
	{
		mInstance = this;
		
		StartCoroutine(Init());
	}
	
	//We are calling this because the startin methoud is being called before the
	//Set up is finished in the level
	System.Collections.IEnumerator Init()
	{
		yield return new WaitForEndOfFrame();
		
		int weaponToLoad = PlayerPrefs.GetInt("WeaponToLoad");
		// A saved value outside 0 to 3 makes createWeapon index past the prefab array.
		mCurrentWeaponType = (WeaponTypes)(weaponToLoad);
		
		createWeapon(mCurrentWeaponType);
	}
	
	void Update () 
	{
		if(HudLayerItemsManager.Instance != null && mCurrentWeapon != null)
		{
			HudLayerItemsManager.Instance.NoOfBulletsRemaining = mCurrentWeapon.GetComponent<WeaponBaseClass>().BulletsRemainingInCatridge;
		}
	}
	
	
	public void createWeapon(WeaponTypes weaponOfType)
	{
		//Create the corresponding weapon
		removeWeapon();
		
		// The removeWeapon call above keeps at most one weapon alive; the new one is named after
		// its type and parented under this manager.
		mCurrentWeapon = Instantiate(mArrWeaponsPrefabs[(int)weaponOfType]) as GameObject;
		mCurrentWeapon.name = weaponOfType.ToString();
		
		mCurrentWeapon.transform.parent =  transform;
	}
	
	public void removeWeapon()
	{
		if(mCurrentWeapon != null)
		{
			// Destruction is deferred to the end of the frame, so the reference is cleared at once
			// and Update stops reading it immediately.
			DestroyObject(mCurrentWeapon);
			mCurrentWeapon = null;
		}
	}	
	
	
	
	public void  ZoomIn(int ClickCount)
	{
		// Type 1 stays at size 12; type 2 alternates 10 and 12 on odd and even clicks; type 4
		// cycles 10, 8, 6, 12, e.g. click 6 gives 6 % 4 = 2 and size 8. Other types and negative
		// click counts change nothing.
		switch(GunLevels._instances._iCurrentZoomType)
		{
			
		case 1:mPlaySceanCamera.orthographicSize = 12;
			break;
		case 2: 
			if(ClickCount % 2 == 1)
			{
				mPlaySceanCamera.orthographicSize = 10;
			}
			if(ClickCount % 2 == 0)
			{
				mPlaySceanCamera.orthographicSize = 12;
			}
			break;
		case 4: 
			if(ClickCount % 4 == 1)
			{
				mPlaySceanCamera.orthographicSize = 10;
			}
			if(ClickCount % 4 == 2)
			{
				mPlaySceanCamera.orthographicSize = 8;
			}
			if(ClickCount % 4 == 3)
			{
				mPlaySceanCamera.orthographicSize = 6;
			}
			if(ClickCount % 4 == 0)
			{
				mPlaySceanCamera.orthographicSize = 12;
			}
			break;
	}
		
	}
	
	
	
	
	public void fireCurrentWeapon()
	{
		// Requires a weapon to exist; called before Init has run or after removeWeapon, this
		// throws.
		mCurrentWeapon.GetComponent<WeaponBaseClass>().fireTheWeapon();
	}
	
	public void ReloadCurrentWeaponAfterRevive()
	{
		mCurrentWeapon.GetComponent<WeaponBaseClass>().ReloadGunAfterRevive();
	}
	
	
	//Called by the weapons themselves
	public void weaponFired(geDeerHitType pHitType,Vector3 pHitPoint, DuckBaseClass pDuckbaseClass)
	{
		if(pDuckbaseClass != null)
		{
			// The hit point is stored before the duck is notified, so BullectHitPoint already
			// holds it during bulletHitTheDuck.
			v3BulletHitPoint = pHitPoint;
			pDuckbaseClass.bulletHitTheDuck();
		}
		else
		{
			Debug.Log("Duck Reference is missing");
		}
		
	}
	
	//Check how manny bullet has been mised
	public int BulletMisedTheDuck()
	{
		NoOfBulletMised += 1;
		// Only misses 1 to 5 update the life display.
		if(NoOfBulletMised  == 1 ||NoOfBulletMised== 2 ||NoOfBulletMised == 3 ||NoOfBulletMised == 4 ||NoOfBulletMised == 5)
		{
			HudLayerItemsManager.mInstance.mChangeTextureOfLife();
		}
		// The counter is not reset here, so once the limit is reached every later miss calls
		// Revive again and returns 1; with a limit of 5, the fifth miss is the first to return 1.
		if(NoOfBulletMised >= GamePlayScene.mInstance.GameOverLimit)
		{
			BulletMisedGameOver();
			
			return 1;
		}
		return 0;
		
	}
	//GameOver  Bcoz of  bullet Mised 
	public void BulletMisedGameOver()
	{
		GamePlayScene.Instance.Revive();
	}
	
	///Deer Run
	public void RunAllDeer()
	{
		DuckBaseClass[] arr = this.GetComponentsInChildren<DuckBaseClass>();
		foreach (DuckBaseClass  child in arr)
		{
			child.MakeRunDeer();
		}
		// GetComponentsInChildren also searches this object itself; disabling this component
		// afterwards stops Update from pushing bullet counts to the HUD.
		this.enabled = false;
		
		
	}
	
	
	
	public int getCurrentWeaponBestKill()
	{
		int iCurrentWeaponBestKill = 0;
		switch(mCurrentWeaponType)
		{
		case WeaponTypes.WinchesterRifle:
			iCurrentWeaponBestKill = WinchesterRifle.WeaponBestKill;
			break;
		case WeaponTypes.SavageRifle:
			iCurrentWeaponBestKill = SavageRifle.WeaponBestKill;
			break;
		case WeaponTypes.MauserRifle:
			iCurrentWeaponBestKill = MauserRifle.WeaponBestKill;
			break;
		case WeaponTypes.ModernRifle:
			iCurrentWeaponBestKill = ModernRifle.WeaponBestKill;
			break;
		}
		return iCurrentWeaponBestKill;
		
	}
	
	public void setCurrentWeaponBestKill()
	{
		// Whatever kill count the HUD holds replaces the stored value for the current weapon type.
		int iCurrentWeaponBestKill = HudLayerItemsManager.Instance.NoOfDucksKilled;
		switch(mCurrentWeaponType)
		{
		case WeaponTypes.WinchesterRifle:
			WinchesterRifle.WeaponBestKill = iCurrentWeaponBestKill;
			break;
		case WeaponTypes.SavageRifle:
			SavageRifle.WeaponBestKill = iCurrentWeaponBestKill;
			break;
		case WeaponTypes.MauserRifle:
			MauserRifle.WeaponBestKill = iCurrentWeaponBestKill;
			break;
		case WeaponTypes.ModernRifle:
			ModernRifle.WeaponBestKill = iCurrentWeaponBestKill ;
			break;
		}
	}
	
	
	public void weaponNeedsReload()
	{
		HudLayerItemsManager.Instance.showReloadButton();
	}
	public void weaponNeedsAddMagazin()
	{
		
		HudLayerItemsManager.Instance.showAddMagazineButton();
	}
	public void reloadCurrentWeapon()
	{
		HudLayerItemsManager.Instance.showReloading();
		mCurrentWeapon.GetComponent<WeaponBaseClass>().reloadTheWeapon();
	}
	
	public void AddMagazineCurrentWeapon()
	{
		HudLayerItemsManager.Instance.showReloading();
		mCurrentWeapon.GetComponent<WeaponBaseClass>().AddMagazineInToTheWeapon();
	}
	
	public void ReSetCamera()
	{
		// 12 is the same size ZoomIn uses for its unzoomed state.
		mPlaySceanCamera.orthographicSize = 12;
	}
	
	 /// <summary>
	 /// Guns are numbered 1–4; any other number returns the last value read.
	 /// </summary>
	 public int GetNoOfMagazineSelectedGun(int gunNo)
	{
		// iNoOfMagazine starts at 0, so an unknown gun number queried before any valid read
		// returns 0.
		switch(gunNo)
		{
		case 1: 
			iNoOfMagazine = GameDataManager._instances.GetNoOfMagazine_1();
			break;
		case 2: 
			iNoOfMagazine = GameDataManager._instances.GetNoOfMagazine_2();
			break;
		case 3: 
			iNoOfMagazine = GameDataManager._instances.GetNoOfMagazine_3();
			break;
		case 4: 
			iNoOfMagazine = GameDataManager._instances.GetNoOfMagazine_4();
			break;
		}
		return iNoOfMagazine;
	}
	
	public void SetNoOfMagazineSelectedGun(int gunNo , int no)
	{
		// Gun numbers outside 1 to 4 are ignored without any store call.
		switch(gunNo)
		{
		case 1: 
			GameDataManager._instances.SetNoOfMagazine_1(no);
			break;
		case 2: 
			GameDataManager._instances.SetNoOfMagazine_2(no);
			break;
		case 3: 
			GameDataManager._instances.SetNoOfMagazine_3(no);
			break;
		case 4: 
			GameDataManager._instances.SetNoOfMagazine_4(no);
			break;
		}
	}
}
