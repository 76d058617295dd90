/*
 * Localises the store menu at start from the language JSON named by the saved assetString. It also
 * reapplies quality level 1 when qualityLow is 1. Each label parses the JSON text again, and each
 * looked-up key must exist in that resource.
 */
using UnityEngine;

public class StoreMenuLanguage : MonoBehaviour
{
	public UILabel lbl_back;

	public UILabel lbl_20kMoney;

	public UILabel lbl_40kMoney;

	public UILabel lbl_100kMoney;

	public UILabel lbl_150kMoney;

	public UILabel lbl_allCars;

	public UILabel lbl_allLevels;

	public UILabel lbl_restore;

	public UILabel lbl_restore2;

	public UILabel lbl_noads;

	private string assetString;

	private void Start()
	{
		if (PlayerPrefs.GetInt("qualityLow") == 1)
		{
			QualitySettings.SetQualityLevel(1);
		}
		assetString = PlayerPrefs.GetString("assetString");
		TextAsset textAsset = (TextAsset)Resources.Load(assetString, typeof(TextAsset));
		lbl_20kMoney.text = string.Empty + SimpleJSON.JSON.Parse(textAsset.text)["StoreMenu"]["20kMoney"];
		lbl_40kMoney.text = string.Empty + SimpleJSON.JSON.Parse(textAsset.text)["StoreMenu"]["40kMoney"];
		lbl_100kMoney.text = string.Empty + SimpleJSON.JSON.Parse(textAsset.text)["StoreMenu"]["100kMoney"];
		lbl_150kMoney.text = string.Empty + SimpleJSON.JSON.Parse(textAsset.text)["StoreMenu"]["150kMoney"];
		lbl_allCars.text = string.Empty + SimpleJSON.JSON.Parse(textAsset.text)["StoreMenu"]["allCars"];
		lbl_allLevels.text = string.Empty + SimpleJSON.JSON.Parse(textAsset.text)["StoreMenu"]["allLevels"];
		lbl_restore.text = string.Empty + SimpleJSON.JSON.Parse(textAsset.text)["StoreMenu"]["restore_static"];
		// Both restore labels use the same restore_static entry.
		lbl_restore2.text = string.Empty + SimpleJSON.JSON.Parse(textAsset.text)["StoreMenu"]["restore_static"];
		lbl_back.text = string.Empty + SimpleJSON.JSON.Parse(textAsset.text)["General"]["back_static"];
		// The no-ads text is not taken from the JSON. Turkish gets a fixed Turkish string and
		// every other language gets English.
		if (assetString == "Turkish")
		{
			lbl_noads.text = "REKLAMLARI KALDIR";
		}
		else
		{
			lbl_noads.text = "NO ADS";
		}
	}

	private void Update()
	{
	}
}
