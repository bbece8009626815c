/*
 * Drives the Menu scene through GameTest's Run helper, which plays script commands (scene load,
 * frame steps, clicks, key presses) and returns the logged output. Each test then checks that
 * output, which objects are active, PlayerPrefs and the loaded level. A later Run inside a test
 * continues in the same scene without reloading it, so the steps within a test must stay in order.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {

	[Fact]
	public void StartOpensRatePopUpLogsScreenAndRunsSequenceZero() {
		string output = Run("scene Menu", "frames 1");
		Assert.Contains("Native pop-up: Rate Us: Share Your Experience. So Rate this Game!", output);
		Assert.Contains("GoogleAnalytics screen: google: Level Name: Menu", output);
		Assert.Contains("AdMob interstitial shown: gp-admob-interstitial", output);
	}

	[Fact]
	public void SoundAndMusicButtonsWritePrefsThatIconsAndAudioFollow() {
		// The frame step after the clicks is where the icons and the Menu AudioSource are expected
		// to have followed the new prefs.
		string output = Run("scene Menu", "click Sound", "click Music", "frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.False(Named("Sound").activeSelf);
		Assert.True(Named("SoundOff").activeSelf);
		Assert.False(Named("Music").activeSelf);
		Assert.True(Named("MusicOff").activeSelf);
		Assert.False(Named("Menu").GetComponent<AudioSource>().enabled);
		Assert.Contains("AdMob banner shown", output);

		// The scene is still loaded from the first Run, so the Off buttons are now showing and
		// clicking them turns both back on.
		Run("click SoundOff", "click MusicOff", "frames 1");
		Assert.True(Named("Sound").activeSelf);
		Assert.True(Named("Music").activeSelf);
		Assert.True(Named("Menu").GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void EscapeOrExitShowsExitPanelAndSequenceThreeNoGoesBackYesQuits() {
		// One frame runs before Escape so that startup finishes first; the exit panel is checked
		// two frames after the key press.
		string output = Run("scene Menu", "frames 1", "key Escape", "frames 2");
		Assert.True(Named("ExitPanel").activeSelf);
		Assert.False(Named("MainPanel").activeSelf);
		Assert.Contains("Heyzap interstitial shown", output);

		Run("click No", "frames 1");
		Assert.True(Named("MainPanel").activeSelf);
		Assert.False(Named("ExitPanel").activeSelf);

		// After Yes the exit panel stays active, and the quit is recorded on Engine.quit.
		output = Run("click Exit", "frames 1", "click Yes");
		Assert.True(Named("ExitPanel").activeSelf);
		Assert.Contains("Unity Ads shown", output);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PlayStartsActivityIndicatorThenLoadsDescriptionAFrameLater() {
		string output = Run("scene Menu", "frames 1", "click Play");
		Assert.Contains("Handheld: activity indicator started, InversedSmall", output);
		// Right after the click the level is still Menu; the load happens on the next frame.
		Assert.Equal("Menu", Application.loadedLevelName);

		Run("frames 1");
		Assert.Equal("Description", Application.loadedLevelName);
		// Named finds nothing once the Menu object is gone with its scene.
		Assert.Null(Named("Menu"));
	}

	[Fact]
	public void MoreGamesAndRateOpenStoreUrls() {
		string output = Run("scene Menu", "frames 1", "click MoreGames", "click Rate");
		Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/dev?id=0000000000000000000", output);
		Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/details?id=com.example.game", output);
	}
}
