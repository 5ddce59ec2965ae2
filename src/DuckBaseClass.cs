/*
 * Drives one target's life. createDuckMovement builds a sequence of timed moves through waypoints,
 * then runs duckReachedDestination and destroyDuck, and all of it runs as actions owned by a child
 * GameObject. Every running action lives on that child, so movement is cancelled by destroying it
 * and paused or resumed by deactivating it. A hit spawns the effect prefab and replaces the child.
 * It also disables the collider and, three seconds later, starts fading the first child's material
 * alpha down to zero, after which destroyDuck runs.
 */
using UnityEngine;
using System.Collections;

public class DuckBaseClass : MonoBehaviour
{
	
	public Collider mDuckCollider;
	public float mDuckMovementSpeed;
	/// <summary>
	/// Set true when a path starts and false on the first hit, so bulletHitTheDuck acts only once
	/// per path.
	/// </summary>
	protected bool mIsDuckInMovement;
	protected Vector2[] mDuckMoveWavePoints;
	GameObject BlodEffectClon;
	
	public GameObject _ParticalEfectCubePrefab;
	
	/// <summary>
	/// Child object that owns every running action: destroying it cancels them, and deactivating it
	/// pauses them.
	/// </summary>
	protected GameObject mMovementActionObject;
	
	public int LegHit;
	public bool Die;
	void Start ()
	{
	
	}
	
	protected void UpdateDuckMovement ()
	{
		
	}
	
	void Update ()
	{
	
	}
	
	protected void createDuckMovement (Vector3[] duckMoveWavePoints)
	{
		mIsDuckInMovement = true;
		destroyMovementObject ();
		createMovementObject ();
		// The two extra slots hold the closing callbacks, so a single waypoint gives a three-step
		// sequence.
		CAction[] lActionList = new CAction[duckMoveWavePoints.Length + 2];
		Vector3 lPrevPoint = transform.position;
		for (int i=0; i<duckMoveWavePoints.Length; i++) {
			// Step time is distance divided by the level's current speed: 20 units at speed 4 take
			// 5 seconds.
			float lDelay = Vector3.Distance (lPrevPoint, duckMoveWavePoints [i]) / LevelManager._instances._CurrentTargetSpeed;
			lActionList [i] = CMoveTo.create (mMovementActionObject, gameObject, duckMoveWavePoints [i], lDelay);
			lPrevPoint = duckMoveWavePoints [i];
		}		
		lActionList[duckMoveWavePoints.Length] = CCallFunc.createCallAfterDelay(mMovementActionObject,new CCallFunc.CallBack(duckReachedDestination),0.2f);
		lActionList[duckMoveWavePoints.Length+1] = CCallFunc.createCallAfterDelay(mMovementActionObject,new CCallFunc.CallBack(destroyDuck),0.2f);

		CSequence.create (mMovementActionObject, lActionList).runAction ();
	}
	
	public bool isRaycastHitTheDuck (Vector3 origin, Vector3 direction)
	{
		Ray lRay = new Ray (origin, direction);
		RaycastHit lHit = new RaycastHit ();
		// Tests only this object's collider, up to 100 units along the ray; the hit details are
		// discarded.
		return mDuckCollider.Raycast (lRay, out lHit, 100.0f);
	}
	
	protected virtual void duckReachedDestination ()
	{
	
	}
	
	protected void destroyMovementObject ()
	{
		if (mMovementActionObject != null) {
			DestroyObject (mMovementActionObject);
			mMovementActionObject = null;
		}
	}
	
	protected void createMovementObject ()
	{
		mMovementActionObject = new GameObject ();
		mMovementActionObject.name = "Movement Action";
		mMovementActionObject.transform.parent = transform;	
	}
	
	protected virtual void destroyDuck ()
	{
		destroyMovementObject ();
	}
	
	public virtual void pauseDuckMovement ()
	{
		// A dead target keeps its death clip; only a live one switches to idle while paused.
		if (mMovementActionObject != null && Die==false) 
		{
			mMovementActionObject.SetActive(false);
			GetComponent<Animation>().Play("idle1");
		} 
		else if(mMovementActionObject != null && Die==true)
	    	mMovementActionObject.SetActive(false);
	}
	public virtual void MakeRunDeer()
	{
		if(mMovementActionObject != null)
		{
			mMovementActionObject.SetActive(false);
			GetComponent<Animation>().Play("run");
		}
	}
	public virtual void resumeDuckMovement ()
	{
		if (mMovementActionObject != null && Die==false) 
		{
			mMovementActionObject.SetActive (true);
			GetComponent<Animation>().Play(LevelManager._instances._sCurrentAnimationType);
			
		} 
		else if (mMovementActionObject != null && Die==true) 
		{
			mMovementActionObject.SetActive (true);
		} 
	}
	
	public virtual void bulletHitTheDuck ()
	{
		if (!mIsDuckInMovement) {
			return;
		}
		// The effect is placed where the weapons manager recorded the bullet hit. It is kept so
		// the fade can remove it at the end.
		BlodEffectClon = Instantiate(_ParticalEfectCubePrefab,WeaponsManager.mInstance.BullectHitPoint, Quaternion.identity) as GameObject;
		
		// duck died
		destroyMovementObject ();
		// Replacing the child drops the pending path callbacks, and the new child runs only the
		// delayed fall.
		createMovementObject ();
		mIsDuckInMovement = false;
		HudLayerItemsManager.Instance.NoOfDucksKilled++;
		
		// NormalDuck.createMovement turns the collider back on when the object is reused.
		collider.enabled = false;
		CCallFunc action1 = CCallFunc.create (mMovementActionObject, new CCallFunc.CallBack (makeTheDuckFallDown));

		CDelayTime action3 = CDelayTime.create (mMovementActionObject, 3.0f);
		
		CSequence seq = CSequence.create(mMovementActionObject, new CAction[]{ action3, action1 } );
		seq.runAction ();	
		
	}
  
	void makeTheDuckFallDown ()
	{
		destroyMovementObject ();
		createMovementObject ();
		mChangeRenderer ();
	}
	
	void mChangeRenderer ()
	{
	 
		// Lowers alpha by 0.1 per step, so a fully opaque target fades in about ten steps, each
		// 0.2 s apart.
		transform.GetChild(0).renderer.material.color = new Color (
			transform.GetChild(0).renderer.material.color.r,
			transform.GetChild(0).renderer.material.color.g,
			transform.GetChild(0).renderer.material.color.b,
			transform.GetChild(0).renderer.material.color.a - 0.1f
		);
		// The small threshold absorbs float rounding, because ten subtractions of 0.1 from 1 need
		// not land exactly on zero.
		if (transform.GetChild(0).renderer.material.color.a < 0.0001f) {
			destroyDuck ();
			Destroy(BlodEffectClon); //Destroying effect object
		} else {
			StartCoroutine (mChangeColor (0.2f));
		}
	}
	
	/// <summary>
	/// Delays the next fade step. This coroutine and mChangeRenderer call each other until the
	/// alpha check ends the loop.
	/// </summary>
	IEnumerator mChangeColor (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		mChangeRenderer ();
	}

    
}
