// Stand-in for the ad plug-in (not the plug-in itself): there is no ad network here, so a request is
// logged and counted and no ad is shown.
using UnityEngine;

public class AdmobAd {
	static AdmobAd instance;

	/// <summary>How many interstitials were asked for in this run.</summary>
	public int InterstitialRequests { get; private set; }

	public static AdmobAd Instance() => instance ?? (instance = new AdmobAd());

	public void LoadInterstitialAd() {
		InterstitialRequests++;
		Debug.Log("AdmobAd: interstitial ad requested");
	}
}
