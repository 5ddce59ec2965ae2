using UnityEngine;

/// <summary>
/// A tappable item. A pointer released over its GUITexture sends it to its items manager, which
/// compares the GameObject's name.
/// </summary>
public class GUIItem : MonoBehaviour {
	
	public GUIItemsManager mItemsManager;
	
	// Update is called once per frame
	void Update () {
		if(mItemsManager == null || !Input.GetMouseButtonUp(0) || !isSelectable()){
			return;
		}
		GUITexture lTexture = GetComponent<GUITexture>();
		if(lTexture != null && lTexture.HitTest(Input.mousePosition)){
			mItemsManager.OnSelectedEvent(this);
		}
	}
	
	protected virtual bool isSelectable(){
		return true;
	}
}
