// Stand-in for the ad network: an interstitial shown for a named place is only logged.
using UnityEngine;

public static class AdNetwork
{
	public static void showInterstitial(string place) { Debug.Log("ad interstitial " + place); }
}
