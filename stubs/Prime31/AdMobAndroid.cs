// Stand-in for Prime31's AdMob plugin: each call logs.
using UnityEngine;

public enum AdMobAndroidAd { BANNER, SMART_BANNER }
public enum AdMobAdPlacement { TOP_CENTER, BOTTOM_CENTER }

public static class AdMobAndroid
{
	/// <summary>
	/// This only logs; the plugin would create and show a banner.
	/// </summary>
	public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement) { Debug.Log("AdMobAndroid.createBanner " + adUnitId + " " + type + " " + placement); }
	public static void destroyBanner() { Debug.Log("AdMobAndroid.destroyBanner"); }
	public static void requestInterstital(string adUnitId) { Debug.Log("AdMobAndroid.requestInterstital " + adUnitId); }
	public static void displayInterstital() { Debug.Log("AdMobAndroid.displayInterstital"); }
}
