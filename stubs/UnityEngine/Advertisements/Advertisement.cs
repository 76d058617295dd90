// Stand-in for Unity Ads (UnityEngine.Advertisements): ready once initialised; a shown ad logs and reports itself finished.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;
		public static bool isSupported { get { return true; } }
		public static bool allowPrecache { get; set; }

		public static void Initialize(string appId, bool testMode)
		{
			Debug.Log("Advertisement.Initialize " + appId);
			initialized = true;
		}

		public static bool isReady(string zoneId) { return initialized; }

		public static void Show(string zoneId, ShowOptions options)
		{
			Debug.Log("Advertisement.Show " + zoneId);
			// Always reports Finished at once; Unity Ads plays the ad first.
			if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
		}
	}
}
