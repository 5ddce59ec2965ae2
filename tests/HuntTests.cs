/*
 * Starts hunts with a chosen rifle button, drives them through script commands given to run, and
 * checks ducks, HUD texts and textures, saved preferences and scene singletons. Name-value pairs
 * passed to hunt or start seed preferences, and Engine.reset comes before any second hunt in the
 * same test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The hunt itself.
/// </summary>
public class HuntTests : Play
{
	/// <summary>
	/// Ducks on layer 9 count as flying; a duck that has crossed or died is expected to be on layer
	/// 15.
	/// </summary>
	static NormalDuck[] flying() { return UnityEngine.Object.FindObjectsOfType<NormalDuck>().Where(d => d.gameObject.layer == 9).ToArray(); }
	static int trackersShown() { return UnityEngine.Object.FindObjectsOfType<GUITexture>().Count(t => t.name == "Tracker" && t.enabled); }

	[Fact]
	public void DucksCrossAtTheLevelsSpeedAndHeightsAndAreReplaced()
	{
		hunt("3_1_gun_image");
		NormalDuck lDuck = flying()[0];
		float x = lDuck.transform.position.x;
		run("wait 1");
		// One second moves the duck 5 units along x, checked to one decimal place, and it flies at
		// one of three spawn heights.
		Assert.Equal(5f, System.Math.Abs(lDuck.transform.position.x - x), 1);
		Assert.Contains(lDuck.transform.position.y, new[] { 2f, 5f, 8f });
		Assert.True(trackersShown() > 0 || System.Math.Abs(lDuck.transform.position.x) < 20);

		// Waits one second at a time, at most 20 times, for the duck to leave; two flying ducks
		// afterwards show it was replaced.
		for(int i = 0; i < 20 && lDuck.gameObject.layer == 9; i++) run("wait 1");
		Assert.Equal(15, lDuck.gameObject.layer);
		Assert.Equal(2, flying().Length);

		run("tap PauseButton");
		Assert.Equal(0, trackersShown());
		Assert.Null(Engine.lastException);

		Engine.reset();
		start();
		// Edited after start but before the rifle is tapped, so this hunt spawns five ducks.
		LevelManager._instances._level[0]._NumberofDuck = 5;
		run("tap 3_1_gun_image", "wait 20", "tap PauseButton");
		Assert.Equal(5, flying().Length);
		Assert.Null(Engine.lastException);
	}

	[Fact]
	public void TiltAndJoystickMoveTheSightWithinBoundsAndZoomCycles()
	{
		hunt("4_1_gun_image", ("Gun_3Enabled", 1));
		// A small tilt moves the weapon camera to x 2 within a second; a full tilt reaches the
		// bound (8, 1, -10), compared as formatted text so the rounded values match.
		run("tilt 0.02 0", "wait 1", "tilt 0 0");
		Assert.Equal(2f, WeaponsManager.Instance.mWeaponCamera.transform.position.x, 1);
		run("tilt 1 -1", "wait 1", "tilt 0 0");
		Assert.Equal(new Vector3(8, 1, -10).ToString(), WeaponsManager.Instance.mWeaponCamera.transform.position.ToString());

		// This 4X rifle steps through 10, 8 and 6, and the fourth tap returns to 12.
		run("tap Zoom", "tap Zoom", "tap Zoom");
		Assert.Equal(6, WeaponsManager.Instance.mPlaySceanCamera.orthographicSize);
		run("tap Zoom");
		Assert.Equal(12, WeaponsManager.Instance.mPlaySceanCamera.orthographicSize);

		Engine.reset();
		hunt("3_1_gun_image", ("SniperCtr", 1));
		// With SniperCtr at 1 the tilt is ignored and this touch holds the camera at (0, 5, -10);
		// the next half-second touch ends between 6 and 0.5 × (40 / 60) × 20 ≈ 6.67.
		run("tilt 1 0", "touch 0.15 0.2", "wait 1");
		Assert.Equal(new Vector3(0, 5, -10).ToString(), WeaponsManager.Instance.mWeaponCamera.transform.position.ToString());
		run("touch 0.2 0.2", "wait 0.5");
		Assert.InRange(WeaponsManager.Instance.mWeaponCamera.transform.position.x, 6f, 0.5f * (40f / 60f) * 20);
	}

	[Fact]
	public void AHitKillsTheDuckForCoinsAndAMissMarksALife()
	{
		hunt("3_1_gun_image");
		NormalDuck lDuck = shootDuck();
		// A hit plays the death clip, adds one kill and 10 coins that are also saved as TotalCoin,
		// and turns the duck's collider off.
		Assert.Equal(new[] { "death", "1", "10" }, new[] { lDuck.GetComponent<Animation>().playingClip, text("Kills"), text("Coins") });
		Assert.Equal(10, PlayerPrefs.GetInt("TotalCoin"));
		Assert.False(lDuck.GetComponent<Collider>().enabled);
		run("wait 5.5");
		Assert.Equal(15, lDuck.gameObject.layer);

		shootMiss();
		Assert.Equal(new[] { "LifeMissed", "Life" }, new[] { texture("Life1"), texture("Life2") });
		Assert.Equal(1, WeaponsManager.Instance.NoOfBulletMised);
	}

	[Fact]
	public void TheCartridgeCountsDownAndReloadsFromAMagazine()
	{
		// One magazine is in stock and the cartridge holds 5. The fifth shot is a hit so the miss
		// limit is not reached. After the reload the cartridge reads 5, the magazines 0 and the
		// image Bullets10.
		hunt("3_1_gun_image", ("NoOfMagazine_1", 1));
		shootMiss();
		Assert.Equal(new[] { "4", "Bullets4" }, new[] { text("Bullets"), texture("BulletImage") });
		for(int i = 0; i < 3; i++) shootMiss();
		shootDuck();
		run("wait 1");
		Assert.Equal(new[] { "0", "Bullets0", "1" }, new[] { text("Bullets"), texture("BulletImage"), text("Magazines") });
		run("wait 1.2");
		Assert.Equal(new[] { "5", "0", "Bullets10" }, new[] { text("Bullets"), text("Magazines"), texture("BulletImage") });
	}

	[Fact]
	public void AfterTheKillLimitTheNextLevelStartsWhenAllDucksAreBack()
	{
		hunt("3_1_gun_image");
		for(int i = 0; i < 3; i++){
			shootDuck();
			run("wait 0.6");
		}
		Assert.Equal(1, GamePlayScene.Instance.mLevelNumber);
		// The level stays 1 until all ducks are back; the loop waits one second at a time, at most
		// 40 times.
		for(int i = 0; i < 40 && GamePlayScene.Instance.mLevelNumber == 1; i++) run("wait 1");
		Assert.Equal(new object[] { 2, "Level 2", 6f }, new object[] { GamePlayScene.Instance.mLevelNumber, LevelManager._instances._currentLevelName, LevelManager._instances._CurrentTargetSpeed });
		run("wait 0.5");
		Assert.NotEmpty(flying());
		Assert.Equal("run", flying()[0].GetComponent<Animation>().playingClip);
	}

	[Fact]
	public void SoundsPlayOnlyWithSoundOnAndMusicFollowsItsSetting()
	{
		Assert.Contains("[audio] play Gun1Fire", huntAndFire(1, 1));
		Engine.reset();
		string lOutput = huntAndFire(0, 0);
		Assert.DoesNotContain("[audio] play", lOutput);
		Assert.False(PlayAudioSounds.Instance.mMusicSource.isPlaying);
	}

	string huntAndFire(int sound, int music)
	{
		// IsFirstTime is set here, the 3-second wait comes before the fire tap, and the returned
		// text holds every output line of the commands.
		start(("IsFirstTime", 1), ("IsSoundEnable", sound), ("IsMusicEnable", music));
		return run("tap 3_1_gun_image", "wait 3", "tap FireWeaponButtonForAccelaratoin", "tap PauseButton");
	}

	[Fact]
	public void BannersAndFullScreenAdsAreRequestedAroundPopups()
	{
		hunt("3_1_gun_image");
		// Pause shows the bottom banner and resume hides it; going from the pause to the menu asks
		// for full-screen ads with 2.
		Assert.Contains("[external] Show_Banner_Bottom_Ads", run("tap PauseButton", "wait 1"));
		Assert.Contains("[external] Hide_Banner_Ads", run("tap ResumeButton", "wait 1"));
		string lMenu = run("tap PauseButton", "wait 1", "tap MenuButton", "wait 1");
		Assert.Contains("[external] Show_FullScreen_Ads 2", lMenu);
		Assert.Contains("[external] Hide_Banner_Ads", lMenu);
		Assert.Equal(eEXTERNAL_BackGround_FullAds.Activate, ExternalInterfaceHandler.Instance.ExternalBackGroundAds);
	}

	[Fact]
	public void TheHintFadesInTheFirstHuntOnly()
	{
		hunt("3_1_gun_image");
		GUIText lHint = item<GUIText>("TapToShoot");
		// Alpha starts between 0.8 and 0.95 and fades to 0.7–0.8 over two seconds; after a restart
		// it stays at 0.
		Assert.InRange(lHint.color.a, 0.8f, 0.95f);
		run("wait 2");
		Assert.InRange(lHint.color.a, 0.7f, 0.8f);
		run("tap PauseButton", "wait 1", "tap RestartButton", "wait 3");
		Assert.Equal(0, item<GUIText>("TapToShoot").color.a);
	}

	[Fact]
	public void MissesAtAndPastTheLimitAskForARevive()
	{
		hunt("3_1_gun_image", ("NoOfMagazine_1", 2));
		// Calls the miss handler directly: four misses return 0, the fifth returns 1 and opens the
		// revive popup within 0.1 seconds, and a sixth past the limit still returns 1.
		for(int i = 0; i < 4; i++) Assert.Equal(0, WeaponsManager.Instance.BulletMisedTheDuck());
		Assert.DoesNotContain("GameRevivePopUp", managers());
		Assert.Equal(1, WeaponsManager.Instance.BulletMisedTheDuck());
		run("wait 0.1");
		Assert.Contains("GameRevivePopUp", managers());
		Assert.Equal(1, WeaponsManager.Instance.BulletMisedTheDuck());
		Assert.Null(Engine.lastException);
	}

	[Fact]
	public void FireTapsFasterThanTheRiflesFrequencyAreDropped()
	{
		hunt("3_1_gun_image");
		shootMiss();
		// Two taps 0.2 seconds apart fire only once, so after the earlier miss the cartridge goes
		// 5, 4, 3.
		run("tap FireWeaponButtonForAccelaratoin", "wait 0.2", "tap FireWeaponButtonForAccelaratoin");
		Assert.Equal("3", text("Bullets"));
	}

	[Fact]
	public void AReloadWaitsAtLeastATenthOfASecond()
	{
		start();
		// The reload time is set before the hunt starts. Stepping frame by frame until the rifle
		// exists makes the waits count from its first frame; even a 0.01 reload leaves the
		// cartridge empty after 0.1 seconds and full only after 0.2.
		GunLevels._instances._level[0].GunReloadingTime = 0.01f;
		run("tap 3_1_gun_image");
		while(GameObject.Find("WinchesterRifle") == null) Engine.step();
		WeaponBaseClass lRifle = GameObject.Find("WinchesterRifle").GetComponent<WeaponBaseClass>();
		run("wait 0.1");
		Assert.Equal(0, lRifle.BulletsRemainingInCatridge);
		run("wait 0.1");
		Assert.Equal(5, lRifle.BulletsRemainingInCatridge);
	}

	[Fact]
	public void LoadNextLevelLoadsTheNextLevelsData()
	{
		hunt("3_1_gun_image");
		GamePlayScene.Instance.LoadNextLevel();
		Assert.Equal(new object[] { 2, 2, 6f, 6f }, new object[] { GamePlayScene.Instance.mLevelNumber, LevelManager._instances._CurrentNoOfDuck,
			LevelManager._instances._CurrentTargetSpeed, DucksManager.Instance.mCreateDucksDelay });
	}
}
