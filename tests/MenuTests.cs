/*
 * Starts the game at the main menu, drives buttons, keys and touches through run, and checks
 * preferences, menu texts and textures, the open popup number and the requests written to the
 * output. A purchase only emits its external request until answerPurchasesForTest(true) lets it be
 * granted, and the popup number returns to 0 when a popup closes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The start and the main menu.
/// </summary>
public class MenuTests : Play
{
	[Fact]
	public void StartSetsDefaultsAndOpensTheMenu()
	{
		start();
		// A fresh start enables sound and music and plays the music; only the first rifle shows a
		// best kill, and the locked ones show NA.
		Assert.Equal(1, PlayerPrefs.GetInt("IsSoundEnable"));
		Assert.Equal(1, PlayerPrefs.GetInt("IsMusicEnable"));
		Assert.True(PlayAudioSounds.Instance.mMusicSource.isPlaying);
		Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Settled, MainMenuItemsManager.Instance.meState);
		Assert.Equal(new[] { "0", "0", "NA", "NA", "NA" }, new[] { text("Coins"), text("BestKill1"), text("BestKill2"), text("BestKill3"), text("BestKill4") });
		Assert.Null(Engine.lastException);
	}

	[Fact]
	public void UnlockedRifleStartsAHuntWithIt()
	{
		start(("Gun_3Enabled", 1), ("NoOfMagazine_3", 4));
		// The 4_1 button, the Gun_3Enabled and NoOfMagazine_3 preferences and WeaponToLoad 2 all
		// refer to the same rifle; its snow background is set on the tap, before the 3-second
		// load.
		run("tap 4_1_gun_image");
		Assert.Equal("SnowMaterial", GameObject.Find("BackGround").GetComponent<Renderer>().sharedMaterial.name);
		run("wait 3");
		Assert.Equal(2, PlayerPrefs.GetInt("WeaponToLoad"));
		Assert.NotNull(GameObject.Find("SavageRifle"));
		Assert.Equal("4", text("Magazines"));
		Assert.Null(Engine.lastException);
	}

	[Fact]
	public void BuyingALockedRifleTakesItsPriceOrAsksForCoins()
	{
		start(("TotalCoin", 3000));
		run("tap 3_2_gun_image", "wait 1");
		Assert.Equal(new[] { "Mauser Rifle", "Buy Gun 1000 Coins Only/-" }, new[] { text("GunName"), text("GunUnLockPrice") });
		// Buying for 1000 leaves 2000 coins, unlocks Gun_2 and turns its best kill from NA to 0.
		run("tap BuyButton", "wait 1");
		Assert.Equal(new[] { "2000", "0" }, new[] { text("Coins"), text("BestKill2") });
		Assert.Equal(1, PlayerPrefs.GetInt("Gun_2Enabled"));

		// With 2000 coins the next locked rifle opens popup 5 with Yes enabled and takes nothing;
		// Escape followed by Cancel on another rifle leaves Gun_3 locked.
		run("tap 4_2_gun_image", "wait 1", "tap BuyButton", "wait 1");
		Assert.Equal(5, MainMenuItemsManager.Instance.iPopUpNo);
		Assert.True(item<GUIItemButton>("Yes").isEnabled());
		Assert.Equal("2000", text("Coins"));

		run("key Escape", "wait 1", "tap 4_1_gun_image", "wait 1", "tap CancelButton", "wait 1");
		Assert.Equal(0, MainMenuItemsManager.Instance.iPopUpNo);
		Assert.Equal(0, PlayerPrefs.GetInt("Gun_3Enabled"));
	}

	[Fact]
	public void MagazinePacksTakeTheirPriceOrOfferTheCoinShop()
	{
		start(("TotalCoin", 1500));
		// Pack 3 costs 1000 of the 1500 coins, and both magazine counters then show 5.
		run("tap 3_1_gun_Magazine_Addimage", "wait 1", "tap BuyMagazineBtn3", "wait 0.5");
		Assert.Equal(new[] { "500", "5", "5" }, new[] { text("Coins"), text("MagazineCount"), text("Magazines1") });
		// Pack 4 is beyond the 500 left and opens popup 7; Yes moves to the coin shop, popup 3,
		// while No closes without buying.
		run("tap BuyMagazineBtn4", "wait 1");
		Assert.Equal(7, MainMenuItemsManager.Instance.iPopUpNo);
		run("tap Yes", "wait 1");
		Assert.Equal(3, MainMenuItemsManager.Instance.iPopUpNo);
		Assert.True(item<GUIItemButton>("BuyCoinBtn1").isEnabled());

		run("tap CloseBuyCoinPupUp", "wait 1", "tap 3_1_gun_Magazine_Addimage", "wait 1", "tap BuyMagazineBtn4", "wait 1", "tap No", "wait 1");
		Assert.Equal(0, MainMenuItemsManager.Instance.iPopUpNo);
		Assert.Equal(5, PlayerPrefs.GetInt("NoOfMagazine_1"));
	}

	[Fact]
	public void CoinPacksAreGrantedOnlyWhenPaid()
	{
		start();
		run("tap 1_1_Coins_AddButton", "wait 1");
		// Without a purchase answer the tap only emits the request and grants nothing.
		Assert.Contains("[external] InAppConsumable 1", run("tap BuyCoinBtn1"));
		Assert.Equal("0", text("Coins"));

		ExternalInterfaceHandler.Instance.answerPurchasesForTest(true);
		// Once answered, packs 2 and 4 together give 12500 coins, saved as TotalCoin, and empty
		// AdsRemoveText.
		run("tap BuyCoinBtn2", "tap BuyCoinBtn4");
		Assert.Equal(new[] { "12500", "" }, new[] { text("Coins"), text("AdsRemoveText") });
		Assert.Equal(12500, PlayerPrefs.GetInt("TotalCoin"));
		run("tap CloseBuyCoinPupUp", "wait 1");
		Assert.Equal(0, MainMenuItemsManager.Instance.iPopUpNo);
	}

	[Fact]
	public void RemoveAdsIsRecordedOnlyWhenPaid()
	{
		start();
		Assert.Contains("[external] InAppNonConsumable 1", run("tap 5_2_RemoveAds_Button"));
		Assert.Equal(0, PlayerPrefs.GetInt("AddsBool"));

		ExternalInterfaceHandler.Instance.answerPurchasesForTest(true);
		run("tap 5_2_RemoveAds_Button");
		Assert.Equal(1, PlayerPrefs.GetInt("AddsBool"));
		Assert.False(item<GUIItemButton>("5_2_RemoveAds_Button").isEnabled());
	}

	[Fact]
	public void LeaderboardButtonAsksForTheScores()
	{
		start();
		Assert.Contains("[external] Show_Score", run("tap 5_3_GameCenter_Button"));
	}

	[Fact]
	public void SettingsSwitchControlsSoundMusicAndSensitivity()
	{
		start();
		// JoisticBtn saves SniperCtr as 1; the On buttons turn sound and music off, and
		// MusicsButtonOff turns the music back on.
		run("tap 5_1_Setting_Button", "wait 1", "tap JoisticBtn");
		Assert.Equal(1, PlayerPrefs.GetInt("SniperCtr"));
		Assert.Equal(new[] { "AccelerometerOn", "ControlOff" }, new[] { texture("AccelartionImg"), texture("JoisticImg") });
		run("tap SFXButtonOn", "tap MusicsButtonOn");
		Assert.Equal(0, PlayerPrefs.GetInt("IsSoundEnable"));
		Assert.False(PlayAudioSounds.Instance.mMusicSource.isPlaying);
		run("tap MusicsButtonOff");
		Assert.True(PlayAudioSounds.Instance.mMusicSource.isPlaying);

		// Dragging the handle to 0.6 leaves the saved 0.4 in place while the popup is open;
		// closing it saves 0.6, checked to three places.
		run("touch 0.6 0.25", "wait 0.2", "release", "wait 0.1");
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("AccelerationBarXaxis"));
		run("tap CloseSettingPopUp", "wait 1");
		Assert.Equal(0.6f, PlayerPrefs.GetFloat("AccelerationBarXaxis"), 3);

		run("tap 3_1_gun_image", "wait 3");
		// The hunt's movement speed scales the saved sensitivity: 0.6 × 250 / 5 = 30.
		Assert.Equal(0.6f * 250 / 5, AccelerometerPanning.mInstance.mMovementSpeed, 3);
		Assert.Equal(11, item<GUITexture>("JoystickBg").gameObject.layer);

		Engine.reset();
		start(("IsFirstTime", 1), ("IsSoundEnable", 0), ("IsMusicEnable", 1));
		// Started with music on, only the MusicsButtonOn button exists.
		Assert.Equal(new[] { true, false }, new[] { item<GUIItemButton>("MusicsButtonOn") != null, item<GUIItemButton>("MusicsButtonOff") != null });
	}

	[Fact]
	public void BackKeyClosesThePopupOrQuits()
	{
		start();
		// The first Escape only closes the open popup; with none open, Escape emits
		// ApplicationQuit and quits.
		run("tap 1_1_Coins_AddButton", "wait 1", "key Escape", "wait 1");
		Assert.Equal(0, MainMenuItemsManager.Instance.iPopUpNo);
		Assert.False(Application.isQuitting);
		Assert.Contains("[external] ApplicationQuit", run("key Escape"));
		Assert.True(Application.isQuitting);
	}

	[Fact]
	public void RifleButtonHighlightsWhilePressed()
	{
		start();
		// A touch at 0.4, 0.6 selects the second rifle's button while the first stays normal; the
		// release restores it.
		run("touch 0.4 0.6", "wait 0.1");
		Assert.Equal(new[] { "GunNormal1", "GunSelected2" }, new[] { texture("3_1_gun_image"), texture("3_2_gun_image") });
		run("release", "wait 0.1");
		Assert.Equal("GunNormal2", texture("3_2_gun_image"));
	}

	[Fact]
	public void BackgroundCubeFollowsItsWave()
	{
		start();
		Transform lCube = GameObject.Find("BackGroundCube").transform;
		float x = lCube.position.x;
		run("wait 1");
		// Over one second x grows by 30 × 0.05 = 1.5, and y stays the sine of x.
		Assert.Equal(x + 30 * 0.05f, lCube.position.x, 3);
		Assert.Equal(Mathf.Sin(lCube.position.x), lCube.position.y, 4);
	}

	[Fact]
	public void BackKeyClosesEachKindOfPopup()
	{
		start(("TotalCoin", 100));
		// For each popup in turn, Escape closes it and re-enables the rifle button.
		foreach(string lOpen in new[] { "3_2_gun_image", "3_1_gun_Magazine_Addimage", "1_1_Coins_AddButton", "5_1_Setting_Button" }){
			run("tap " + lOpen, "wait 1", "key Escape", "wait 1");
			Assert.Equal(0, MainMenuItemsManager.Instance.iPopUpNo);
			Assert.True(item<GUIItemButton>("3_1_gun_image").isEnabled());
		}
		// With 100 coins, pack 2 raises the low-balance popup; one Escape closes both, leaving
		// them at y 1.5 and 2, without quitting.
		run("tap 3_1_gun_Magazine_Addimage", "wait 1", "tap BuyMagazineBtn2", "wait 1", "key Escape", "wait 1");
		Assert.Equal(0, MainMenuItemsManager.Instance.iPopUpNo);
		Assert.Equal(1.5f, GameObject.Find("LowBalanceMsgPopUp").transform.position.y, 3);
		Assert.Equal(2f, GameObject.Find("BuyMagazinePopUp").transform.position.y, 3);
		Assert.False(Application.isQuitting);
	}

	[Fact]
	public void OnlyUnlockedRiflesShowBestKillsAndMagazineShop()
	{
		start(("Gun_4Enabled", 1), ("ModernRifle_BestKill", 7));
		// Only the unlocked Gun_4 shows a best kill and has no lock; the locked rifle's magazine
		// shop stays shut, while the unlocked one opens popup 2.
		Assert.Equal(new[] { "NA", "NA", "7" }, new[] { text("BestKill2"), text("BestKill3"), text("BestKill4") });
		Assert.Equal(new[] { true, false }, new[] { GameObject.Find("Lock2") != null, GameObject.Find("Lock4") != null });
		run("tap 3_2_gun_Magazine_Addimage", "wait 1");
		Assert.Equal(0, MainMenuItemsManager.Instance.iPopUpNo);
		run("tap 4_2_gun_Magazine_Addimage", "wait 1");
		Assert.Equal(2, MainMenuItemsManager.Instance.iPopUpNo);
	}

	[Fact]
	public void SliderHandleStopsAtItsLimits()
	{
		start();
		// Touches near either edge clamp the handle to the limit markers.
		run("tap 5_1_Setting_Button", "wait 1", "touch 0.99 0.25", "wait 0.1");
		Assert.Equal(GameObject.Find("RightLimit").transform.position.x, GameObject.Find("SettingScale").transform.position.x, 4);
		run("touch 0.01 0.25", "wait 0.1");
		Assert.Equal(GameObject.Find("LeftLimit").transform.position.x, GameObject.Find("SettingScale").transform.position.x, 4);
	}
}
