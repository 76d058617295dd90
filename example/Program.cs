// The start: does the host's part for the first scene (Splash) and runs it for 4 s of game time.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Application.LoadLevel(0);

		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();

		GameObject splash = new GameObject("Splash");
		splash.AddComponent<SplashControl>();
		SplashLanguage language = splash.AddComponent<SplashLanguage>();
		language.lblLoading = new GameObject("lblLoading").AddComponent<UILabel>();
		splash.AddComponent<UnityAdsController>();

		UILabel loading = language.lblLoading;
		for (int frame = 0; frame < 200; frame++) PlayerLoop.Frame(0.02f);

		Console.WriteLine("Loading label: " + loading.text);
		Console.WriteLine("Level: " + Application.loadedLevelName);
	}
}
