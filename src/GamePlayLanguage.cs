/*
 * Fills the gameplay screen's result, pause and failure labels with localized text when the scene
 * starts. The resource name stored under the "assetString" preference picks a JSON TextAsset. Each
 * label reads one key from that file's "GamePlay" object, and the text is parsed again for every
 * label. Nothing runs after Start, so the labels keep these strings for the life of the component.
 */
using UnityEngine;
using SimpleJSON;

public class GamePlayLanguage : MonoBehaviour
{
		public UILabel lblPlayAgain;
		public UILabel lblPlayAgain2;
		public UILabel lblSelectMission;
		public UILabel lblSelectMission2;
		public UILabel lblMainMenu;
		public UILabel lblMainMenu2;
		public UILabel lblContinuePause;
		public UILabel lblrestartPause;
		public UILabel lblMainMenuPause;
		public UILabel lblMissionFailed;
		public UILabel lblScore;
		public UILabel lblTime;
		public UILabel lblMoney;
		public UILabel lblTotalMoney;
		private string assetString;

		// Use this for initialization
		void Start ()
		{
				assetString = PlayerPrefs.GetString ("assetString");
				TextAsset txt = (TextAsset)Resources.Load (assetString, typeof(TextAsset));
		
				// Prefixing "" turns the JSON node into its string form so it can be assigned to
				// the label.
				lblPlayAgain.text = "" + JSON.Parse (txt.text) ["GamePlay"] ["play_again"];
				lblPlayAgain2.text = "" + JSON.Parse (txt.text) ["GamePlay"] ["play_again"];
				lblSelectMission.text = "" + JSON.Parse (txt.text) ["GamePlay"] ["select_mission"];
				lblSelectMission2.text = "" + JSON.Parse (txt.text) ["GamePlay"] ["select_mission"];
				lblMainMenu.text = "" + JSON.Parse (txt.text) ["GamePlay"] ["main_menu"];
				lblMainMenu2.text = "" + JSON.Parse (txt.text) ["GamePlay"] ["main_menu"];
				lblContinuePause.text = "" + JSON.Parse (txt.text) ["GamePlay"] ["continue"];
				// The pause menu's restart button reuses the "play_again" text; there is no
				// separate key for it.
				lblrestartPause.text = "" + JSON.Parse (txt.text) ["GamePlay"] ["play_again"];
				lblMainMenuPause.text = "" + JSON.Parse (txt.text) ["GamePlay"] ["main_menu"];

				lblMissionFailed.text = "" + JSON.Parse (txt.text) ["GamePlay"] ["mission_failed"];
				lblScore.text = "" + JSON.Parse (txt.text) ["GamePlay"] ["score"];
				lblTime.text = "" + JSON.Parse (txt.text) ["GamePlay"] ["time"];
				lblMoney.text = "" + JSON.Parse (txt.text) ["GamePlay"] ["money"];
				lblTotalMoney.text = "" + JSON.Parse (txt.text) ["GamePlay"] ["total_money"];

		
		
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
