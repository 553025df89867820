/*
 * Loads a rewarded video once mobile ads are initialized, shows it on request, and loads a new one
 * each time a video closes. A reward only counts while menu_gecisler.VIDEOEKRAN is active, where
 * it sets videoIzlendi for menu_gecisler.Update to act on.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class ReklamlaDevamEtme : MonoBehaviour {
private BannerView bannerView;//Banner
private InterstitialAd interstitial; private RewardBasedVideoAd rewardedVideo; //Video
public menu_gecisler mg;
	// Use this for initialization
	void Start () {
		string appId = "YOUR_ADMOB_APP_ID";
		MobileAds.Initialize(appId);
		rewardedVideo = RewardBasedVideoAd.Instance;
		rewardedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
		rewardedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
		RequestRewardVideo();
	}
	public void ShowRewardVideo()
	{
		// When no video has finished loading, the tap does nothing.
		if (rewardedVideo.IsLoaded()) {
			rewardedVideo.Show();
		}
	}
	public void RequestRewardVideo()
	{
		string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";
		this.rewardedVideo.LoadAd(this.CreateNewRequest(), adUnitId);
	}
	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		double amount = args.Amount;
		// The video is shared with the shop; only one shown from the continue screen revives.
		if (mg.VIDEOEKRAN.activeSelf) { mg.videoIzlendi = true; }
	}
	public void HandleRewardBasedVideoClosed(object sender, System.EventArgs args)
	{
		// The next video is requested as soon as one closes, so a later show call has one ready.
		RequestRewardVideo();
	}
			 private AdRequest CreateNewRequest()
			{
				return new AdRequest.Builder().Build(); 
			}
}
