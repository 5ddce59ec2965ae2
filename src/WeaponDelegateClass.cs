using UnityEngine;

/// <summary>
/// Empty component; its Start and Update do nothing.
/// </summary>
public class WeaponDelegateClass : MonoBehaviour 
{

	
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
