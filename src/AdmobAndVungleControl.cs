using UnityEngine;

public class AdmobAndVungleControl : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.GetInt("disableAds")!=1)
		{
			AdMobAndroid.requestInterstital("ca-app-pub-0000000000000000/0000000000");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
