// Stand-in for the Heyzap ads SDK: no network. Started with a non-empty publisher id it always has an
// interstitial; each one shown is printed.
using System;

namespace Heyzap {

	public static class HeyzapAds {
		public const int FLAG_NO_OPTIONS = 0;
		internal static string publisherId;

		public static void start(string publisherId, int options) { HeyzapAds.publisherId = publisherId; }
	}

	public static class HZInterstitialAd {
		public static bool isAvailable() { return !string.IsNullOrEmpty(HeyzapAds.publisherId); }
		public static void show() { Console.WriteLine("Heyzap interstitial shown: " + HeyzapAds.publisherId); }
	}
}
