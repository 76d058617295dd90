/*
 * Builds a splash scene with a main camera, a loading label and the ad controller, then runs
 * simulated time to check the label text, the single startup ad recorded in the unityad pref, and
 * the main-menu load between 3.1 and 3.4 seconds.
 */
using UnityEngine;
using Xunit;

public class SplashTests
{
	static UILabel Splash()
	{
		Host.MainCamera();
		GameObject splash = new GameObject("Splash");
		splash.AddComponent<SplashControl>();
		SplashLanguage language = splash.AddComponent<SplashLanguage>();
		language.lblLoading = Host.Label("lblLoading");
		splash.AddComponent<UnityAdsController>();
		return language.lblLoading;
	}

	[Fact]
	public void SplashShowsLoadingPlaysTheAdOnceAndOpensTheMainMenuAfter3Point2Seconds()
	{
		Host.Reset();
		UILabel loading = Splash();
		Host.Seconds(3.1f);
		Assert.Equal("LOADING...", loading.text);
		Assert.Equal(1, PlayerPrefs.GetInt("unityad"));
		Assert.Equal("Splash", Application.loadedLevelName);
		Host.Seconds(0.3f);
		Assert.Equal("00MainMenu", Application.loadedLevelName);
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(Host.Log, "Advertisement.Show"));
	}

	[Fact]
	public void NoAdsShowsNoStartupAd()
	{
		Host.Reset();
		// A noads pref of 1 set before the scene starts means no ad is shown and unityad stays 0.
		PlayerPrefs.SetInt("noads", 1);
		Splash();
		Host.Seconds(1f);
		Assert.DoesNotContain("Advertisement.Show", Host.Log);
		Assert.Equal(0, PlayerPrefs.GetInt("unityad"));
	}
}
