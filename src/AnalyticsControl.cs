/*
 * Sets up the analytics tracker component in code, opens a session only in the main menu scene,
 * logs the current scene as a screen view on a repeating countdown, and closes the session on
 * quit.
 */
using UnityEngine;

public class AnalyticsControl : MonoBehaviour {
	
	string levelName;
	int totalMoney;
	public GoogleAnalyticsV3 googleAnalytics;
	float timer;
	// Use this for initialization
	void Start ()
	{
		googleAnalytics.bundleVersion = "1";
		googleAnalytics.androidTrackingCode = "UA-00000000-0";
		googleAnalytics.otherTrackingCode = "UA-00000000-0";
		googleAnalytics.IOSTrackingCode = "UA-00000000-0";
		googleAnalytics.bundleIdentifier = "com.cymevan.stuck.in.traffic"; // force your own bundle id. Convenient for debug in the Editor.
		googleAnalytics.productName = "Stuck in Traffic";
				levelName = Application.loadedLevelName;
		totalMoney = PlayerPrefs.GetInt("totalMoney");
		if(levelName=="00MainMenu")
		 googleAnalytics.StartSession();
		// A zero timer makes the first Update log at once.
		timer = 0;

	}
	
	// Update is called once per frame
	void Update () 
	{
	timer -= Time.deltaTime;
	if(timer <= 0)
		{
			// In the city scene the screen name adds the mission level and the saved car index and
			// repeats every 20 seconds; other scenes repeat every 10.
			if(Application.loadedLevelName == "04NewCityLow")
			{
				int selectedCar = PlayerPrefs.GetInt("selectedCar");
	googleAnalytics.LogScreen(levelName+ "/Lvl: "+ MissionSystem.currentLevel+ "/C: "+selectedCar);
			timer = 20;	
			}
		else
		{
	googleAnalytics.LogScreen(levelName);
			timer = 10;
		}
		}
	}
	
	void OnApplicationQuit()
	{
		PlayerPrefs.Save();
		googleAnalytics.StopSession();
	}
}
