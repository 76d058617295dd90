/*
 * Localizes the garage scene's labels at start from the JSON TextAsset named by the "assetString"
 * preference, using its "General", "Garage", "LevelSelect" and "StoreMenu" sections. It may first
 * lower the quality level. One label is chosen by a language check in code instead of from the
 * JSON. The menu username label shows the stored name, or a default from the file when none is
 * stored.
 */
using UnityEngine;
using SimpleJSON;

public class GarageLanguage : MonoBehaviour
{
		public UILabel lblLoading;
		public UILabel lblBack;
		public UILabel lblBuyCar;
		public UILabel lblSelectCar;
		public UILabel lblUnsificient;
		public UILabel lblAddMoney;
		public UILabel lblUsername;
		public UILabel lblOK;
		public UILabel lblOpenAllCars;
		public UILabel lblAddMoneyMenu;
		public UILabel lblUsernameMenu;
		public UILabel lblColorSettings;

		private string assetString;
	
		// Use this for initialization
		void Start ()
		{
				// A "qualityLow" preference of 1 switches to quality level 1 before any labels are
				// filled.
				if (PlayerPrefs.GetInt ("qualityLow") == 1) {
						QualitySettings.SetQualityLevel (1);
				}

				assetString = PlayerPrefs.GetString ("assetString");
		
				TextAsset txt = (TextAsset)Resources.Load (assetString, typeof(TextAsset));
		
				lblLoading.text = "" + JSON.Parse (txt.text) ["General"] ["loading"];
				lblBack.text = "" + JSON.Parse (txt.text) ["General"] ["back_static"];
				lblBuyCar.text = "" + JSON.Parse (txt.text) ["Garage"] ["buy_static"];
				lblSelectCar.text = "" + JSON.Parse (txt.text) ["Garage"] ["start_static"];
				lblUnsificient.text = "" + JSON.Parse (txt.text) ["Garage"] ["unsificient_fund"];
				lblAddMoney.text = "" + JSON.Parse (txt.text) ["LevelSelect"] ["add_money_static"];
				lblAddMoneyMenu.text = "" + JSON.Parse (txt.text) ["LevelSelect"] ["add_money_static"];
				lblOK.text = "" + JSON.Parse (txt.text) ["General"] ["okey"];
				lblUsername.text = "" + JSON.Parse (txt.text) ["General"] ["username_static"];
				lblOpenAllCars.text = "" + JSON.Parse (txt.text) ["StoreMenu"] ["allCars"];

				// The color-settings text has no JSON key. Only the exact resource name "Turkish"
				// gets the Turkish string; any other value gets the English one.
				if (assetString == "Turkish") {
						lblColorSettings.text = "Renk Seçeneği";
				} else {
						lblColorSettings.text = "Color Settings";
				}
		
				// An empty stored username falls back to the file's "username_default" text.
				if (PlayerPrefs.GetString ("username").Length < 1) {
						lblUsernameMenu.text = "" + JSON.Parse (txt.text) ["General"] ["username_default"];
				} else {
						lblUsernameMenu.text = "" + PlayerPrefs.GetString ("username");
				}
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
