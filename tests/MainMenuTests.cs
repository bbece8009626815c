/*
 * Drives the MainMenu scene's buttons with click commands and checks the panel swaps, the saved
 * music and sound prefs, the URLs opened, the level loaded and quitting. Each test runs one frame
 * before clicking, so that Awake and Start have set the menu up.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest {

	[Fact]
	public void SettingsOpensSettingsPanelAndSettingExitReturns() {
		// Click finds Settings on MainMenuScript, the only behaviour in this scene, since the
		// panels are bare objects.
		Run("scene MainMenu", "frames 1", "click Settings");
		Assert.True(Named("SettingsPanel").activeSelf);
		Assert.False(Named("MainPanel").activeSelf);

		Run("click SettingExit");
		Assert.True(Named("MainPanel").activeSelf);
		Assert.False(Named("SettingsPanel").activeSelf);
	}

	[Fact]
	public void MusicAndSoundButtonsSavePrefsSwapButtonsAndNewStartRestoresThem() {
		// Fresh prefs read 0 through GetInt's default, and then the music-off button shows.
		Run("scene MainMenu", "frames 1");
		Assert.True(Named("MusicOffButton").activeSelf);
		Assert.False(Named("MusicOnButton").activeSelf);

		Run("click MusicOff", "click SoundOff");
		// After the off buttons are clicked, each pref holds 1.
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.True(Named("MusicOnButton").activeSelf);
		Assert.False(Named("SoundOffButton").activeSelf);

		// Reloading rebuilds every object but keeps PlayerPrefs, so Start restores the swapped
		// buttons from the saved 1s.
		Run("scene MainMenu", "frames 1");
		Assert.True(Named("MusicOnButton").activeSelf);
		Assert.False(Named("MusicOffButton").activeSelf);
		Assert.True(Named("SoundOnButton").activeSelf);

		Run("click MusicOn", "click SoundOn");
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.True(Named("SoundOffButton").activeSelf);
		Assert.False(Named("SoundOnButton").activeSelf);
	}

	[Fact]
	public void PlayLoadsDescriptionAndMoreGamesAndRateOpenSdkUrls() {
		string output = Run("scene MainMenu", "frames 1", "click moreGames", "click Rate");
		Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/dev?id=0000000000000000000", output);
		// The Rate URL is built from the bundle identifier that Scenes sets on GSSdk.
		Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/details?id=com.example.game", output);

		Run("click Play", "frames 1");
		// Scenes.Build makes no objects for Description, so only loadedLevelName records the load.
		Assert.Equal("Description", Application.loadedLevelName);
	}

	[Fact]
	public void ExitButtonShowsExitPanelNoReturnsYesQuits() {
		Run("scene MainMenu", "frames 1", "click ExitButton");
		Assert.True(Named("ExitPanel").activeSelf);
		Assert.False(Named("MainPanel").activeSelf);

		Run("click ExitNo");
		Assert.True(Named("MainPanel").activeSelf);
		Assert.False(Named("ExitPanel").activeSelf);

		// Application.Quit prints and sets Engine.quit, which also stops the frames loop and
		// Program's read loop.
		Assert.Contains("Application.Quit", Run("click ExitYes"));
		Assert.True(Engine.quit);
	}
}
