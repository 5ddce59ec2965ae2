using UnityEngine;

/// <summary>
/// Moves the weapon camera (the sight) by the tilt, or by the HUD joystick when SniperCtr is odd,
/// at mMovementSpeed, within mMovementAllowedInDirectionX of the centre and
/// mMovementAllowedInDirectionY of the start height.
/// </summary>
public class AccelerometerPanning : MonoBehaviour {
	
	public static AccelerometerPanning mInstance = null;
	
	public float mMovementSpeed;
	public float mMovementAllowedInDirectionX;
	public float mMovementAllowedInDirectionY;
	
	private bool mIsPanning;
	private float mStartY;
	
	void Awake () {
		mInstance = this;
		mStartY = transform.position.y;
	}
	
	public void startPanning(){
		mIsPanning = true;
	}
	
	public void pausePanning(){
		mIsPanning = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(!mIsPanning){
			return;
		}
		Vector2 lDirection = Input.acceleration;
		if(PlayerPrefs.GetInt("SniperCtr") % 2 == 1){
			lDirection = HudLayerItemsManager.Instance != null ? HudLayerItemsManager.Instance._movingJoyStick.position : Vector2.zero;
		}
		Vector3 lPosition = transform.position + new Vector3(lDirection.x, lDirection.y, 0) * mMovementSpeed * Time.deltaTime;
		lPosition.x = Mathf.Clamp(lPosition.x, -mMovementAllowedInDirectionX, mMovementAllowedInDirectionX);
		lPosition.y = Mathf.Clamp(lPosition.y, mStartY - mMovementAllowedInDirectionY, mStartY + mMovementAllowedInDirectionY);
		transform.position = lPosition;
	}
}
