/*
 * Localizes the level select screen and keeps its mission titles current. Start loads the JSON
 * TextAsset named by the "assetString" preference once, keeps it in a field, and fills the static
 * labels from its "LevelSelect", "General" and "StoreMenu" sections. The download labels and
 * mission titles are instead chosen in code by a "Turkish" check. Update reads
 * LevelSelectControl.currentMission every frame and rewrites one of two title labels from it, so
 * changes to that value show up without any call into this class.
 */
using UnityEngine;
using SimpleJSON;

public class LevelSelectLanguage : MonoBehaviour
{
		/// <summary>
		/// Public, but Start overwrites it with the label found under the name "lblMissionTitle",
		/// so a value set in the Inspector is not kept.
		/// </summary>
		public UILabel levelTitle;
		public UILabel lblLevelTitle;
		public UILabel lblSelectMission;
		public UILabel lblChangeMission;
		public UILabel lblAddMoney;
		public UILabel lblFreeMoney;
		public UILabel lblWatchVideo;
		public UILabel lblScore;
		public UILabel lblUsername;
		public UILabel lblPopupFreeMoney;
		public UILabel lblLoading;
		public UILabel lblBack;
		public UILabel lblAvatarUsername;
		public UILabel lblAvatarOkey;
		public UILabel lblAvatarAvatar;
		public UILabel lblOpenAllLevels;
		
		//CD version
		public UILabel lblDownloadGame1;
		public UILabel lblDownloadGame2;
		
		/// <summary>
		/// Static, so other classes can read the localized username caption after Start has run.
		/// </summary>
		public static string username;
		private string assetString;
		private TextAsset txt;

		// Use this for initialization
		void Start ()
		{
				// GameObject.Find returns only active objects, so the title object must be active
				// when this Start runs.
				levelTitle = GameObject.Find ("lblMissionTitle").GetComponent<UILabel> ();
		
				if (PlayerPrefs.GetInt ("qualityLow") == 1) {
						QualitySettings.SetQualityLevel (1);
				}

				assetString = PlayerPrefs.GetString ("assetString");
		
				// Only the exact resource name "Turkish" gets Turkish text; every other language
				// falls back to English.
				if (assetString == "Turkish") {
						lblDownloadGame1.text = "Hemen Bedava İndir";
						lblDownloadGame2.text = "Hemen Bedava İndir";
				} else {
						lblDownloadGame1.text = "Download For Free Now";
						lblDownloadGame2.text = "Download For Free Now";

				}
				txt = (TextAsset)Resources.Load (assetString, typeof(TextAsset));
		
				lblSelectMission.text = "" + JSON.Parse (txt.text) ["LevelSelect"] ["select_mission"];
				lblChangeMission.text = "" + JSON.Parse (txt.text) ["LevelSelect"] ["change_mission"];
				lblAddMoney.text = "" + JSON.Parse (txt.text) ["LevelSelect"] ["add_money_static"];
				lblFreeMoney.text = "" + JSON.Parse (txt.text) ["LevelSelect"] ["free_money"];
				lblWatchVideo.text = "" + JSON.Parse (txt.text) ["LevelSelect"] ["watch_video_static"];
				lblScore.text = "" + JSON.Parse (txt.text) ["LevelSelect"] ["score_static"];
				lblPopupFreeMoney.text = "" + JSON.Parse (txt.text) ["LevelSelect"] ["free_money"];
				
				// Stored in the static field, so the value stays available in later scenes until
				// another Start overwrites it.
				username = JSON.Parse (txt.text) ["General"] ["username_static"];
				lblOpenAllLevels.text = "" + JSON.Parse (txt.text) ["StoreMenu"] ["allLevels"];
				lblLoading.text = "" + JSON.Parse (txt.text) ["General"] ["loading"];
				
				lblAvatarAvatar.text = "" + JSON.Parse (txt.text) ["General"] ["avatar_static"];
				lblAvatarUsername.text = "" + JSON.Parse (txt.text) ["General"] ["username_static"];
				lblAvatarOkey.text = "" + JSON.Parse (txt.text) ["General"] ["okey"];
				lblBack.text = "" + JSON.Parse (txt.text) ["General"] ["back_static"];

		
				if (PlayerPrefs.GetString ("username").Length < 1) {
						lblUsername.text = "" + JSON.Parse (txt.text) ["General"] ["username_default"];
				} else {
						lblUsername.text = "" + PlayerPrefs.GetString ("username");
				}

		}
	
		// Update is called once per frame
		void Update ()
		{
				// Missions 0 to 6 write "LEVEL n", where n is the mission index plus one. Higher
				// values leave lblLevelTitle as it was.
				if (LevelSelectControl.currentMission == 0) {
						lblLevelTitle.text = "LEVEL 1";
				} else if (LevelSelectControl.currentMission == 1) {
						lblLevelTitle.text = "LEVEL 2";
				} else if (LevelSelectControl.currentMission == 2) {
						lblLevelTitle.text = "LEVEL 3";
				} else if (LevelSelectControl.currentMission == 3) {
						lblLevelTitle.text = "LEVEL 4";
				} else if (LevelSelectControl.currentMission == 4) {
						lblLevelTitle.text = "LEVEL 5";
				} else if (LevelSelectControl.currentMission == 5) {
						lblLevelTitle.text = "LEVEL 6";
				} else if (LevelSelectControl.currentMission == 6) {
						lblLevelTitle.text = "LEVEL 7";
				} 
		
		
				// Missions 10 and 11 show different titles for pro and non-pro players, while
				// mission 12 has one title for both. Other values leave levelTitle unchanged.
				if (LevelSelectControl.currentMission == 10) {
						if(PlayerPrefs.GetInt("isPro") == 1){
							if (assetString == "Turkish") {	
								levelTitle.text = "OTOBÜS GÖREVİ";
							
							} else {
								levelTitle.text = "BUS MISSION";	
							}
						} else {
							// This branch reads the preference again instead of using the cached
							// assetString. The result is the same unless the preference changed
							// after Start.
							if (PlayerPrefs.GetString ("assetString") == "Turkish") {
									levelTitle.text = "CITY DRIVING : SERBEST GEZME";
							} else {
									levelTitle.text = "CITY DRIVING : FREE ROAM";
							}
						}
				} else if (LevelSelectControl.currentMission == 11) {
						if(PlayerPrefs.GetInt("isPro") == 1){
							if (assetString == "Turkish") {	
								levelTitle.text = "POLİS GÖREVİ";
							} else {
								levelTitle.text = "CHASE MISSION";	
							}
						} else {
							if (PlayerPrefs.GetString ("assetString") == "Turkish") {
									levelTitle.text = "TRAFFIC RACER : BÜYÜK PATLAMA";
							} else {
									levelTitle.text = "TRAFFIC RACER : BURNOUT";
							}
						}
				} else if (LevelSelectControl.currentMission == 12) {
						if (assetString == "Turkish") {	
							levelTitle.text = "TAKSİ GÖREVİ";
						} else {
							levelTitle.text = "TAXI MISSION";	
						}
				}
		}
}
