// The engine's part: makes the objects a scene would hold, sets what the inspector would, and
// makes the calls that the engine and the scene's buttons make.
using System.Linq;
using System.Reflection;
using System.Threading;
using FENLANO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds by hand what a scene would hold, then makes the engine's and the buttons' calls in order,
/// sending Start explicitly because the stub engine never calls it on its own.
/// </summary>
public static class Program
{
    public static void Main()
    {
        In_App_Purchase_Manager iapM = new GameObject().AddComponent<In_App_Purchase_Manager>();
        // The label reads this entry when it is switched on, so the price must be in the catalog
        // before SetActive.
        iapM.catalog["remove_ads"] = "$1.99";
        GameObject label = MakeBuyLabel(iapM, "remove_ads");
        // Switching on runs OnEnable, which is where the label gets its text; the tests check that
        // it becomes "Buy: " plus the catalog price.
        label.SetActive(true);
        Debug.Log(label.GetComponent<Text>().text);

        RateSystem rate = MakeRatePanel(MakeObjects(5), new GameObject(), "https://example.com/rate/");
        // Start switches off the stars and the submit button, so a Submite before any SetStarTo
        // opens nothing.
        rate.gameObject.SendMessage("Start");
        // The two submits differ only in the rating; in the tests, rating 2 opens the URL with
        // more appended, while rating 3 opens it as given.
        rate.SetStarTo(1);
        rate.Submite();
        rate.SetStarTo(4);
        rate.Submite();

        adMobManager ads = new GameObject().AddComponent<adMobManager>();
        ads.usingInterstitial = ads.usingBanner = ads.bannerFromStart = true;
        ads.gameObject.SendMessage("Start");
        // The stub ads finish loading 50 ms after LoadAd, on another task; without this wait,
        // ShowInterAd can find the interstitial not loaded and show nothing.
        Thread.Sleep(500);
        ads.ShowInterAd();
        // The banner that Start showed is destroyed and replaced here.
        ads.StartShowingBanner();
        ads.HideBanner();
        ads.OnApplicationQuit();
    }

    /// <summary>
    /// Gives count new objects, all switched off; a count of 0 gives an empty array.
    /// </summary>
    public static GameObject[] MakeObjects(int count) => Enumerable.Range(0, count).Select(i => new GameObject()).ToArray();

    public static GameObject MakeBuyLabel(In_App_Purchase_Manager iapM, string productID)
    {
        GameObject label = new GameObject();
        label.AddComponent<Text>();
        GetLocalPrice price = label.AddComponent<GetLocalPrice>();
        price.iapM = iapM;
        price.productID = productID;
        return label;
    }

    // The scene holds the stars and the button switched on; the serializer sets private fields.
    public static RateSystem MakeRatePanel(GameObject[] stars, GameObject submit, string url)
    {
        RateSystem rate = new GameObject().AddComponent<RateSystem>();
        // Append puts submit after the stars without changing the array that goes into Stars.
        foreach (GameObject item in stars.Append(submit))
        {
            item.SetActive(true);
        }
        // The names must match RateSystem's private fields exactly; a wrong name makes GetField
        // return null, and SetValue then throws a NullReferenceException.
        BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
        typeof(RateSystem).GetField("Stars", flags).SetValue(rate, stars);
        typeof(RateSystem).GetField("SubmiteButton", flags).SetValue(rate, submit);
        typeof(RateSystem).GetField("URL", flags).SetValue(rate, url);
        return rate;
    }
}
