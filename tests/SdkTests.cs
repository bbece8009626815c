/*
 * Checks the GSSdk singleton: the store-dependent IDs and URLs it picks, its analytics tracker,
 * screen and event logging, ad sequences that rotate, wrap, skip and fail over, banner control,
 * and its survival across scene loads. Built loads a scene without stepping any frames, so a test
 * can change Inspector fields before the first frame, which is when the SDK reads them.
 */
using UnityEngine;
using Xunit;

public class SdkTests : GameTest {

	// The scene's GSSdk before its first frame, as set in the Inspector.
	static GSSdk Built(string scene) {
		// No frame command is given, so the SDK's first-frame setup has not run yet.
		Run("scene " + scene);
		return Object.FindObjectOfType<GSSdk>();
	}

	[Fact]
	public void GoogleStoreSetupPicksIdsAndUrlsAndStartsTracker() {
		string output = Run("scene MainMenu", "frames 1");
		Assert.Equal("https://play.google.com/store/apps/dev?id=0000000000000000000", GSSdk.Instance.MoreFunURL());
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.game", GSSdk.Instance.RateUsURL());
		Assert.Equal("support@example.com", GSSdk.Instance.SupportEmail());
		Assert.Contains("AdMob banner loaded: gp-admob-banner", output);
		Assert.Contains("GoogleAnalytics tracker: UA-00000000-1 for Motorbike com.example.game 1.0", output);
		Assert.Contains("GoogleAnalytics session started", output);
	}

	[Fact]
	public void AmazonStoreTakesAmazonIdsAndPrefix() {
		// The store is changed before the first frame, so setup reads Amazon instead of the
		// scene's value.
		Built("MainMenu").androidStore = AndroidStore.Amazon;
		string output = Run("frames 1", "click LogScreen Race");
		Assert.Equal("amzn://apps/android?p=com.example.game", GSSdk.Instance.RateUsURL());
		Assert.Equal("amzn://apps/android?p=com.example.game&showAll=1", GSSdk.Instance.MoreFunURL());
		Assert.Contains("AdMob banner loaded: am-admob-banner", output);
		Assert.Contains("GoogleAnalytics screen: amazon: Race", output);

		// Picked once: a later change of store is not taken.
		Run("set GSSdk.androidStore Google");
		// Sequence 3 still uses the network ID that was picked for the Amazon store.
		Assert.Contains("Heyzap interstitial shown: am-heyzap", Run("click ShowSequence 3"));
	}

	[Fact]
	public void LogEventReachesAnalytics() {
		string output = Run("scene MainMenu", "frames 1", "click LogEvent Race Finish Won 3");
		Assert.Contains("GoogleAnalytics event: Race, Finish, Won, 3", output);
	}

	[Fact]
	public void ShowSequenceRotatesAndWrapsAndIgnoresIdsPastTheEnd() {
		Run("scene MainMenu", "frames 1");
		// Sequence 0 alternates between two networks, so the third call comes back to the first
		// one.
		Assert.Contains("AdMob interstitial shown", Run("click ShowSequence 0"));
		Assert.Contains("Unity Ads shown", Run("click ShowSequence 0"));
		Assert.Contains("AdMob interstitial shown", Run("click ShowSequence 0"));
		// An id with no matching sequence shows nothing at all.
		Assert.DoesNotContain("shown", Run("click ShowSequence 4"));
	}

	[Fact]
	public void SkipFirstSkipsOnlyTheFirstShow() {
		Run("scene MainMenu", "frames 1");
		// With skip-first set, the first call on sequence 1 shows nothing and later calls rotate
		// as usual.
		Assert.DoesNotContain("shown", Run("click ShowSequence 1"));
		Assert.Contains("Heyzap interstitial shown", Run("click ShowSequence 1"));
		Assert.Contains("AdMob interstitial shown", Run("click ShowSequence 1"));
	}

	[Fact]
	public void FailedNetworkFailsOverOnceButNotToItself() {
		GSSdk sdk = Built("MainMenu");
		// An empty interstitial ID, set before setup runs, makes that network fail, so the
		// sequence falls over to another network.
		sdk.gpAdmobInterstitialID = string.Empty;
		Run("frames 1");
		string output = Run("click ShowSequence 0");
		Assert.DoesNotContain("AdMob interstitial shown", output);
		Assert.Contains("Heyzap interstitial shown", output);

		sdk.adSequences[0].failOver = AdNetwork.ADMOBINTERSTITIAL;
		// This call takes the rotation's second entry, so the next call returns to the failing
		// network; its fail-over now names that same network, and nothing is shown.
		Run("click ShowSequence 0");
		Assert.DoesNotContain("shown", Run("click ShowSequence 0"));
	}

	[Fact]
	public void BannerIsRequestedWithSizeAndPositionThenShownAndHidden() {
		Assert.Contains("AdMob banner loaded: gp-admob-banner, SmartBanner, Bottom", Run("scene MainMenu", "frames 1"));
		Assert.Contains("AdMob banner shown", Run("click ShowBanner"));
		Assert.Contains("AdMob banner hidden", Run("click HideBanner"));
	}

	[Fact]
	public void SecondSdkDestroysItselfAndInstanceSurvivesLoadLevel() {
		Run("scene Menu", "frames 1");
		GSSdk first = GSSdk.Instance;
		// Loading Game keeps the first instance; the scene's own GSSdk removes itself, leaving one
		// object with that name.
		Run("scene Game", "frames 1");
		Assert.Same(first, GSSdk.Instance);
		Assert.Single(Engine.scene.FindAll(go => go.name == "GSSdk"));
	}
}
