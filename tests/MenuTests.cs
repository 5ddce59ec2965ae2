using UnityEngine;
using Xunit;

/// <summary>
/// Jobs of the start and the main menu.
/// </summary>
public class MenuTests : Play
{
	[Fact]
	public void StartSetsDefaultsAndOpensTheMenu()
	{
		start();
		Assert.Equal(1, PlayerPrefs.GetInt("IsSoundEnable"));
		Assert.Equal(1, PlayerPrefs.GetInt("IsMusicEnable"));
		Assert.True(PlayAudioSounds.Instance.mMusicSource.isPlaying);
		Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Settled, MainMenuItemsManager.Instance.meState);
		Assert.Equal(new[] { "0", "0", "NA", "NA", "NA" }, new[] { text("Coins"), text("BestKill1"), text("BestKill2"), text("BestKill3"), text("BestKill4") });
		Assert.Null(Engine.lastException);
	}
}
