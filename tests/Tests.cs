/*
 * Drives the scenes that Program builds through the stub engine and checks them by what they
 * print. Each test points Console at its own StringWriter, and the assertions read the lines
 * printed by the stub ads, the URL opener and the logs. Parallel runs are disabled because
 * Console.Out is shared by the whole process, so one test's writer could otherwise catch another
 * test's lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using FENLANO;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
    /// <summary>
    /// Prefixes of the lines the stub Ad prints: its type name and unit ID, then "shown" or
    /// "destroyed".
    /// </summary>
    private const string Banner = "BannerView YOUR_ADMOB_BANNER_UNIT_ID ";
    private const string Interstitial = "InterstitialAd YOUR_ADMOB_INTERSTITIAL_UNIT_ID ";
    private readonly StringWriter output = new StringWriter();

    public Tests() => Console.SetOut(output);

    [Fact]
    public void BuyLabelShowsTheCatalogPriceWhenSwitchedOn()
    {
        In_App_Purchase_Manager iapM = new GameObject().AddComponent<In_App_Purchase_Manager>();
        iapM.catalog["coins"] = "1,99 €";
        GameObject label = Program.MakeBuyLabel(iapM, "coins");
        label.SetActive(true);
        Assert.Equal("Buy: 1,99 €", label.GetComponent<Text>().text);
    }

    [Fact]
    public void RatePanelOpensTheUrlByRating()
    {
        GameObject[] stars = Program.MakeObjects(5);
        GameObject submit = new GameObject();
        RateSystem rate = Program.MakeRatePanel(stars, submit, "https://store.test/rate/");
        rate.gameObject.SendMessage("Start");
        // Start leaves the whole panel switched off, and a submit with no star chosen opens
        // nothing.
        Assert.DoesNotContain(stars.Append(submit), item => item.activeSelf);
        rate.Submite();
        Assert.Equal("", output.ToString());
        rate.SetStarTo(2);
        // SetStarTo(2) lights stars 0 to 2, so the index is zero-based and inclusive, and it also
        // shows the submit button.
        Assert.Equal(new[] { true, true, true, false, false, true }, stars.Append(submit).Select(item => item.activeSelf));
        rate.Submite();
        rate.SetStarTo(3);
        rate.Submite();
        // Rating 2 opens the URL with something appended, and rating 3 opens it as given; the
        // order of the lines shows which submit made which.
        Assert.Matches("^Open URL: https://store.test/rate/.+\nOpen URL: https://store.test/rate/\n$", output.ToString());
    }

    [Fact]
    public void AdManagerShowsReplacesAndDestroysAds()
    {
        adMobManager ads = new GameObject().AddComponent<adMobManager>();
        ads.usingInterstitial = ads.usingBanner = ads.bannerFromStart = true;
        ads.gameObject.SendMessage("Start");
        Assert.Equal(Banner + "shown\n", output.ToString());
        // Retries because the interstitial becomes loaded only 50 ms after LoadAd; exactly one
        // shown line proves that calls made while it was loading showed nothing.
        Assert.True(SpinWait.SpinUntil(() =>
        {
            ads.ShowInterAd();
            return Count(Interstitial + "shown") == 1;
        }, 5000));
        ads.StartShowingBanner();
        ads.HideBanner();
        // One destroy comes from StartShowingBanner replacing the Start banner, and one comes from
        // HideBanner.
        Assert.Equal(2, Count(Banner + "destroyed"));
        // The load event logs success once for each banner loaded: the one from Start and its
        // replacement.
        Assert.True(SpinWait.SpinUntil(() => Count("Admob banner showed successfuly") == 2, 5000));
        ads.OnApplicationQuit();
        Assert.Equal((3, 1), (Count(Banner + "destroyed"), Count(Interstitial + "destroyed")));
    }

    [Fact]
    public void AdManagerHidesNoBannerAndLogsLoadFailures()
    {
        adMobManager ads = new GameObject().AddComponent<adMobManager>();
        // HideBanner with no banner created must not throw.
        ads.HideBanner();
        ads.OnBannerViewedUnsuccessfuly(null, new AdFailedToLoadEventArgs { Message = "No fill" });
        Assert.Equal("Admob banner failed to load due to: No fill\n", output.ToString());
    }

    /// <summary>
    /// Counts the whole lines equal to line; the empty piece after the final newline matches only
    /// an empty line.
    /// </summary>
    private int Count(string line) => output.ToString().Split('\n').Count(item => item == line);
}
