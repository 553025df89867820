using UnityEngine;
using GoogleMobileAds.Api;
public class AdsBanner : MonoBehaviour {

	private BannerView bannerView;
    // Use this for initialization
    void Start()
    {
        // Placeholder app id; a real AdMob id is needed for ads to serve.
        string appId = "YOUR_ADMOB_APP_ID";
        MobileAds.Initialize(appId);
        RequestBanner();
    }
	public void RequestBanner()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        // Create a 320x50 banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
		
    }
}
