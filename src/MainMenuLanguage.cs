/*
 * Fills the main menu's labels with localized text at startup. The resource name comes from the
 * saved assetString key, and the text asset is loaded through Resources and parsed with
 * SimpleJSON. Each label takes one value from a section, e.g. MainMenu play or General okey, and
 * each assignment parses the whole text again.
 */
using UnityEngine;
using SimpleJSON;


public class MainMenuLanguage : MonoBehaviour {

	public UILabel lbl_play, lbl_store, lbl_settings, lbl_pro;
	private string assetString;
	// Use this for initialization

	public UILabel lblAvatarUsername, lblAvatarOkey, lblAvatarAvatar, lblFreeMoney;

	void Start () {
		assetString = PlayerPrefs.GetString("assetString");
		TextAsset textAsset0 =  (TextAsset) Resources.Load(assetString, typeof(TextAsset));
		
		
		lbl_play.text = ""+JSON.Parse(textAsset0.text)["MainMenu"]["play"];
		lbl_store.text = "" + JSON.Parse(textAsset0.text)["MainMenu"]["store"];
		lbl_settings.text = "" + JSON.Parse(textAsset0.text)["MainMenu"]["settings"];

		lblAvatarAvatar.text = "" + JSON.Parse(textAsset0.text)["General"]["avatar_static"];
		lblAvatarUsername.text = "" + JSON.Parse(textAsset0.text)["General"]["username_static"];
		lblAvatarOkey.text = "" + JSON.Parse(textAsset0.text)["General"]["okey"];	
		lblFreeMoney.text = "" + JSON.Parse(textAsset0.text)["LevelSelect"]["free_money"];
		// The pro label puts PRO before the Garage section's buy text.
		lbl_pro.text = "PRO " + JSON.Parse(textAsset0.text)["Garage"]["buy_static"];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
