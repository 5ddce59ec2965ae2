/*
 * Highlights one of four menu buttons while the left mouse button is held inside that button's gun
 * hit area, but not inside its plus area, and only when MainMenuItemsManager reports no popup open
 * (iPopUpNo 0). Releasing the mouse restores every button, and dragging out of a highlighted
 * button's gun area restores that button alone. The arrays are matched by index, and Update reads
 * indices 0 to 3 of each, so every array needs at least four entries.
 */
using UnityEngine;

public class ButtonSelection : MonoBehaviour {

	public Texture2D[] ButtonNormalIamge;
	public Texture2D[] ButtonSelectedImage;
	
	public GUITexture[] _button;
	public GUITexture[] _gunButton;
	
	private int mcounter;
	// Use this for initialization
	public GUITexture[] _plusButton;
	void Start () {
	}
	private int PopUpOpen;
	// Update is called once per frame
	void Update () {
		// The chain is else-if, so at most one button is highlighted per frame, and the lower
		// index wins. Checking that the texture is still normal stops ChangeButtonImage from
		// running again every frame while the mouse is held.
		if(_button[0].texture == ButtonNormalIamge[0] &&
		   Input.GetMouseButton(0) &&
		   _gunButton[0].HitTest(Input.mousePosition) == true && 
		   _plusButton[0].HitTest(Input.mousePosition) == false &&
		   MainMenuItemsManager.mInstance.iPopUpNo == 0){
			ChangeButtonImage(0);
		}
		else if(_button[1].texture == ButtonNormalIamge[1] &&
		   Input.GetMouseButton(0) &&
		   _gunButton[1].HitTest(Input.mousePosition) == true &&
		   _plusButton[1].HitTest(Input.mousePosition) == false &&
		   MainMenuItemsManager.mInstance.iPopUpNo ==0){
			ChangeButtonImage(1);
		}
		else if(_button[2].texture == ButtonNormalIamge[2] &&
		   Input.GetMouseButton(0) &&
		   _gunButton[2].HitTest(Input.mousePosition) == true &&
		   _plusButton[2].HitTest(Input.mousePosition) == false &&
		   MainMenuItemsManager.mInstance.iPopUpNo == 0){
			ChangeButtonImage(2);
		}
		else if(_button[3].texture == ButtonNormalIamge[3] &&
		   Input.GetMouseButton(0) &&
		   _gunButton[3].HitTest(Input.mousePosition) == true &&
		   _plusButton[3].HitTest(Input.mousePosition) == false &&
		   MainMenuItemsManager.mInstance.iPopUpNo ==0){
			ChangeButtonImage(3);
		}
		
		// Runs after the highlight checks, so on a release frame every button ends up normal.
		if(Input.GetMouseButtonUp(0)){
			Reset();
		}
		
		// A held press that leaves the gun area drops that button back to normal without picking
		// any other button.
		if(_button[0].texture != ButtonNormalIamge[0]){
			if(Input.GetMouseButton(0)){
				if(_gunButton[0].HitTest(Input.mousePosition) == false){
					_button[0].texture = ButtonNormalIamge[0];
				}
			}
		}
		
		if(_button[1].texture != ButtonNormalIamge[1]){
			if(Input.GetMouseButton(0)){
				if(_gunButton[1].HitTest(Input.mousePosition) == false){
					_button[1].texture = ButtonNormalIamge[1];
				}
			}
		}
		if(_button[2].texture != ButtonNormalIamge[2]){
			if(Input.GetMouseButton(0)){
				if(_gunButton[2].HitTest(Input.mousePosition) == false){
					_button[2].texture = ButtonNormalIamge[2];
				}
			}
		}
		if(_button[3].texture != ButtonNormalIamge[3]){
			if(Input.GetMouseButton(0)){
				if(_gunButton[3].HitTest(Input.mousePosition) == false){
					_button[3].texture = ButtonNormalIamge[3];
				}
			}
		}
	}
	
	/// <summary>
	/// Sets the button at index count to its selected texture and every other button to normal. A
	/// count outside the array leaves all buttons normal.
	/// </summary>
	public void ChangeButtonImage(int count){
		
		for(int i=0;i<_button.Length;i++){
			if(i == count){
				_button[i].texture = ButtonSelectedImage[i];
			}else{
				_button[i].texture = ButtonNormalIamge[i];
			}
		}
	}
	
	public void Reset(){
		for(int i=0;i<_button.Length;i++){
			_button[i].texture = ButtonNormalIamge[i];
		}
	}
	
}
