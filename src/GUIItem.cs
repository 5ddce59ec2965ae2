using UnityEngine;

/// <summary>
/// A tappable item. A pointer released over its GUITexture sends it to its items manager, which
/// compares the GameObject's name. A release goes to one item only: the topmost (highest z) of the
/// selectable items under the pointer.
/// </summary>
public class GUIItem : MonoBehaviour {
	
	public GUIItemsManager mItemsManager;
	
	private static int sTapFrame = -1;
	private static GUIItem sTappedItem;
	
	// Update is called once per frame
	void Update () {
		if(!Input.GetMouseButtonUp(0)){
			return;
		}
		if(sTapFrame != Time.frameCount){
			sTapFrame = Time.frameCount;
			sTappedItem = findTappedItem();
		}
		if(sTappedItem == this){
			mItemsManager.OnSelectedEvent(this);
		}
	}
	
	private static GUIItem findTappedItem(){
		GUIItem lTop = null;
		foreach(GUIItem lItem in FindObjectsOfType<GUIItem>()){
			GUITexture lTexture = lItem.GetComponent<GUITexture>();
			if(lItem.mItemsManager != null && lItem.isSelectable() && lTexture != null && lTexture.HitTest(Input.mousePosition)
				&& (lTop == null || lItem.transform.position.z > lTop.transform.position.z)){
				lTop = lItem;
			}
		}
		return lTop;
	}
	
	protected virtual bool isSelectable(){
		return true;
	}
}
