/*
 * Tests single components built on bare GameObjects and calls their methods directly, with no
 * scene loaded. Test parallelization is disabled for the assembly, and xUnit constructs the class
 * anew for every test, so the constructor resets the engine and preferences each time.
 */
using UnityEngine;
using Xunit;
using System.Linq;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Rules that the game rests on and that need no scene.
/// </summary>
public class RuleTests
{
	public RuleTests()
	{
		Engine.reset();
		PlayerPrefs.useFile(null);
	}

	static T make<T>() where T : MonoBehaviour
	{
		T lComponent = new GameObject(typeof(T).Name).AddComponent<T>();
		return lComponent;
	}

	[Fact]
	public void ReviveCostDoublesUpTo1600()
	{
		GameReviveGUIScript lRevive = make<GameReviveGUIScript>();
		// Revive numbers 1 to 5 cost 100, 200, 400, 800 and 1600; 0 and numbers past 5, such as 9,
		// give 1600.
		Assert.Equal(new[] { 1600, 100, 200, 400, 800, 1600, 1600 },
			new[] { 0, 1, 2, 3, 4, 5, 9 }.Select(lRevive.mReviveCost));
	}

	[Fact]
	public void GunAndLevelTablesLoadByNumberFromOne()
	{
		GameDataManager lData = make<GameDataManager>();
		GunLevels lGuns = make<GunLevels>();
		lGuns._level = new[] {
			new GunLevelManager { _GunName = "A", NumberOfBullet = 5, GunPrice = 0, MagazinePrice = 400, _currenZoomType = GunLevelManager.eZoomType.OneX },
			new GunLevelManager { _GunName = "B", NumberOfBullet = 7, GunPrice = 1200, MagazinePrice = 450, _currenZoomType = GunLevelManager.eZoomType.FourX } };
		LevelManager lLevels = make<LevelManager>();
		lLevels._level = new[] { new Level { _levelName = "one", _target = new GameObject[1], _targetCreationPoint = new[] { 2f },
			_targetSpeed = new[] { 3f }, _levelUpLimit = 4, _NumberofDuck = 2, _DuckCost = 10, _currenDeerAnymation = Level.eDeerAnymation.run } };
		Engine.step();
		lData.SetAccelerationBar(0.4f);

		// The tables are numbered from one, so 2 loads the second gun; its FourX zoom reads as 4,
		// and with the bar at 0.4 the movement is 100. Number 0 loads nothing and leaves B in
		// place.
		lGuns.CurrentLevelData(2);
		Assert.Equal(new object[] { "B", 7, 1200, 4, "FourX", 100f }, new object[] { lGuns._currentGunName, lGuns._currentNumberOfBullet,
			lGuns._CurrentGunPrice, lGuns._iCurrentZoomType, lGuns._sCurrentZoomType, lGuns._currentGunMovement });
		Assert.Equal(1200, lGuns.GunPricTable(2));
		lGuns.CurrentLevelData(0);
		Assert.Equal("B", lGuns._currentGunName);

		lLevels.CurrentLevelData(1);
		Assert.Equal(new object[] { "one", 3f, 4, 2, 10, "run" }, new object[] { lLevels._currentLevelName, lLevels._CurrentTargetSpeed,
			lLevels._currentLevelUpLimit, lLevels._CurrentNoOfDuck, lLevels._CurrentDuckCost, lLevels._sCurrentAnimationType });
	}

	[Fact]
	public void ZoomCyclesByTheRiflesZoomType()
	{
		GunLevels lGuns = make<GunLevels>();
		WeaponsManager lWeapons = make<WeaponsManager>();
		lWeapons.mPlaySceanCamera = new GameObject("PlayCamera").AddComponent<Camera>();
		// The static instance points at this table, whose zoom type the weapons manager reads.
		GunLevels._instances = lGuns;
		// Resets the camera, then zooms with counts 1 to 5 and records each size: type 1 stays at
		// 12, type 2 alternates 10 and 12, and type 4 cycles through 10, 8, 6 and 12.
		int[] zoomsFor(int type)
		{
			lGuns._iCurrentZoomType = type;
			lWeapons.ReSetCamera();
			return new[] { 1, 2, 3, 4, 5 }.Select(c => { lWeapons.ZoomIn(c); return (int)lWeapons.mPlaySceanCamera.orthographicSize; }).ToArray();
		}
		Assert.Equal(new[] { 12, 12, 12, 12, 12 }, zoomsFor(1));
		Assert.Equal(new[] { 10, 12, 10, 12, 10 }, zoomsFor(2));
		Assert.Equal(new[] { 10, 8, 6, 12, 10 }, zoomsFor(4));
	}
}
