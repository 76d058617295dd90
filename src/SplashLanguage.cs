/*
 * Maps the device's system language to one of thirteen language names and saves it as assetString,
 * which the menus later use to load their texts. It then shows the loading text from the matching
 * JSON resource. Any unlisted language falls back to English. The local field and the PlayerPrefs
 * value are always set to the same name.
 */
using UnityEngine;

public class SplashLanguage : MonoBehaviour
{
	public UILabel lblLoading;

	private string assetString;

	private void Start()
	{
		if (Application.systemLanguage == SystemLanguage.English)
		{
			assetString = "English";
			PlayerPrefs.SetString("assetString", "English");
		}
		else if (Application.systemLanguage == SystemLanguage.Turkish)
		{
			assetString = "Turkish";
			PlayerPrefs.SetString("assetString", "Turkish");
		}
		else if (Application.systemLanguage == SystemLanguage.Chinese)
		{
			assetString = "Chinese";
			PlayerPrefs.SetString("assetString", "Chinese");
		}
		else if (Application.systemLanguage == SystemLanguage.Romanian)
		{
			assetString = "Romanian";
			PlayerPrefs.SetString("assetString", "Romanian");
		}
		else if (Application.systemLanguage == SystemLanguage.Arabic)
		{
			assetString = "Arabic";
			PlayerPrefs.SetString("assetString", "Arabic");
		}
		else if (Application.systemLanguage == SystemLanguage.Russian)
		{
			assetString = "Russian";
			PlayerPrefs.SetString("assetString", "Russian");
		}
		else if (Application.systemLanguage == SystemLanguage.Spanish)
		{
			assetString = "Spanish";
			PlayerPrefs.SetString("assetString", "Spanish");
		}
		else if (Application.systemLanguage == SystemLanguage.Japanese)
		{
			assetString = "Japanese";
			PlayerPrefs.SetString("assetString", "Japanese");
		}
		else if (Application.systemLanguage.ToString() == "Hindi")
		{
			assetString = "Hindi";
			PlayerPrefs.SetString("assetString", "Hindi");
		}
		else if (Application.systemLanguage == SystemLanguage.French)
		{
			assetString = "French";
			PlayerPrefs.SetString("assetString", "French");
		}
		else if (Application.systemLanguage == SystemLanguage.German)
		{
			assetString = "German";
			PlayerPrefs.SetString("assetString", "German");
		}
		else if (Application.systemLanguage == SystemLanguage.Italian)
		{
			assetString = "Italian";
			PlayerPrefs.SetString("assetString", "Italian");
		}
		else if (Application.systemLanguage == SystemLanguage.Portuguese)
		{
			assetString = "Portuguese";
			PlayerPrefs.SetString("assetString", "Portuguese");
		}
		else
		{
			assetString = "English";
			PlayerPrefs.SetString("assetString", "English");
		}
		// The resource name equals assetString, so each of the thirteen names needs a TextAsset
		// under Resources. Its JSON needs a General.loading entry.
		TextAsset textAsset = (TextAsset)Resources.Load(assetString, typeof(TextAsset));
		lblLoading.text = string.Empty + SimpleJSON.JSON.Parse(textAsset.text)["General"]["loading"];
	}

	private void Update()
	{
	}
}
