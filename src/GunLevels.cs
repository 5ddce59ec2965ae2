/*
 * Keeps each gun's settings as a plain serializable entry and, on request, copies one gun's values
 * into the flat current fields. The current movement speed is worked out from GameDataManager
 * rather than from the entry. The component is reachable through the static _instances once its
 * Start has run.
 */
using UnityEngine;

[System.Serializable]
public class GunLevelManager
{
	public enum eZoomType
	{
		    OneX,    
	        twoX,
			FourX
	}

	public string _GunName;
	public int NumberOfBullet;
	public float GunReloadingTime;
	public float FireingFrequncy;
	public int TotalNoOfMagazine;
	public int MagazinePrice;
	public int  GunPrice;
	public GunLevelManager.eZoomType _currenZoomType;
}
public class GunLevels : MonoBehaviour
{
	public GunLevelManager[] _level;
  
	public string _currentGunName;
	public float _currentGunMovement;
	public int _currentNumberOfBullet;
	public int _CurrentMagazinePrice;
	public int _CurrentGunPrice;
	public float _CurrentGunReloadingTime;
	public float _CurrenFireingFrequncy;
	public string _sCurrentZoomType;
	public int _iCurrentZoomType;
	public int _CurrentTotalNoOfMagazine;
	
	public static GunLevels _instances;
	void Start ()
	{
		_instances = this;
	}
	
	void Update () 
	{

	}
	
	public void CurrentLevelData ( int pIlevel)
	{
		// Gun numbers start at 1, so 2 reads _level[1]. A number of 0 or less returns and leaves
		// every current field as it was.
		if(pIlevel<=0)
			return;
		else
			pIlevel--;
		
		_currentGunName =_level[pIlevel]._GunName ;
		_currentNumberOfBullet  = _level[pIlevel].NumberOfBullet ;
		_CurrentGunReloadingTime = _level[pIlevel].GunReloadingTime ;
		_CurrenFireingFrequncy = _level[pIlevel].FireingFrequncy;
		_CurrentMagazinePrice = _level[pIlevel].MagazinePrice;
		_CurrentGunPrice =   _level[pIlevel].GunPrice ;
		
		
		SetAccrationSpeed();
		
		_CurrentTotalNoOfMagazine = _level[pIlevel].TotalNoOfMagazine ;
		// The int is the magnification, 1, 2 or 4; the string for twoX is spelled "TwoX".
		switch(_level[pIlevel]._currenZoomType)
		{
			case (GunLevelManager.eZoomType.OneX):
					_sCurrentZoomType = "OneX";
					_iCurrentZoomType = 1;
					break;
			case GunLevelManager.eZoomType.twoX:
					_sCurrentZoomType = "TwoX";
					_iCurrentZoomType = 2;
					break;
			case GunLevelManager.eZoomType.FourX:
					_sCurrentZoomType = "FourX";
					_iCurrentZoomType = 4;
					break;
		 }
	}
	
	public void SetAccrationSpeed()
	{
		// A bar value of 0.4, for example, gives 100.
		_currentGunMovement  = GameDataManager._instances.GetAccelerationBar() * 250;
	}
	
	/// <summary>
	/// This takes a 0-based index, unlike GunPricTable, which subtracts one: MagazinePricTable(0)
	/// and GunPricTable(1) both read the first gun.
	/// </summary>
	public int MagazinePricTable(int index)
	{
		return _level[index].MagazinePrice;
	}
	
	public int GunPricTable(int index)
	{
		return _level[index-1].GunPrice;
	}
	
}
