/*
 * Keeps one copy of the marker prefab per target, parented to this object, along with the target's
 * last seen position. Each frame, for every target whose x or y has changed, the marker is shown
 * only while the target lies outside Camera.main's viewport. It is then placed at the nearest
 * viewport point on the screen's edge.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Marks tracked objects that are outside the view with a marker at the screen's edge. A marker
/// shows again only once its object has moved after hideAllTrackers.
/// </summary>
public class OnScreenObjectTracker : MonoBehaviour {
	
	private static OnScreenObjectTracker mInstance = null;
	public static OnScreenObjectTracker Instance {
		get {
			return mInstance;
		}
	}
	
	public GameObject mTrackerPrefab;
	
	private Dictionary<GameObject, GUITexture> mTrackers = new Dictionary<GameObject, GUITexture>();
	private Dictionary<GameObject, Vector3> mLastPositions = new Dictionary<GameObject, Vector3>();
	
	void Awake () {
		// The last tracker to wake becomes Instance.
		mInstance = this;
	}
	
	public void createTrackerFor(GameObject target){
		// Calling this again for the same target replaces its marker instead of adding a second
		// one.
		removeTrackerFor(target);
		GameObject lMarker = (GameObject)Instantiate(mTrackerPrefab);
		lMarker.transform.parent = transform;
		GUITexture lTexture = lMarker.GetComponent<GUITexture>();
		// The marker starts hidden, and the stored position equals the current one, so it stays
		// hidden until the target first moves.
		lTexture.enabled = false;
		mTrackers[target] = lTexture;
		mLastPositions[target] = target.transform.position;
	}
	
	public void removeTrackerFor(GameObject target){
		if(mTrackers.ContainsKey(target)){
			Destroy(mTrackers[target].gameObject);
			mTrackers.Remove(target);
			mLastPositions.Remove(target);
		}
	}
	
	public void hideAllTrackers(){
		foreach(GUITexture lTexture in mTrackers.Values){
			lTexture.enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		Camera lCamera = Camera.main;
		if(lCamera == null){
			return;
		}
		foreach(KeyValuePair<GameObject, GUITexture> lPair in mTrackers){
			Vector3 lPosition = lPair.Key.transform.position;
			// Only x and y are compared, so a change in z alone does not refresh the marker. A
			// target that has not moved keeps whatever state hideAllTrackers left it in.
			if(lPosition.x == mLastPositions[lPair.Key].x && lPosition.y == mLastPositions[lPair.Key].y){
				continue;
			}
			mLastPositions[lPair.Key] = lPosition;
			Vector3 lView = lCamera.WorldToViewportPoint(lPosition);
			bool lOutside = lView.x < 0 || lView.x > 1 || lView.y < 0 || lView.y > 1;
			lPair.Value.enabled = lOutside;
			// Clamping pins the marker to the edge: a view point of (1.3, 0.4) puts it at (1,
			// 0.4).
			lPair.Value.transform.position = new Vector3(Mathf.Clamp01(lView.x), Mathf.Clamp01(lView.y), 0);
		}
	}
}
