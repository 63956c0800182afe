// Stand-in for the ad plug-in's interstitial service: shows no ad, only records start, load and show.
using UnityEngine;

public class AndroidGoogleAdsExample
{
	public static AndroidGoogleAdsExample Instance = new AndroidGoogleAdsExample();
	public int Started, Loaded, Shown;
	public void StartInterstitialAd() { Started++; }
	public void LoadInterstitialAd() { Loaded++; }
	public void ShowInterstitialAd() { Shown++; Debug.Log("Ad stand-in: interstitial shown"); }
}
