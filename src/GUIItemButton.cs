using UnityEngine;

/// <summary>
/// A GUI item that can be disabled; a disabled button ignores taps.
/// </summary>
public class GUIItemButton : GUIItem {
	
	public bool mIsDisabled;
	
	public void setDisabled(bool disabled){
		mIsDisabled = disabled;
	}
	
	public bool isEnabled(){
		return !mIsDisabled;
	}
	
	protected override bool isSelectable(){
		return !mIsDisabled;
	}
}
