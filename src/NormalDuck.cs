/*
 * A pooled target that resets its material, collider and hit state each time it is handed out. It
 * then crosses the screen horizontally at one of three heights, from one side to the mirrored
 * point on the other. On a hit it counts the kill, drops its screen tracker, plays the death clip
 * and credits the level's coin value once. When the base fade finishes, it hands its parent object
 * back to DucksManager.
 */
using UnityEngine;
using System.Collections;

public class NormalDuck : DuckBaseClass
{
	public float[] mYxies;
	public float mDuckCreateBoundXaxis;
	public float mDuckCreateBoundYaxis;
	
	public SkinnedMeshRenderer mDuckRenderer;
	
	public Material[]  DeerMaterials;
	public Camera 		_GamePlyCamera;

	protected enum NormalDuckmovement
	{
		LeftToRight,
		RightToLeft
	}
	geDeerHitType meDeerHitType;
	
	void awake ()
	{
	}
	
	void Start ()
	{
		HudLayerItemsManager.Instance.NoOfCoinRemaining = GameDataManager._instances.GetTotalCoins();
		// The start x is the allowed panning range plus 3, minus the world x at one percent of the
		// screen width.
		mDuckCreateBoundXaxis = AccelerometerPanning.mInstance.mMovementAllowedInDirectionX+3
			-1*Camera.main.ScreenToWorldPoint(new Vector3(Screen.width/100,0,0)).x;

	}

	void Update ()
	{
	}
	
	IEnumerator Create()
	{
		yield return new WaitForSeconds(1);
		createMovement ();
	}

	public void createMovement ()
	{
		if(WeaponsManager.mInstance.GunNoInWeaponsManager==1|| WeaponsManager.mInstance.GunNoInWeaponsManager==2)
		  transform.GetChild(0).GetComponent<Renderer>().material = DeerMaterials[0];
		else
		 transform.GetChild(0).GetComponent<Renderer>().material = DeerMaterials[1];
		
		// Alpha goes back to 1 because the fade left it near zero on the previous use.
		transform.GetChild(0).GetComponent<Renderer>().material.color = new Color (
											transform.GetChild(0).GetComponent<Renderer>().material.color.r,
											transform.GetChild(0).GetComponent<Renderer>().material.color.g,
											transform.GetChild(0).GetComponent<Renderer>().material.color.b,1
			);
		GetComponent<Collider>().enabled =true;
		
		Die=false;
		LegHit=0;
		float lX = mDuckCreateBoundXaxis;
		
		// Picks from the first three heights only, so mYxies needs at least three entries.
		float lY = mYxies [Random.Range (0, 3)];
		transform.rotation = Quaternion.identity;
		transform.Rotate (Vector3.up * -90);
	
		// Half the time the start side flips, and the model turns 180 degrees to face the other
		// way.
		if (Random.Range (0, 2) == 0) {//left to right
			lX *= -1;
			transform.Rotate (Vector3.up * 180);
		}
		
		Vector3 lStartPos=new Vector3 (lX, lY, 0);
		Vector3 lEndPos=new Vector3 (-1*lStartPos.x , lStartPos.y, lStartPos.z);
		transform.position=lStartPos;
		Vector3[] lwayPoints = { lEndPos };

		createDuckMovement (lwayPoints);
	}

	public override void bulletHitTheDuck ()
	{
		DucksManager.mInstance.mkilledDuck++;
		OnScreenObjectTracker.Instance.removeTrackerFor (gameObject);
		GetComponent<Animation>().Play("death");
		
		// The kill is counted and the tracker removed before this call, so both happen even when
		// the base returns early for a target not in movement.
		base.bulletHitTheDuck ();
		
		// Die keeps coins from being credited twice for the same target; createMovement clears it.
		if (!Die) 
		{	
			GameDataManager._instances.SetTotalCoins(LevelManager._instances._CurrentDuckCost);
			HudLayerItemsManager.Instance.NoOfCoinRemaining = GameDataManager._instances.GetTotalCoins();
			Die=true;
		}	
	}

	protected override void destroyDuck ()
	{
		base.destroyDuck ();
		// Hands back the parent, because the pool stores the root object and this component sits
		// on a child.
		DucksManager.Instance.returnNormalDuckToPool (transform.parent.gameObject);
	}
	
	public void  StopAnimation()
	{
		GetComponent<Animation>().Play("idle1");
	}

}
