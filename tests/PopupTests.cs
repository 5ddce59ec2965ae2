/*
 * Plays hunts into the popups that interrupt them, namely reload, magazine shop, coin shop, pause,
 * revive and game over, and checks which item managers are open, what the shops charge and what is
 * saved. Five misses in a row open the revive popup; from there NoBtn leads to game over and
 * RestartButton to a new hunt.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// The popups of the hunt, and the per-rifle best kills.
/// </summary>
public class PopupTests : Play
{
	/// <summary>Empties the cartridge with one hit and four misses, so the miss limit is not reached.</summary>
	static void emptyTheCartridge()
	{
		for(int i = 0; i < 4; i++) shootMiss();
		shootDuck();
		run("wait 1");
	}

	[Fact]
	public void WithoutMagazinesTheReloadPopupLeadsToTheShopOrToGameOver()
	{
		// With no magazines the empty cartridge opens the reload popup; Yes opens the magazine
		// shop over the HUD.
		hunt("3_1_gun_image", ("TotalCoin", 1000));
		emptyTheCartridge();
		Assert.Contains("RloadPopUp", managers());
		run("tap YesBtn", "wait 3");
		Assert.Equal(new[] { "HudLayerItemsManager", "BuyMagazinePupUp" }, managers());

		Engine.reset();
		hunt("3_1_gun_image");
		emptyTheCartridge();
		// Escape on the reload popup ends in game over.
		run("key Escape", "wait 1");
		Assert.Contains("GameOverItemsManager", managers());
	}

	[Fact]
	public void TheHuntMagazineShopSellsPacksOrSendsToTheCoinShopAndBack()
	{
		hunt("3_1_gun_image", ("TotalCoin", 1200));
		emptyTheCartridge();
		// Pack 3 costs 990 here, since 1200 − 210 = 990.
		run("tap YesBtn", "wait 3", "tap BuyMagazineBtn3", "wait 0.5");
		Assert.Equal(new[] { "5", "210" }, new[] { text("MagazineCount"), text("Coins") });
		// Pack 1 is beyond the 210 left, so nothing is added and the low-balance message shows;
		// Yes goes to the coin shop, and closing that returns to the magazine shop.
		run("tap BuyMagazineBtn1", "wait 0.5");
		Assert.Equal("5", text("MagazineCount"));
		Assert.Equal(new[] { "Not enough coins", "Buy more coins?" }, new[] { text("LowBalanceMsg1"), text("LowBalanceMsg2") });
		run("tap YesBtn", "wait 1");
		Assert.Equal(new[] { "HudLayerItemsManager", "BuyCoinPupUp" }, managers());
		run("tap CloseBuyCoinPupUp", "wait 1");
		Assert.Equal(new[] { "HudLayerItemsManager", "BuyMagazinePupUp" }, managers());
		// Closing the shop reloads from the five bought magazines, leaving 5 rounds and 4
		// magazines.
		run("tap MagazinePopUPClose", "wait 3");
		Assert.Equal(new[] { "HudLayerItemsManager" }, managers());
		Assert.Equal(new[] { "5", "4" }, new[] { text("Bullets"), text("Magazines") });
	}

	[Fact]
	public void ClosingTheMagazineShopWithNothingBoughtBringsBackTheReloadPopup()
	{
		hunt("3_1_gun_image");
		emptyTheCartridge();
		run("tap YesBtn", "wait 3", "tap MagazinePopUPClose", "wait 1");
		Assert.Contains("RloadPopUp", managers());
	}

	[Fact]
	public void TheHudCoinButtonOpensTheCoinShopAndCloseResumes()
	{
		hunt("3_1_gun_image");
		// The coin shop disables fire until Escape returns to the HUD alone.
		run("tap AddCoinBtn", "wait 1");
		Assert.Contains("BuyCoinPupUp", managers());
		Assert.False(item<GUIItemButton>("FireWeaponButtonForAccelaratoin").isEnabled());
		ExternalInterfaceHandler.Instance.answerPurchasesForTest(true);
		run("tap BuyCoinBtn3");
		Assert.Equal("7500", text("Coins"));
		run("key Escape", "wait 1");
		Assert.Equal(new[] { "HudLayerItemsManager" }, managers());
		Assert.True(item<GUIItemButton>("FireWeaponButtonForAccelaratoin").isEnabled());
		Assert.True(item<GUIItemButton>("AddCoinBtn").isEnabled());
	}

	[Fact]
	public void PauseResumesRestartsOrGoesToTheMenuWithTheZoomReset()
	{
		hunt("4_2_gun_image", ("Gun_4Enabled", 1));
		run("tap PauseButton", "wait 1");
		Assert.Contains("GamePausedItemsManager", managers());
		// Pausing disables tilt panning and resuming enables it again; a second Escape on the
		// pause resumes as well.
		Assert.False(AccelerometerPanning.mInstance.enabled);
		run("tap ResumeButton", "wait 1");
		Assert.True(AccelerometerPanning.mInstance.enabled);
		run("key Escape", "wait 1", "key Escape", "wait 1");
		Assert.Equal(new[] { "HudLayerItemsManager" }, managers());

		GamePlayScene lFirst = GamePlayScene.Instance;
		// Restart builds a new GamePlayScene with the same rifle.
		run("tap PauseButton", "wait 1", "tap RestartButton", "wait 3");
		Assert.NotSame(lFirst, GamePlayScene.Instance);
		Assert.NotNull(GameObject.Find("ModernRifle"));

		// The zoom stays at 10 during the pause; the camera is held before going to the menu so
		// the reset to 12 is checked on that same camera.
		run("tap Zoom", "tap PauseButton", "wait 1");
		Assert.Equal(10, WeaponsManager.Instance.mPlaySceanCamera.orthographicSize);
		Camera lCamera = WeaponsManager.Instance.mPlaySceanCamera;
		run("tap MenuButton", "wait 3");
		Assert.Equal(12, lCamera.orthographicSize);
		Assert.Equal(new[] { "MainMenuItemsManager" }, managers());
	}

	[Fact]
	public void ReviveCostsDoubleEachTimeAndOffersTheCoinShopWhenShort()
	{
		hunt("3_1_gun_image", ("TotalCoin", 250), ("NoOfMagazine_1", 5));
		// The first revive costs 100 with a 10-second timer; paying leaves 150 coins, clears the
		// misses, restores the life and raises the revive number to 2.
		for(int i = 0; i < 5; i++) shootMiss();
		Assert.Equal(new[] { "Continue For 100", "10" }, new[] { text("ReviveAmount"), text("Timer") });
		run("tap YesBtn", "wait 1");
		Assert.Equal(new object[] { "150", 0, "Life", 2 }, new object[] { text("Coins"), WeaponsManager.Instance.NoOfBulletMised, texture("Life1"), GamePlayScene.Instance.iReviveNo });

		run("wait 2");
		for(int i = 0; i < 5; i++) shootMiss();
		Assert.Equal("Continue For 200", text("ReviveAmount"));
		// The 200 revive is over the 150 held: the low-balance popup leads to the coin shop, back
		// to the revive popup, and its No leads to game over.
		run("tap YesBtn", "wait 0.5");
		Assert.True(item<GUIItemButton>("LowBalanceYesBtn").isEnabled());
		run("tap LowBalanceYesBtn", "wait 1", "tap CloseBuyCoinPupUp", "wait 1");
		Assert.Contains("GameRevivePopUp", managers());
		run("tap YesBtn", "wait 0.5", "tap LowBalanceNoBtn", "wait 1");
		Assert.Contains("GameOverItemsManager", managers());

		run("tap RestartButton", "wait 3");
		for(int i = 0; i < 5; i++) shootMiss();
		// Escape on the revive popup ends the hunt and sends the score exactly once.
		string lOutput = run("key Escape", "wait 1");
		Assert.Single(Regex.Matches(lOutput, "Send_Score"));
		Assert.Equal("GameOverItemsManager", managers().Last());
	}

	[Fact]
	public void GameOverShowsAndSavesTheBestKillsAndSendsTheScore()
	{
		// A stored best kill of 1; two kills and then five misses, the last after a 2-second wait,
		// reach the revive popup, and No sends 2 as the score.
		hunt("3_2_gun_image", ("Gun_2Enabled", 1), ("BestKill", 1), ("NoOfMagazine_2", 3));
		shootDuck();
		run("wait 0.6");
		shootDuck();
		run("wait 0.6");
		for(int i = 0; i < 4; i++) shootMiss();
		run("wait 2");
		shootMiss();
		string lOutput = run("tap NoBtn", "wait 1");
		Assert.Contains("[external] Send_Score 2", lOutput);
		// The new best of 2 is saved both as BestKill and as the rifle's own static best, and the
		// menu shows it.
		Assert.Equal(new[] { "2", "2" }, new[] { item<GameOverItemsManager>("GameOverItemsManager").mDucksKilledText.text, text("BestKill") });
		Assert.Equal(new[] { 2, 2 }, new[] { PlayerPrefs.GetInt("BestKill"), MauserRifle.WeaponBestKill });

		run("tap MenuButton", "wait 3");
		Assert.Equal(new[] { "MainMenuItemsManager" }, managers());
		Assert.Equal("2", text("BestKill2"));
	}

	[Fact]
	public void GameOverRestartStartsANewHunt()
	{
		hunt("3_1_gun_image");
		for(int i = 0; i < 5; i++) shootMiss();
		run("tap NoBtn", "wait 1", "tap RestartButton", "wait 3");
		Assert.Equal(new[] { "HudLayerItemsManager" }, managers());
		Assert.Equal(new[] { "0", "Life" }, new[] { text("Kills"), texture("Life1") });
	}

	[Fact]
	public void TheReviveCountdownEndsInGameOver()
	{
		hunt("3_1_gun_image", ("TotalCoin", 500));
		for(int i = 0; i < 5; i++) shootMiss();
		// The timer reads 0 at 9.5 seconds, but the popup stays until about 11; running out takes
		// no coins.
		run("wait 9.5");
		Assert.Equal("0", text("Timer"));
		Assert.Contains("GameRevivePopUp", managers());
		run("wait 1.5");
		Assert.DoesNotContain("GameRevivePopUp", managers());
		Assert.Contains("GameOverItemsManager", managers());
		Assert.Equal(500, PlayerPrefs.GetInt("TotalCoin"));
	}

	[Fact]
	public void TheCoinShopReopensThePopupThatSentThePlayer()
	{
		hunt("3_1_gun_image");
		foreach((int lFrom, string lPopup) in new[] { (1, "BuyMagazinePupUp"), (2, "GameRevivePopUp"), (0, "HudLayerItemsManager") }){
			run("tap AddCoinBtn", "wait 1");
			// Set while the coin shop is open; closing the shop opens the popup for that value (1
			// the magazine shop, 2 revive, 0 the HUD) and resets it to 0.
			GamePlayScene.Instance.iNextSceenToLoad = lFrom;
			run("tap CloseBuyCoinPupUp", "wait 1");
			Assert.Equal(lPopup, managers().Last());
			Assert.Equal(0, GamePlayScene.Instance.iNextSceenToLoad);
			// Each case is closed, going through game over and restart for the revive, so the next
			// one starts from the HUD.
			if(lFrom == 1) run("tap MagazinePopUPClose", "wait 1");
			if(lFrom == 2) run("tap NoBtn", "wait 1", "tap RestartButton", "wait 3");
		}
	}

	[Fact]
	public void EveryFifthGameOverAsksForARating()
	{
		hunt("3_1_gun_image");
		string lRatings = "";
		for(int i = 0; i < 6; i++){
			for(int j = 0; j < 5; j++) shootMiss();
			// Six game overs; only the fifth emits RateApplication.
			lRatings += run("tap NoBtn", "wait 1").Contains("RateApplication") ? "R" : "-";
			run("tap RestartButton", "wait 3");
		}
		Assert.Equal("----R-", lRatings);
	}
}
