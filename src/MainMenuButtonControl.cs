/*
 * Handles main menu clicks by hovered object name. Start loads the pro or standard level-select
 * scene asynchronously and, unless ads are disabled, shows the interstitial that this script's own
 * Start requested on the start button. Store and settings load their scenes directly.
 */
using UnityEngine;

public class MainMenuButtonControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    if(gameObject.name == "btnStart")
		{
			AdMobAndroid.requestInterstital( "YOUR_ADMOB_INTERSTITIAL_UNIT_ID" );
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick()
	{
		if(UICamera.hoveredObject.name == "btnStart")
		{
			
			if(PlayerPrefs.GetInt("isPro") == 1)
			{
				
				Application.LoadLevelAsync("01LevelSelectPro");
			}
			else
			{
				Application.LoadLevelAsync("01LevelSelect");
			}
			
			if(PlayerPrefs.GetInt("disableAds") != 1)
			{
				AdMobAndroid.displayInterstital();
			}
		
		}
		if(UICamera.hoveredObject.name == "btnStore")
		{
			Application.LoadLevel("02Store");
		}
		if(UICamera.hoveredObject.name == "btnSettings")
		{
            
			Application.LoadLevel("05Settings");
            
		}
		
		if(UICamera.hoveredObject.name == "btnPro")
		{
			
		}
	}//function_end
}//class_end
