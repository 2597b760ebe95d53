// A plain stand-in for the game's ad scripts: it reaches no ad service and only logs each call.
using UnityEngine;

public class AdmobAds_Custom : MonoBehaviour
{
    public static AdmobAds_Custom instance = new();

    public void RequestInterstitial(bool value) => Debug.Log("RequestInterstitial");

    public void ShowInterstitial() => Debug.Log("ShowInterstitial");
}

public class Ads : MonoBehaviour
{
    public static Ads Instance = new();

    public void ResetMainBanners() => Debug.Log("ResetMainBanners");
}
