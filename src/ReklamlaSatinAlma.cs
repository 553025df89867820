using UnityEngine;
using UnityEngine.UI;
using System;
using Facebook.Unity;
using GoogleMobileAds.Api;

public class ReklamlaSatinAlma : MonoBehaviour {

    private BannerView bannerView;
    private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardedVideo;

    public araba_secimi asec;

    void Start()
	{
        string appId = "YOUR_ADMOB_APP_ID";

        // Initialize the Google Mobile Ads SDK.
        MobileAds.Initialize(appId);

        // Get singleton reward based video ad reference.
        rewardedVideo = RewardBasedVideoAd.Instance;

        // Called when the user should be rewarded for watching a video.
        rewardedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        // Called when the ad is closed.
        rewardedVideo.OnAdClosed += HandleRewardBasedVideoClosed;

        RequestRewardVideo();
	}

    /// <summary>
    /// Does nothing if no ad has loaded yet, and the caller gets no feedback.
    /// </summary>
    public void ShowRewardVideo()
    {
        if (rewardedVideo.IsLoaded())
        {
            rewardedVideo.Show();
        }
    }

    public void RequestRewardVideo()
    {

        string rewardVideoID = "YOUR_REWARDED_AD_UNIT_ID";

        rewardedVideo.LoadAd(CreateNewRequest(), rewardVideoID);
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        double amount = args.Amount;

        // The video is shared with the continue screen; only one shown in the shop counts for
        // the car. The amount is not used.
        if (asec.mg.MAGAZA.activeSelf) { asec.videoylaSatinAlindi = true; }
    }

    /// <summary>
    /// Requests the next video on close, so a fresh ad is ready for the next ShowRewardVideo.
    /// </summary>
    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        RequestRewardVideo();
    }

    private AdRequest CreateNewRequest()
    {
        return new AdRequest.Builder().Build();
    }

}
