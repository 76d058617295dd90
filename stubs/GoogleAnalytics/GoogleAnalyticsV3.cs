// Stand-in for the Google Analytics v3 plugin: holds its settings, each call logs.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public string androidTrackingCode, IOSTrackingCode, otherTrackingCode, productName, bundleIdentifier, bundleVersion;

	public void StartSession() { Debug.Log("GoogleAnalyticsV3.StartSession " + otherTrackingCode); }
	public void StopSession() { Debug.Log("GoogleAnalyticsV3.StopSession"); }
	public void LogScreen(string title) { Debug.Log("GoogleAnalyticsV3.LogScreen " + title); }
}
