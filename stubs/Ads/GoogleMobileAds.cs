// Stand-in for the Google Mobile Ads (AdMob) Unity plugin: no network. An ad unit with a non-empty id
// loads; each interstitial shown and each banner change is printed.
using System;

namespace GoogleMobileAds.Api {

	public enum AdPosition { Top, Bottom }

	public class AdSize {
		readonly string name;
		AdSize(string name) { this.name = name; }

		public static readonly AdSize Banner = new AdSize("Banner"), IABBanner = new AdSize("IABBanner"),
			Leaderboard = new AdSize("Leaderboard"), MediumRectangle = new AdSize("MediumRectangle"), SmartBanner = new AdSize("SmartBanner");
		public override string ToString() { return name; }
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView {
		readonly string adUnitId;
		readonly AdSize size;
		readonly AdPosition position;
		bool loaded, shown;

		public BannerView(string adUnitId, AdSize size, AdPosition position) {
			this.adUnitId = adUnitId;
			this.size = size;
			this.position = position;
		}

		public void LoadAd(AdRequest request) {
			// Loads at once, based only on the id being non-empty; the real plugin loads
			// asynchronously over the network.
			loaded = !string.IsNullOrEmpty(adUnitId);
			Console.WriteLine("AdMob banner " + (loaded ? "loaded: " : "not loaded: ") + adUnitId + ", " + size + ", " + position);
		}

		public void Show() {
			if (loaded && !shown) Console.WriteLine("AdMob banner shown");
			shown = loaded;
		}

		public void Hide() {
			if (shown) Console.WriteLine("AdMob banner hidden");
			shown = false;
		}
	}

	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { loaded = !string.IsNullOrEmpty(adUnitId); }
		public bool IsLoaded() { return loaded; }
		public void Show() { Console.WriteLine("AdMob interstitial shown: " + adUnitId); }
	}
}
