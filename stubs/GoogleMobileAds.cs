// Stand-in for the AdMob plugin: there is no ad network here. An ad finishes loading a moment after
// LoadAd returns, and Show and Destroy print what would be on screen.
using System;
using System.Threading.Tasks;

namespace GoogleMobileAds.Api;

public class AdRequest
{
    public class Builder
    {
        public AdRequest Build() => new AdRequest();
    }
}

public class AdSize
{
    public static readonly AdSize SmartBanner = new AdSize();
}

public enum AdPosition
{
    Bottom
}

public class AdFailedToLoadEventArgs : EventArgs
{
    public string Message;
}

public abstract class Ad(string unitId)
{
    private volatile bool loaded;

    public event EventHandler<EventArgs> OnAdLoaded;

    public void LoadAd(AdRequest request) => Task.Delay(50).ContinueWith(delay =>
    {
        loaded = true;
        OnAdLoaded?.Invoke(this, EventArgs.Empty);
    });

    public bool IsLoaded() => loaded;

    public void Show() => Console.WriteLine(GetType().Name + " " + unitId + " shown");

    public void Destroy() => Console.WriteLine(GetType().Name + " " + unitId + " destroyed");
}

public class InterstitialAd(string unitId) : Ad(unitId)
{
}

public class BannerView(string unitId, AdSize size, AdPosition position) : Ad(unitId)
{
    // Every load succeeds here, so this is never raised.
    public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad { add { } remove { } }
}
