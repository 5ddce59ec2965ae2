/*
 * Spawns targets for the current level from a pool of five prefab instances parked at (0,0,30)
 * under a child object. Start works out the gap between spawns from the level's speed and target
 * count and places the first target at once. Update then places one more each time the countdown
 * runs out, until the level's count is reached. A target returned to the pool is moved back, put
 * on layer 15 and replaced by a new spawn while kills stay under the level-up limit. When all five
 * are back in the pool, the next level loads.
 */
using UnityEngine;
using System.Collections;

public class DucksManager : MonoBehaviour
{
	public static DucksManager mInstance = null;
	public static DucksManager Instance {
		get { return mInstance; }
	}
	public GameObject mNormalDuckPrefab;
	
	private bool mDucksManagerPaused;
	public float mCreateDucksDelay = 1.0f;
	private float mTimedelay=5.0f;
	private float mCurrCreateDucksDelay;
	public Texture2D[]  DeerTexture;
	public Material[]  DeerMaterials;
	public Material  DeerMaterial;
	
	public int mkilledDuck;
	public int mNumberOfDuckInCurrentLevel;
	private GameObject mNormalDucksPool;
	public ArrayList mArrNormalDucksPool;
	
	void Start ()
	{
		// The gap shrinks with speed and count: speed 2 with 10 targets gives 110/(2*11) = 5
		// seconds. The division is in float because the speed is a float.
		mTimedelay = 110/((LevelManager._instances._CurrentTargetSpeed )* (LevelManager._instances._CurrentNoOfDuck +1));
		Update_mCreateDucksDelay();
		mInstance = this;
		createNormalDucksPool ();
		// The first countdown uses the level speed as seconds, set by Update_mCreateDucksDelay;
		// later gaps use mTimedelay.
		mCurrCreateDucksDelay = mCreateDucksDelay;		
		CreateDuckFirstTime();
	}
	
	//Create first time duck ...[in any level which will be first]
	public void CreateDuckFirstTime()
	{
		// Reset, then set to one for the target spawned immediately below.
		mNumberOfDuckInCurrentLevel=0;
		mNumberOfDuckInCurrentLevel++;
		createDuckNow ();
	}
	 
	public void DeerTextureControl()
	{
		print (WeaponsManager.mInstance.GunNoInWeaponsManager+" "+DeerTexture.Length);
		if(WeaponsManager.mInstance.GunNoInWeaponsManager==1 || WeaponsManager.mInstance.GunNoInWeaponsManager==2)
			transform.GetChild(0).GetComponent<Renderer>().material = DeerMaterials[0];
			else
			transform.GetChild(0).GetComponent<Renderer>().material = DeerMaterials[1];
	}
	
	void Update ()
	{
		// Only the first spawn and timed spawns add to this count; respawns from
		// returnNormalDuckToPool do not.
		if (mNumberOfDuckInCurrentLevel<LevelManager._instances._CurrentNoOfDuck  ) 
		{			
			createDuck ();	
		} 
	}
	
	public void Update_mCreateDucksDelay()
	{
		mCreateDucksDelay = LevelManager._instances._CurrentTargetSpeed;
	}
	
	void createDuckNow ()
	{	
		createNormalDuckFromPool ();
	}
	void createDuck ()
	{
		mCurrCreateDucksDelay -= Time.deltaTime;
		if (mCurrCreateDucksDelay <= 0.0f) 
		{
			createNormalDuckFromPool ();
			mCurrCreateDucksDelay = mTimedelay;
			mNumberOfDuckInCurrentLevel++;
		}
	}

	

	//Duck Pooling code....
	void addNormalDuckToPool ()
	{
		// New instances start parked at (0,0,30) under the pool object.
		GameObject lObj = Instantiate (mNormalDuckPrefab, Vector3.forward*30, Quaternion.identity) as GameObject;
		lObj.transform.parent = mNormalDucksPool.transform;
		mArrNormalDucksPool.Add (lObj);
	}

	void createNormalDucksPool ()
	{
		mNormalDucksPool = new GameObject ();
		mNormalDucksPool.name = "Normal Ducks Pool";
		mNormalDucksPool.transform.parent = transform;
		mArrNormalDucksPool = new ArrayList ();
		// Five instances are made up front; returnNormalDuckToPool treats five back in the list as
		// every target being finished.
		for (int i=0; i<5; i++) {
			addNormalDuckToPool ();
		}
	}

	void createNormalDuckFromPool ()
	{
		if (mArrNormalDucksPool == null) {
			createNormalDucksPool ();
		}
		// An empty pool grows by one first, so index 0 below always exists.
		if (mArrNormalDucksPool.Count == 0) {
			addNormalDuckToPool ();
		}	
		
		GameObject lDuckObj=(GameObject)mArrNormalDucksPool [0];
		lDuckObj.transform.GetChild(0).gameObject.GetComponent<Animation>().Play (LevelManager._instances._sCurrentAnimationType);
		// Active targets go on layer 9 on the root, its first child and that child's first child;
		// returning to the pool sets layer 15.
		lDuckObj.layer = 9;
		lDuckObj.transform.GetChild (0).gameObject.layer=9;
		lDuckObj.transform.GetChild (0).GetChild(0).gameObject.layer=9;
		lDuckObj.GetComponentInChildren <NormalDuck>().createMovement ();
		// The front entry is removed only after its movement has started.
		mArrNormalDucksPool.RemoveAt (0);
		OnScreenObjectTracker.Instance.createTrackerFor(lDuckObj.GetComponentInChildren <NormalDuck>().gameObject);
	}

	public void returnNormalDuckToPool (GameObject normalDuck)
	{
 		OnScreenObjectTracker.Instance.removeTrackerFor (normalDuck.GetComponentInChildren <NormalDuck>().gameObject);
		mArrNormalDucksPool.Add (normalDuck);
		normalDuck.transform.position = Vector3.forward*30;
		normalDuck.transform.rotation = Quaternion.identity;
		normalDuck.layer = 15;
		normalDuck.transform.GetChild(0).gameObject.layer = 15;
		normalDuck.transform.GetChild(0).GetChild(1).gameObject.layer = 15;
		// Respawns only while kills remain below the level-up limit.
		if(LevelManager._instances._currentLevelUpLimit> mkilledDuck) 
			createDuckNow ();
		
		// Five in the pool means none is out, so the kill count resets and the next level loads.
		if (mArrNormalDucksPool.Count == 5) 
		{
			mkilledDuck =0;
			GamePlayScene.mInstance.LoadNextLevel();
		}
	}

	public  void  pauseAllDuckMovements ()
	{			
		DuckBaseClass[] lDucks = GetComponentsInChildren<DuckBaseClass>();
		foreach (DuckBaseClass lDuck in lDucks) {
			lDuck.pauseDuckMovement ();
		}
		// Disabling the component stops Update, so no timed spawns happen while paused.
		enabled = false;
		
	}

	public void resumeAllDuckMovements ()
	{
		enabled = true;
		DuckBaseClass[] lDucks = GetComponentsInChildren<DuckBaseClass>();
		foreach (DuckBaseClass lDuck in lDucks) {
			lDuck.resumeDuckMovement ();
		}
	}
	public void StopAnimation()
	{
		if (mArrNormalDucksPool.Count == 0)
			return;
		GameObject lDuckObj=(GameObject)mArrNormalDucksPool [0];
		lDuckObj.transform.GetChild(0).gameObject.GetComponent<Animation>().Play ("idle1");
	}
}
