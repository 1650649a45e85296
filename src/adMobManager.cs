/*
 * Requests and shows Google Mobile Ads banners and interstitials, as the usingInterstitial,
 * usingBanner and bannerFromStart flags direct. Start requests an interstitial and then calls
 * ShowInterAd, which shows the ad only if it reports it has finished loading. A banner is created
 * at the bottom of the screen only when both banner flags are set; its load handlers only write to
 * the log. Other code can replace or remove the banner later through StartShowingBanner and
 * HideBanner. Both ad objects are destroyed when the application quits.
 */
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

        ShowInterAd();

        if (usingBanner)
        {
            if (bannerFromStart)
            {
                RequestBanner();
            }
        }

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
        string unitId = "YOUR_ADMOB_BANNER_UNIT_ID";

        bView = new BannerView(unitId, AdSize.SmartBanner, AdPosition.Bottom);

        AdRequest adRequest = new AdRequest.Builder().Build();

        bView.OnAdLoaded += OnBannerViewedSuccessfuly;
        bView.OnAdFailedToLoad += OnBannerViewedUnsuccessfuly;

        bView.LoadAd(adRequest);


    }

    public void ShowInterAd()
    {
        // A null interstitial means usingInterstitial was off, so the call does nothing then, and
        // also while the ad is still loading.
        if (myInterstitial != null && myInterstitial.IsLoaded())
        {
            myInterstitial.Show();
        }
    }

    public void StartShowingBanner()
    {
        // Destroys the current banner before requesting a new one, so repeated calls do not stack
        // banners on screen.
        HideBanner();
        RequestBanner();
    }

    public void HideBanner()
    {
        if (bView != null)
        {
            bView.Destroy();
        }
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
