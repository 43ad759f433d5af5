using UnityEngine.Advertisements;
using StartApp;
using Heyzap;

/// <summary>
/// Shows an interstitial ad of the network that each method names, through the one Instance.
/// </summary>
public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    public void ShowStartApp()
    {
        StartAppWrapper.showAd();
    }

    public void ShowUnityAdd()
    {
        Advertisement.Show();
    }

    public void ShowHeyzappadd()
    {
        HZInterstitialAd.Show();
    }
}
