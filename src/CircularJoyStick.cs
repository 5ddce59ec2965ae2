using UnityEngine;

/// <summary>
/// The HUD joystick: while the pointer is held inside its circle, position is the direction from
/// the centre, up to length 1.
/// </summary>
public class CircularJoyStick : MonoBehaviour {
	
	public float mRadius = 60;
	public Vector2 position;
	
	// Update is called once per frame
	void Update () {
		Vector2 lCentre = new Vector2(transform.position.x * Screen.width, transform.position.y * Screen.height);
		Vector2 lOffset = (Vector2)Input.mousePosition - lCentre;
		if(Input.GetMouseButton(0) && lOffset.magnitude <= mRadius){
			position = lOffset / mRadius;
		}else{
			position = Vector2.zero;
		}
	}
}
