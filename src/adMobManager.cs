using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class adMobManager : MonoBehaviour
{
    private InterstitialAd myInterstitial;
    public bool usingInterstitial;
    public bool usingBanner;
    public bool usingRewardedVideo;

    private BannerView bView;

    public bool bannerFromStart = true;

    private bool hasShownOnce;
    void Awake(){

    }
    
    void Start()
    {
        if (usingInterstitial)
        {
            RequestInterstitial();
        }

        // Right after the request the interstitial has normally not finished loading, so IsLoaded
        // is false and nothing shows here; a later ShowInterAd call is needed.
        ShowInterAd();

        if (usingBanner)
        {
            if (bannerFromStart)
            {
                RequestBanner();
            }
        }

        // Null unless usingBanner and bannerFromStart were both set, so the banner stays hidden
        // otherwise.
        if (bView != null)
        {
            bView.Show();
        }
    }

    private void RequestInterstitial()
    {

        string unitId = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";

        myInterstitial = new InterstitialAd(unitId);
        AdRequest adRequest = new AdRequest.Builder().Build();

        // Load the interstitial with the request.

        myInterstitial.LoadAd(adRequest);
    }

    private void RequestBanner()
    {
        string ultimateBannerID = "YOUR_ADMOB_BANNER_UNIT_ID";

        bView = new BannerView(ultimateBannerID, AdSize.SmartBanner, AdPosition.Bottom);

        AdRequest adRequest = new AdRequest.Builder().Build();

        // The handlers are attached after LoadAd, so a load that completes before they are added
        // is not logged.
        bView.LoadAd(adRequest);

        bView.OnAdLoaded += OnBannerViewedSuccessfuly;
        bView.OnAdFailedToLoad += OnBannerViewedUnsuccessfuly;


    }

    public void ShowInterAd()
    {
        // Covers both an interstitial that was never requested and one still loading.
        if (myInterstitial != null && myInterstitial.IsLoaded())
        {
            myInterstitial.Show();
        }
    }

    public void StartShowingBanner()
    {
        // Each call builds a new BannerView and drops the reference to the previous one without
        // destroying it.
        RequestBanner();
    }

    public void HideBanner()
    {
        // Throws if no banner was ever requested, since bView is still null.
        bView.Destroy();
    }

    // the next two functions are called when google ads are loaded

    public void OnBannerViewedSuccessfuly(object sender, EventArgs args)
    {
        Debug.Log("Admob banner showed successfuly");
    }

    public void OnBannerViewedUnsuccessfuly(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("Admob banner failed to load due to: " + args.Message);
    }

    /// <summary>
    /// Both ad objects hold native resources, so they are destroyed when the game closes.
    /// </summary>
    public void OnApplicationQuit()
    {
        Debug.Log("Quitting the application, so destroying admob instances");
        if (bView != null)
        {
            bView.Destroy();
        }

        if (myInterstitial != null)
        {
            myInterstitial.Destroy();
        }
        
    }

    
    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
        Debug.Log("The video ad successfuly loaded");
    }

    public void HandleOnAdLeavingApplication(object sender, EventArgs args)
    {
    }

}
