/*
 * Sets up the main menu from saved preferences when the scene starts. It seeds the control choice
 * once, writes the inspector's isPro and disableAds flags into PlayerPrefs and pauses or resumes
 * all audio from "sound". It picks a localized JSON TextAsset by system language to supply a
 * default username, and shows rewardMoney for pro builds still owed first coins. Update watches
 * for a long multi-finger touch that sets totalMoney.
 */
using UnityEngine;
using SimpleJSON;



public class MainMenuControl : MonoBehaviour {

	public UISprite cityDriving;
	
	public UILabel lblUsername;
	public GameObject rewardMoney;
	private string assetString;

	public bool isPro = false;
	public bool disableAds = false;
	public GameObject layer7Pro;
	public GameObject proButton;

	float cheatTimer = 10f;
	
	void Start () {
		
		
		// Only on the first run, while the flag is not yet 1, is control set to 1, so later
		// launches keep whatever value is stored.
		if (PlayerPrefs.GetInt ("firstTimeControl") != 1) {
			PlayerPrefs.SetInt("control", 1);
			PlayerPrefs.SetInt("firstTimeControl", 1);
		}
		
		Application.targetFrameRate = 60;
		
		// The inspector value is written to PlayerPrefs on every start, so other code reading
		// "isPro" sees this build's setting; non-pro builds also show the pro button and layer.
		if (isPro) {
            PlayerPrefs.SetInt("isPro", 1);
            
        } 
        else {
            PlayerPrefs.SetInt ("isPro", 0);
            proButton.SetActive(true);
            layer7Pro.SetActive(true);
        }
		
		// A stored noads of 1 takes precedence over the inspector flag and also sets disableAds
		// true in memory.
		if (PlayerPrefs.GetInt ("noads") == 1) {
			PlayerPrefs.SetInt ("disableAds", 1);
			disableAds = true;
		}
		 else if (disableAds) {
            PlayerPrefs.SetInt("disableAds", 1);
        } 
		else {
			PlayerPrefs.SetInt ("disableAds", 0);
		}
		
		// A stored sound of 1 pauses all audio; any other value, including the unset default 0,
		// leaves it playing.
		if (PlayerPrefs.GetInt ("sound") != 1) {
			AudioListener.pause = false;
		}
		else {
			AudioListener.pause = true;
		}
		
		// LANGUAGE

		   
		if(Application.systemLanguage == SystemLanguage.English)
			assetString = "English";
		else if(Application.systemLanguage == SystemLanguage.Turkish)
			assetString = "Turkish";
		else if(Application.systemLanguage == SystemLanguage.Chinese)
			assetString = "Chinese";
		else if( Application.systemLanguage==SystemLanguage.Romanian )
			assetString = "Romanian";
		else if( Application.systemLanguage==SystemLanguage.Arabic )
			assetString = "Arabic";
		else if( Application.systemLanguage==SystemLanguage.Russian )
			assetString = "Russian";
		else if( Application.systemLanguage==SystemLanguage.Spanish )
			assetString = "Spanish";
		else if( Application.systemLanguage==SystemLanguage.Japanese )
			assetString = "Japanese";
		else if( Application.systemLanguage.ToString()=="Hindi" )
			assetString = "Hindi";
		else if( Application.systemLanguage==SystemLanguage.French )
			assetString = "French";
		else if( Application.systemLanguage==SystemLanguage.German )
			assetString = "German";
		else if( Application.systemLanguage==SystemLanguage.Italian )
			assetString = "Italian";
		else if( Application.systemLanguage==SystemLanguage.Portuguese )
			assetString = "Portuguese";
		else
			assetString = "English";
		
				
		// Loads the JSON named by assetString from a Resources folder; it is parsed only when no
		// username is saved.
		TextAsset jsonText = (TextAsset)Resources.Load(assetString, typeof(TextAsset));
		
		if(PlayerPrefs.GetString("username").Length < 1)
			lblUsername.text = ""+JSON.Parse(jsonText.text)["General"]["username_default"];
		else
			lblUsername.text = ""+PlayerPrefs.GetString("username");
		
		// rewardMoney shows only while pro and proGetFirstCoins is still 0; this class reads that
		// flag but never sets it.
		if (PlayerPrefs.GetInt ("isPro") == 1 &&  PlayerPrefs.GetInt ("proGetFirstCoins") == 0)
		{
			rewardMoney.SetActive(true);
		}

	}
	
	void Update () 
	{	

		// Holding five or more touches counts down from 10 seconds, and dropping below five resets
		// it; once it reaches 0, totalMoney is set to 1000000 on every frame the touches stay
		// held.
		if (Input.touchCount >= 5) {
			cheatTimer -= Time.deltaTime;
		}
		else
		{
			cheatTimer = 10f;
		}

		if (cheatTimer <= 0) {
			PlayerPrefs.SetInt("totalMoney",1000000);
		}
  
	}


}
