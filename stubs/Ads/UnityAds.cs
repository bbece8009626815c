// Stand-in for Unity Ads (UnityEngine.Advertisements): no network. Supported, as on Android; ready once
// initialized with a non-empty game id; each ad shown is printed.
using System;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		static string gameId;

		public static bool isSupported { get { return true; } }
		public static bool isInitialized { get; private set; }
		public static bool allowPrecache { get; set; }

		public static void Initialize(string appId) {
			gameId = appId;
			isInitialized = true;
		}

		public static bool isReady() { return isInitialized && !string.IsNullOrEmpty(gameId); }
		public static void Show() { Console.WriteLine("Unity Ads shown: " + gameId); }
	}
}
