/*
 * Handles clicks on the garage screen's buttons, branching on the hovered object's name. Previous
 * and next step the shared PlayerStats.selectedCar, and buy sets PlayerStats.buyAction. Play saves
 * the chosen car to PlayerPrefs and starts an asynchronous scene load, whose progress Update on
 * the play button's instance shows on the loading bar.
 */
using UnityEngine;
using System.Collections;

public class GarageButtonControl : MonoBehaviour {

	public GameObject loadingPage;
	bool showLoading = false;
	public UISprite loadingBar;
	/// <summary>
	/// Full width of the loading bar; the bar's right anchor offset runs from -435 when empty to 0
	/// when full.
	/// </summary>
	float loadingBarScale = 435;

	public GameObject unsificientMenu;
	AsyncOperation async;

	public AudioClip cashRegisterSound;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		// Every button carries this script, so the per-frame work runs only on the play button's
		// instance.
		if(gameObject.name == "btnPlay")
		{
			if(showLoading)
			{
				Debug.Log("PROGRESS" + async.progress);
				// The scale factors cancel, leaving -435 + progress*435; at progress 0.5 that is
				// -217.5, half the bar. async is read only after showLoading is set in OnClick.
				loadingBar.rightAnchor.Set(   1, -loadingBarScale+ ( (async.progress) *loadingBarScale/loadingBarScale)*loadingBarScale );	
			}

			if (Input.GetKeyDown("n")) 
			{
				// Each change to selectedCar, here and in OnClick, comes with clearing
				// checkForOnce.
				PlayerStats.checkForOnce = false;
	        	PlayerStats.selectedCar++;
	    	}
		}
		

	}//update_end

	void OnClick()
	{
		if(UICamera.hoveredObject.name == "btnPlay")
		{
			loadingPage.SetActive(true);
			if(GameObject.Find("ZZMusic"))
			Destroy(GameObject.Find("ZZMusic"));
			PlayerPrefs.SetInt("selectedCar", PlayerStats.selectedCar );
			showLoading = true;
			// StartCoroutine runs LoadGamePlay up to its first yield at once, so async is assigned
			// before the next Update reads it.
			StartCoroutine( LoadGamePlay() );
		}
		
		
		if(UICamera.hoveredObject.name == "btnPrev")
		{
			PlayerStats.checkForOnce = false;
			PlayerStats.selectedCar--;
		}
		
		if(UICamera.hoveredObject.name == "btnNext")
		{
			PlayerStats.checkForOnce = false;
			PlayerStats.selectedCar++;
		}
		
		if(UICamera.hoveredObject.name == "btnBuy")
		{
			PlayerStats.buyAction = true; 
			Camera.main.audio.PlayOneShot(cashRegisterSound);
			PlayerStats.checkForOnce = false;
		}	
		
		if(UICamera.hoveredObject.name == "btnBack")
		{
			Application.LoadLevel(2);
		}
		
		if(UICamera.hoveredObject.name == "btnCloseUnsificient")
		{
			unsificientMenu.SetActive(false);
		}
		
		if(UICamera.hoveredObject.name == "btnAddMoney")
		{
			Application.LoadLevel("02Store");
		}
		
	}
	
	
	IEnumerator LoadGamePlay()
	{
        // Any value other than 1, including a missing key read as 0, loads the non-pro scene.
        if (PlayerPrefs.GetInt("isPro") == 1)
        {
            async = Application.LoadLevelAsync("06LevelAnimPro");
            yield return async;
            Debug.Log("Loading complete");
        }
        else
        {
            async = Application.LoadLevelAsync("04NewCityLow");
            yield return async;
            Debug.Log("Loading complete");
        }
	}
}
