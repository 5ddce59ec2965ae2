/*
 * Holds the table of levels and copies one level's values into the current fields, which spawning
 * and movement code read through the static _instances. Where a level lists several creation
 * points or speeds, CurrentLevelData picks one at random on each call.
 */
using UnityEngine;

[System.Serializable]
public class Level
{
	public enum eDeerAnymation
	{
		walk,    
	    run  
	}
	public string _levelName;
	public GameObject[] _target;
	public float[] _targetCreationPoint;
	public float[] _targetSpeed;
	public float _misHitLimit;
	public int   _levelUpLimit;
	public int _NumberofDuck;
	public int _DuckCost;
	public Level.eDeerAnymation _currenDeerAnymation;
}
public class LevelManager : MonoBehaviour 
{
	public Level[] _level;
	
	public string _currentLevelName;
	public GameObject _currentTarget;
	public float  _currentCreationPoint;
	public float  _CurrentTargetSpeed;
	public float  _currentmisHitLimit;
	public int    _currentLevelUpLimit;
	public int    _targetValue;
	public int 	  _CurrentNoOfDuck;
	public int 	  _CurrentDuckCost;
	
	public static LevelManager _instances;
	public int _iCurrentDeerAnimation;
	public string _sCurrentAnimationType;
	
	void Start () 
	{
		// Keeps the screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		_instances = this;
	}
	
	
	void Update () 
	{
		
	}
	
	public void CurrentLevelData ( int pIlevel)
	{
		// Levels are numbered from 1. A value of 0 or less leaves the current values unchanged,
		// and a value above the table length throws.
		if(pIlevel <= 0)
			return;
		else
			pIlevel--;
		
		_currentLevelName = _level[pIlevel]._levelName ;
		// Random.Range with int bounds excludes the upper bound, so every entry can be picked; an
		// empty array throws.
		_currentCreationPoint = _level[pIlevel]._targetCreationPoint[Random.Range(0,_level[pIlevel]._targetCreationPoint.Length)];
		_targetValue = Random.Range (0,_level[pIlevel]._target.Length);
		_CurrentTargetSpeed = _level[pIlevel]._targetSpeed[Random.Range(0,_level[pIlevel]._targetSpeed.Length)];
		_currentmisHitLimit = _level[pIlevel]._misHitLimit;
		_currentLevelUpLimit =  _level[pIlevel]._levelUpLimit;
		
		_CurrentNoOfDuck = _level[pIlevel]._NumberofDuck;
		_CurrentDuckCost = _level[pIlevel]._DuckCost;
		
		// Maps the enum to the clip names that other code passes to Animation.Play.
		switch(_level[pIlevel]._currenDeerAnymation)
		{
			case (Level.eDeerAnymation.walk):
					_sCurrentAnimationType = "walk";
					break;
			case Level.eDeerAnymation.run:
					_sCurrentAnimationType = "run";
					break;
		 }
	}
}
