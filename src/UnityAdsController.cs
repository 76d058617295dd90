using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class UnityAdsController : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Kept across scene loads so the ad and the startup timer survive loading the main menu.
		DontDestroyOnLoad (transform.gameObject);
		if (Advertisement.isSupported) {
			Advertisement.allowPrecache = true;
			Advertisement.Initialize("YOUR_GAME_ID", false);
		} else {
		}
	}
	// Update is called once per frame
	void Update () {
		// Ads stop once noads is 1 or an ad has finished. unityad is set on every result,
		// including skipped or failed.
		if (PlayerPrefs.GetInt ("noads") == 1 || PlayerPrefs.GetInt ("unityad") == 1) {//NOT INTERSTAT
		} else {
			if (Advertisement.isReady ("defaultZone")) {
				Advertisement.Show ("defaultZone", new ShowOptions {
					pause = true,
					resultCallback = result => {
						PlayerPrefs.SetInt ("unityad", 1);
						
					}
				});
			}
		}

		//wait for interstitial ad to play and draw the main menu after that
		if (Application.loadedLevel == 0) {
						StartCoroutine ("FirstTimer");
				}
	}

	IEnumerator FirstTimer(){
		// The startup screen stays up 3.2 s before the main menu loads.
		yield return new WaitForSeconds (3.2f);
		Application.LoadLevel ("00MainMenu");
		StopCoroutine ("FirstTimer");
	}
}
