// Stand-in for the Google Analytics V4 Unity plugin: no network. The tracker's setup, its session and
// each screen and event it is sent are printed.
using System;
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour {
	public string androidTrackingCode, IOSTrackingCode, otherTrackingCode;
	public string productName, bundleIdentifier, bundleVersion;

	public void InitializeTracker() {
		Console.WriteLine("GoogleAnalytics tracker: " + androidTrackingCode + " for " + productName + " " + bundleIdentifier + " " + bundleVersion);
	}

	public void StartSession() { Console.WriteLine("GoogleAnalytics session started"); }
	public void LogScreen(string title) { Console.WriteLine("GoogleAnalytics screen: " + title); }

	public void LogEvent(string category, string label, string action, long value) {
		Console.WriteLine("GoogleAnalytics event: " + category + ", " + label + ", " + action + ", " + value);
	}
}
