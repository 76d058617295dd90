/*
 * Fills two labels with text for the current language: the saved assetString names a text asset
 * under Resources, and its JSON supplies the LevelSelect free_money and watch_video_static
 * strings.
 */
using UnityEngine;

public class FreeMoneyControl : MonoBehaviour {
	
	public UILabel lblFreeMoney;
	public UILabel lblWatchVideo;
	string assetString;
	// Use this for initialization
	void Start () {

		assetString = PlayerPrefs.GetString("assetString");
		TextAsset txtAsset = (TextAsset)Resources.Load(assetString, typeof(TextAsset));
		lblFreeMoney.text =""+ SimpleJSON.JSON.Parse(txtAsset.text)["LevelSelect"]["free_money"];
		lblWatchVideo.text=""+ SimpleJSON.JSON.Parse(txtAsset.text)["LevelSelect"]["watch_video_static"];
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
