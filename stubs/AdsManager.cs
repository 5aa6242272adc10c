// Stand-in for the ad service, which is not rebuilt: each call logs one line and shows nothing.
using UnityEngine;

public class AdsManager
{
    public static AdsManager Instance { get; } = new AdsManager();

    public void ShowInterstitial()
    {
        Debug.Log("Ads: interstitial (stand-in, nothing shown)");
    }

    public void HideBanner()
    {
        Debug.Log("Ads: banner hidden (stand-in)");
    }

    public void ShowBannerAtTop()
    {
        Debug.Log("Ads: banner at top (stand-in, nothing shown)");
    }
}
