using GoogleMobileAds.Api;

/// <summary>
/// GSSdk's wrapper over AdMob's banner and interstitial.
/// </summary>
public class AdMob {

	public BannerView bannerView;
	private InterstitialAd interstitial;

	public void RequestBanner(string adUnitId, AdSize adSize, AdPosition adPosition)
	{
		bannerView = new BannerView(adUnitId, adSize, adPosition);
		bannerView.LoadAd(new AdRequest.Builder().Build());
	}

	public void RequestInterstitial(string adUnitId)
	{
		interstitial = new InterstitialAd(adUnitId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	// Shows the interstitial when one is loaded, and says whether it did.
	public bool ShowInterstitial()
	{
		if (interstitial != null && interstitial.IsLoaded()) {
			interstitial.Show();
			return true;
		}
		return false;
	}
}
