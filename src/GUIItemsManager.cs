using UnityEngine;
using System.Collections;

public enum eGUI_ITEMS_MANAGER_STATE {
	Entering,
	Settled,
	Exiting,
	Exited
}

/// <summary>
/// Owns the GUI items under it and receives their taps. Its own buttons are the ones placed
/// directly under it; the buttons of a panel under it are switched by the code that shows the
/// panel. Entering and exiting each take a short moment; after exiting the manager is destroyed.
/// </summary>
public class GUIItemsManager : MonoBehaviour {
	
	public ScreenManager _screenManager;
	public eGUI_ITEMS_MANAGER_STATE meState = eGUI_ITEMS_MANAGER_STATE.Entering;
	
	protected GUIItem[] mItems = new GUIItem[0];
	private const float mTransitionTime = 0.25f;
	
	/// <summary>
	/// Registers the items under this manager and starts entering.
	/// </summary>
	public void Init(){
		mItems = GetComponentsInChildren<GUIItem>(true);
		foreach(GUIItem lItem in mItems){
			lItem.mItemsManager = this;
		}
		meState = eGUI_ITEMS_MANAGER_STATE.Entering;
		StartCoroutine(enterManager());
	}
	
	IEnumerator enterManager(){
		yield return new WaitForSeconds(mTransitionTime);
		if(meState == eGUI_ITEMS_MANAGER_STATE.Entering){
			ManagerEntered();
		}
	}
	
	/// <summary>
	/// Starts exiting; ManagerExited runs after the moment and the manager is then destroyed.
	/// </summary>
	public void closeManager(){
		if(meState == eGUI_ITEMS_MANAGER_STATE.Exiting || meState == eGUI_ITEMS_MANAGER_STATE.Exited){
			return;
		}
		meState = eGUI_ITEMS_MANAGER_STATE.Exiting;
		StartCoroutine(exitManager());
	}
	
	IEnumerator exitManager(){
		yield return new WaitForSeconds(mTransitionTime);
		ManagerExited();
		Destroy(gameObject);
	}
	
	protected virtual void ManagerEntered(){
		meState = eGUI_ITEMS_MANAGER_STATE.Settled;
	}
	
	protected virtual void ManagerExited(){
		meState = eGUI_ITEMS_MANAGER_STATE.Exited;
	}
	
	/// <summary>
	/// Receives the taps of the items; each manager answers its own items by name.
	/// </summary>
	public virtual void OnSelectedEvent(GUIItem item){
		Debug.Log(name + ": " + item.name);
	}
	
	public void DisableAllButtons(){
		setOwnButtonsDisabled(true);
	}
	
	public void EnableAllButtons(){
		setOwnButtonsDisabled(false);
	}
	
	private void setOwnButtonsDisabled(bool disabled){
		foreach(GUIItem lItem in mItems){
			if(lItem is GUIItemButton && lItem.transform.parent == transform){
				((GUIItemButton)lItem).setDisabled(disabled);
			}
		}
	}
}
