using UnityEngine;



public class LevelSelectAdmob : MonoBehaviour {

	// Use this for initialization
	void Start () {
        if (PlayerPrefs.GetInt("disableAds") != 1)
        {
            AdMobAndroid.createBanner("YOUR_ADMOB_BANNER_UNIT_ID", AdMobAndroidAd.BANNER, AdMobAdPlacement.BOTTOM_CENTER);

        }


		
	}
	
	// Update is called once per frame
	void Update () {
	}
}
