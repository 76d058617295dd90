// Stand-in for the Vungle video ad plugin: playAd logs and reports the ad watched to the end.
using System;
using UnityEngine;

public class AdFinishedEventArgs
{
	public bool IsCompletedView;
}

public static class Vungle
{
	public static event Action<AdFinishedEventArgs> onAdFinishedEvent;

	public static void playAd()
	{
		Debug.Log("Vungle.playAd");
		AdFinishedEventArgs e = new AdFinishedEventArgs();
		e.IsCompletedView = true;
		if (onAdFinishedEvent != null) onAdFinishedEvent(e);
	}
}
