/*
 * Handles level-end buttons by the hovered object's name: each removes the ad banner, then reloads
 * the current scene, or shows an interstitial and loads scene 2 or scene 1.
 */
using UnityEngine;

public class MenuButtonControl : MonoBehaviour {

	public GameObject levelEndMenu;
	
	void Start () {
	
	}

	void Update () {
	
	}
	void OnClick() {
		
		// Matching is by GameObject name, so a renamed button stops triggering its action.
		if (UICamera.hoveredObject.name == "btnPlayAgain") {
			AdMobAndroid.destroyBanner();
		    Application.LoadLevel(Application.loadedLevel);
		}
		
		if (UICamera.hoveredObject.name == "btnChangeMission") {
			AdMobAndroid.destroyBanner();
			AdMobAndroid.displayInterstital();
			Application.LoadLevel(2);
		}
		
		if (UICamera.hoveredObject.name == "btnMainMenu") {
		    AdMobAndroid.destroyBanner();
			AdMobAndroid.displayInterstital();
		    Application.LoadLevel(1);
		}
	}
}
