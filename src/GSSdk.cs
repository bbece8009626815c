using GoogleMobileAds;
using GoogleMobileAds.Api;
using Heyzap;
using UnityEngine.Advertisements;

using UnityEngine;

// Android Stores are what AdMob versions are used. 
// Name of Android Store to be used must be included here,
// Adjust accordingly for each project;
public enum AndroidStore
{
	Google
	,Amazon	
};
// Admob Banner Sizes to be used with AdMob
public enum BannerSize {
	Banner
	,IABBanner
	,Leaderboard
	,MediumRectangle
	,SmartBanner
};
// Name of Ad Networks Imported, Adjust accordingly to match those imported.
// Admob Interstitial is used by Heyzap and Unity Ads, this name is meant for those instances.
// If more ad networks are imported, add a name for them here and adjust following code accordingly.
public enum AdNetwork {
	EMPTY
	,ADMOBINTERSTITIAL
	,HEYZAP
	,UNITYADS
};
public enum Analytics {
	Google
};

/// <summary>
/// Persistent singleton. It picks store-specific IDs once, forwards analytics and shows the banner
/// and interstitials in configured sequences.
/// </summary>
public class GSSdk : MonoBehaviour {

	// Add Sequences for each level currently played in the game
	// Adjust accordingly to match application implementation
	public AdSequence[] adSequences;
	public bool admobBanner;

#region Project Configurations - Values normally set one time for each product at startup
	// This information is important, refer to project documentation and adjust when needed.
	[Tooltip("The application name. This value should be modified in the Unity Player Settings.")]
	public string productName; // Refer to "Project Naming Guidelines" document
	[Tooltip("The application identifier. Example value: com.company.app.")]
	public string bundleIdentifier; // Refer to "Project Naming Guidelines" document
	[Tooltip("The application version. Example value: 1.2")]
	public string bundleVersion; // Refer to "Project Naming Guidelines" document
	// Each project will have a custom support email address. Add email address here.
	[Tooltip("Support Email Address")]
	public string supportEmail;
#endregion
#region GooglePlay
	// Each app will have different values in this section.
	// Each app will need :
	// 		Google Play More Fun URL
	[Header("Google Play")]
	public string gpMoreFunURL; // Google Play: More Fun URL
	// Each AdNetwork will have an apps id's for each network. Its important that id is added to the correct platform.
	[Tooltip("Google Play: Admob Banner ID")]
	public string gpAdmobBannerID; // Google Play: Admob Banner ID
	[Tooltip("Google Play: Admob Interstitial ID")]
	public string gpAdmobInterstitialID; // Google Play: Admob Interstitial ID
	[Tooltip("Google Play: Heyzap ID")]
	public string gpHeyzapID; // Google Play: Heyzap ID
	[Tooltip("Google Play: Unity Ads ID")]
	public string gpUnityAdsID; // Google Play: Unity Ads ID
#endregion
#region Amazon
	// Each app will have different values in this section.
	// Each app will need :
	// 		Amazon Ad Networks IDs	
	[Header("Amazon Store")]
	public string amAdmobBannerID; // Amazon Store: Admob Banner ID
	[Tooltip("Amazon Store: Admob Interstitial ID")]
	public string amAdmobInterstitialID;  // Amazon Store: Admob Interstitial ID
	[Tooltip("Amazon Store: Heyzap ID")]
	public string amHeyzapID;  // Amazon Store: Heyzap ID
	[Tooltip("Amazon Store: Unity Ads ID")]
	public string amUnityAdsID; // Amazon Store: Unity Ads ID
#endregion
#region Apple IOS Store
	// Each app will have different values in this section.
	// Each app will need :
	//		More Fun URL
	//		IOS Network IDs
	//		Analytics IDs
	[Header("Apple Store")]
	public string aSMoreFunURL; // Apple Store: More Fun URL
	[Tooltip("Apple Store: Rate Us URL")]
	public string aSRateUsURL; // Apple Store: Rate Us URL
	[Tooltip("Apple IOS: Admob Banner ID")]
	public string aSAdmobBannerID; // Apple IOS: Admob Banner ID
	[Tooltip("Apple IOS: Admob Interstitial ID")]
	public string aSAdmobInterstitialID; // Apple IOS: Admob Interstitial ID
	[Tooltip("Apple IOS: Heyzap ID")]
	public string aSHeyzapID; // Apple IOS: Heyzap ID
	[Tooltip("Apple IOS: Unity Ads ID")]
	public string aSUnityAdsID; // Apple IOS: Unity Ads ID
	[Header("Google Analytics")]
	public string gPAnalyticsTrackingCode; // Google Play: Analyitcs tracking code.
	[Tooltip("Apple Store: Analyitcs tracking code.")]
	public string aSAnalyticsTrackingCode; // Apple Store: Analyitcs tracking code.
#endregion
	private string moreFunURL;
	private string rateUsURL;
	private string admobBannerID;
	private string admobInterstitialID;
	private string heyzapID;
	private string unityAdsID;

	public BannerSize admobBannerSize = BannerSize.SmartBanner;

	[Tooltip("Android Store")]
	public AndroidStore androidStore = AndroidStore.Google;
	[Tooltip("Google Play: Rate Us URL")]
	private string gpRateUsURL = "https://play.google.com/store/apps/details?id="; // Google Play: Rate Us URL, this is built with Bundle Identifier
	[Tooltip("Google Play: Unity Ads ID")]
	private string amRateUsURL = "amzn://apps/android?p="; // Amazon Store: Rate Us URL, this is built with Bundle Identifier
	[Header("Analytics Type")]
	public Analytics analytics = Analytics.Google;

	private bool initialized = false;
	private bool initAdmobBanner = false;
	private bool initAdmobInterstitial = false;
	private bool initHeyzap = false;
	private bool isHideAds = false;
	private string store = string.Empty;

	private static GSSdk _instance;
	private AdMob adMob = new AdMob();
	public GoogleAnalyticsV4 googleAnalytics;

	/// <summary>
	/// Maps numeric codes to networks. Any other code gives EMPTY, which showAdNetwork counts as
	/// shown.
	/// </summary>
	private AdNetwork getAdNetwork(int adNetwork)
	{
		switch(adNetwork)
		{
		case 0:
			return AdNetwork.ADMOBINTERSTITIAL;
		case 7:
			return AdNetwork.HEYZAP;
		case 10:
			return AdNetwork.UNITYADS;
		default:
			return AdNetwork.EMPTY;
		}
	}
	
	public void Start()
	{
		_instance = this;
		initialize();
		DontDestroyOnLoad(gameObject);
	}

	void Awake()
	{
		// The first instance keeps itself and survives scene loads. Later copies destroy their own
		// GameObject.
		if (_instance == null)
		{
			_instance = this;
			initialize();
			DontDestroyOnLoad(this);
		}
		else
		{
			if (this != _instance) {
				Destroy(gameObject);
			}
		}
	}

	/// <summary>
	/// Every access calls initialize. After the first call, that call only resets the analytics
	/// otherTrackingCode and isHideAds.
	/// </summary>
	public static GSSdk Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<GSSdk>();
				
				if(_instance && _instance.gameObject)
					DontDestroyOnLoad(_instance.gameObject);
			}
			
			if (_instance != null)
			{
				_instance.initialize();	
			}

			
			return _instance;
		}
	}

	/// <summary>
	/// Titles are prefixed with the store, e.g. "google: Level Name: Menu". The prefix is empty
	/// until initialize has run.
	/// </summary>
	public void LogScreen(string title)
	{
		switch (analytics) {
		case Analytics.Google:
			if (googleAnalytics) {
				googleAnalytics.LogScreen(store+": "+title);
			}
			break;
		default:
			break;
		}
	}
	
	public void LogEvent(string category, string label, string action, long value)
	{
		switch (analytics) {
		case Analytics.Google:
			if (googleAnalytics) {
				googleAnalytics.LogEvent(category, label, action, value);
			}
			break;
		default:
			break;
		}
	}

	// Get apps more fun URL
	public string MoreFunURL() {
		return moreFunURL;
	}

	// Get app's support email address
	public string SupportEmail() {
		return supportEmail;
	}

	// Get apps rate us URL
	public string RateUsURL() {
		return rateUsURL;
	}

	/// <summary>
	/// googleAnalytics must be assigned, because it is used before the initialized check on every
	/// call.
	/// </summary>
	private void initialize() {

		googleAnalytics.otherTrackingCode = gPAnalyticsTrackingCode;
		isHideAds = false;

		Debug.Log("initialize called...");
		if (!initialized) {
	// Set Analytics Identifier for instance created
			googleAnalytics.androidTrackingCode = gPAnalyticsTrackingCode;
			googleAnalytics.IOSTrackingCode = aSAnalyticsTrackingCode;
	// Initialize Google Analytics
			googleAnalytics.productName = productName;
			googleAnalytics.bundleVersion = bundleVersion;
			googleAnalytics.bundleIdentifier = bundleIdentifier;
			// Initialize Ad Networks - Set ID's for current platform.
			if (androidStore ==  AndroidStore.Amazon) {
				store = "amazon";
				rateUsURL = amRateUsURL+bundleIdentifier;
				moreFunURL = rateUsURL+"&showAll=1";
				admobBannerID = amAdmobBannerID;
				admobInterstitialID = amAdmobInterstitialID;
				heyzapID = amHeyzapID;
				unityAdsID = amUnityAdsID;
			} else {
				store = "google";
				moreFunURL = gpMoreFunURL;
				rateUsURL = gpRateUsURL+bundleIdentifier;
				admobBannerID = gpAdmobBannerID;
				admobInterstitialID = gpAdmobInterstitialID;
				heyzapID = gpHeyzapID;
				unityAdsID = gpUnityAdsID;
			}
			// The banner is requested here only when admobBanner is set. Otherwise it waits for an
			// outside call to initializeAdmobBanner.
			if (!isHideAds && admobBanner) {
				initializeAdmobBanner();					
			}
			
			switch (analytics) {
			case Analytics.Google:
				googleAnalytics.InitializeTracker();
				googleAnalytics.StartSession();
				break;
			default:
				break;
			}
			
			initialized = true;		
		}
	}
	
	private void initAdNetwork(AdNetwork adNetwork)
	{
		switch(adNetwork)
		{
		case AdNetwork.ADMOBINTERSTITIAL:
			initializeAdmobInterstitial();		
			break;
		case AdNetwork.HEYZAP:
			initializeHeyzap();							
			break;
		case AdNetwork.UNITYADS:
			initializeUnityAds();							
			break;
		}
	}

	public void ShowSequence(int sequenceId)
	{
		// Ids above the last index are ignored.
		if (adSequences.Length-1 >= sequenceId) {
			AdSequence adSequence = adSequences[sequenceId];
			// The current entry is read before Count advances and wraps. With a length of 3 and
			// Count 2, entry 2 is shown and Count becomes 0.
			AdNetwork currNetwork = adSequence.adSequence[adSequence.Count];
			// When skipFirst is set and IsFirst is true, nothing is shown and Count stays put.
			if (!adSequence.skipFirst || !adSequence.IsFirst) {
				adSequence.Count = (adSequence.Count+1)%(adSequence.adSequence.Length);
				Debug.Log(adSequence.Count);
				Debug.Log(currNetwork);
				// A failed network gets exactly one failover attempt. The failover's own result is
				// not checked.
				if (!(showAdNetwork(currNetwork))) {
					ShowFailover(currNetwork, adSequence.failOver);
				}
			}
		}
	}

	/// <summary>
	/// EMPTY and unlisted networks return true, so they never trigger a failover.
	/// </summary>
	public bool showAdNetwork(AdNetwork currNetwork)
	{
		bool adStatus = true; // Default to true, active only when required
		switch(currNetwork)
		{
		case AdNetwork.ADMOBINTERSTITIAL:
			adStatus = ShowAdmobInterstitial();		
			break;
		case AdNetwork.HEYZAP:
			adStatus = ShowHeyzapIntersitial();
			break;
		case AdNetwork.UNITYADS:
			adStatus = ShowUnityAds();
			break;
		}
		return adStatus;
	}

#region Admob

	// This can be called from outside GSSdk.cs if banner needs to be shown sooner.
	public void initializeAdmobBanner()
	{
		// The banner is requested once per instance. Size and admobBannerPosition are read only at
		// that moment.
		if (!initAdmobBanner) {
			switch (admobBannerSize) {
				case BannerSize.Banner:
					adMob.RequestBanner(admobBannerID, AdSize.Banner, admobBannerPosition);		
					break;
				case BannerSize.IABBanner:
					adMob.RequestBanner(admobBannerID, AdSize.IABBanner, admobBannerPosition);		
					break;
				case BannerSize.Leaderboard:
					adMob.RequestBanner(admobBannerID, AdSize.Leaderboard, admobBannerPosition);		
					break;
				case BannerSize.MediumRectangle:
					adMob.RequestBanner(admobBannerID, AdSize.MediumRectangle, admobBannerPosition);		
					break;
				case BannerSize.SmartBanner:
					adMob.RequestBanner(admobBannerID, AdSize.SmartBanner, admobBannerPosition);		
					break;
			}
			initAdmobBanner = true;
		}
	}

	public AdPosition admobBannerPosition;

	private void initializeAdmobInterstitial()
	{
		// The interstitial is requested only once per instance.
		if (!(initAdmobInterstitial)) {
			adMob.RequestInterstitial(admobInterstitialID);
			initAdmobInterstitial = true;
		}
	}

	private bool ShowAdmobInterstitial()
	{
		// The first show also makes the request. adMob's result decides whether the failover
		// network is tried.
		initializeAdmobInterstitial();
		return adMob.ShowInterstitial();
	}


#endregion

#region Heyzap

	private void initializeHeyzap() {
		if (!initHeyzap) {
			// Heyzap is started only once per instance.
			HeyzapAds.start(heyzapID, HeyzapAds.FLAG_NO_OPTIONS);
			initHeyzap = true;
		}		
	}

	private bool ShowHeyzapIntersitial()
	{
		initializeHeyzap();
		// Returns false when no interstitial is loaded, so the caller can fall back.
		if (HZInterstitialAd.isAvailable()) {
			HZInterstitialAd.show();
		}
		else {
			return false;
		}
		return true;
	}

#endregion

#region UnityAds
	
	private void initializeUnityAds() {
		// Unity Ads initializes only on supported platforms and only while it is not yet
		// initialized. Precaching is enabled before Initialize.
		if (Advertisement.isSupported && !Advertisement.isInitialized) {
			Advertisement.allowPrecache = true; 
			Advertisement.Initialize(unityAdsID);
		}
	}
	private bool ShowUnityAds()
	{
		bool adStatus = true;
		initializeUnityAds();
		// Returns false on unsupported platforms or when no ad is ready.
		if (Advertisement.isSupported && Advertisement.isReady()) {
			Advertisement.Show();
		} else {
			adStatus = false;
		}
		return adStatus;
	}
#endregion
	public void HideBanner() {
		if (adMob != null) {
			if (adMob.bannerView != null) {
				adMob.bannerView.Hide ();
			}
		}
	}
	/// <summary>
	/// Does nothing until a banner view exists. The menu calls this every frame, and the initialize
	/// call returns at once after the first request.
	/// </summary>
	public void ShowBanner() {
		if (adMob != null) {
			if (adMob.bannerView != null) {
				initializeAdmobBanner();
				adMob.bannerView.Show ();
			}
		}
	}


	private void ShowFailover(AdNetwork current, AdNetwork failOver)
	{
		// The failover is skipped when it names the network that just failed.
		if (current != failOver) {
			showAdNetwork(failOver);
		}
	}
}
