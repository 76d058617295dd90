/*
 * Routes clicks on the level-select screen's buttons by hovered object name. It steps the shared
 * LevelSelectControl.currentMission and currentAvatar indices, which LevelSelectControl.Update
 * turns into sprites, and saves choices to PlayerPrefs. Mission select acts only when
 * LevelSelectControl.canGoMission is true, which that class sets from saved scores. It then
 * removes the banner ad and starts an asynchronous scene load, and Update draws the loading bar
 * from the operation's progress.
 */
using UnityEngine;
using System.Collections;

public class LevelSelectButtonControl : MonoBehaviour {
	
	public GameObject avatarMenu;
	public UILabel lblUsernameInput;
	public UILabel lblUsername;
	public GameObject loadingPage;
	public UISprite loadingBar;
	bool isLoading = false;
	AsyncOperation async;
	

	
	/// <summary>
	/// Full bar width; Update sets the right offset to -435 + progress*435, so -435 at the start
	/// and 0 when loading is done.
	/// </summary>
	float loadingBarScale = 435;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// isLoading is set just before the coroutine assigns async, and StartCoroutine runs up to
		// the first yield at once, so async is set by the next frame.
		if(isLoading)
		{
			loadingBar.rightAnchor.Set(   1, -loadingBarScale+ ( (async.progress) *loadingBarScale/loadingBarScale)*loadingBarScale );
		}
	
	}//update_end
	
	void OnClick()
	{
		if(UICamera.hoveredObject.name == "btnSelectMission" && LevelSelectControl.canGoMission)
		{	
			loadingPage.SetActive(true);
			isLoading = true;
			
			AdMobAndroid.destroyBanner();
			
			
			// Missions 1, 3, 8, 10, 11 and 12 go straight to the game scene; every other index
			// goes to the garage first.
			if(LevelSelectControl.currentMission == 1 ||
			   LevelSelectControl.currentMission == 3 ||
			   LevelSelectControl.currentMission == 8||
			   LevelSelectControl.currentMission == 10||
			   LevelSelectControl.currentMission == 11||
			   LevelSelectControl.currentMission == 12)
			{
				StartCoroutine( LoadGame() );
			} 
			else
			{
				StartCoroutine( LoadGarage() );
			} 
			
			
		}
		
		if(UICamera.hoveredObject.name == "btnNextMission")
		{
			LevelSelectControl.currentMission ++;
			
			// Wraps the index after the increment. Pro builds cycle 0–12 and others 0–6, so a
			// press at 12 (pro) or 6 (non-pro) returns to 0.
			if(PlayerPrefs.GetInt("isPro") == 1)
			{
				if(LevelSelectControl.currentMission >= 13)
				{
					LevelSelectControl.currentMission = 0;
				}
				
			}
			else
			{
				if(LevelSelectControl.currentMission >= 7)
				{
					LevelSelectControl.currentMission = 0;
				}
				
			}
			
			
			// Saved on each step; LevelSelectControl.Start writes 0 to this key when the screen
			// opens.
			PlayerPrefs.SetInt("currentLevel", LevelSelectControl.currentMission);
			
		}
		
		if(UICamera.hoveredObject.name == "btnSelectAvatar")
		{
			// One button serves two screens. On the main menu scene it steps
			// MainMenuAvatarControl's index, elsewhere LevelSelectControl's; both wrap 0–11 and
			// write the same avatar key.
			if(Application.loadedLevelName == "00MainMenu")
			{
				MainMenuAvatarControl.currentAvatarZ ++;
				
				if(MainMenuAvatarControl.currentAvatarZ >= 12)
				{
					MainMenuAvatarControl.currentAvatarZ = 0;
				}
				PlayerPrefs.SetInt("avatar", MainMenuAvatarControl.currentAvatarZ);
			}
			else
			{
				LevelSelectControl.currentAvatar ++;
				
				if(LevelSelectControl.currentAvatar >= 12)
				{
					LevelSelectControl.currentAvatar = 0;
				}
				
				PlayerPrefs.SetInt("avatar", LevelSelectControl.currentAvatar);
			}

		}
		
		if(UICamera.hoveredObject.name == "btnBack")
		{
			Application.LoadLevel(0);
		}
		
		if(UICamera.hoveredObject.name == "btnAvatarMenu")
		{
			avatarMenu.SetActive(true);
		}
		
		if(UICamera.hoveredObject.name == "btnClose")
		{
			// An empty input leaves the saved name and the shown label unchanged; the menu closes
			// either way.
			if(lblUsernameInput.text.Length > 0)
			{
				Debug.Log("" + lblUsernameInput.text);
				PlayerPrefs.SetString("username", lblUsernameInput.text);
				lblUsername.text = lblUsernameInput.text;
			}
			
			avatarMenu.SetActive(false);
		}
		
		if(UICamera.hoveredObject.name == "btnAddMoney")
		{
			Application.LoadLevel("02Store");
		}
		
		if(UICamera.hoveredObject.name == "btnFreeMoney")
		{
			VungleUIManager.freeMoneyPressed = true;
		}	

		
		if(UICamera.hoveredObject.name == "btnSelectFreeRoam")
		{
            Application.OpenURL("market://details?id=com.cymevan.city.driving.free.roam");
		}
		
		if(UICamera.hoveredObject.name == "btnSelectTrafficRacer")
		{
            Application.OpenURL("market://details?id=com.cymevan.traffic.racer.burnout");
		}	
	}
	
	
	
	IEnumerator LoadGarage()
	{
		if(PlayerPrefs.GetInt("isPro") == 1)
        {
      
			async = Application.LoadLevelAsync("03GaragePro");
			yield return async;
			Debug.Log("Loading complete");
		}
		else
        {
         
			async = Application.LoadLevelAsync("03Garage");
			yield return async;
			Debug.Log("Loading complete");	
		}
	}
	
	
	 IEnumerator LoadGame()
    {
		if(PlayerPrefs.GetInt("isPro") == 1)
        {
			async = Application.LoadLevelAsync("06LevelAnimPro");
			yield return async;
			Debug.Log("Loading complete");            
        }
        else
        {
			async = Application.LoadLevelAsync("06LevelAnim");
			yield return async;
			Debug.Log("Loading complete");
        }
    }
}
