/*
 * Handles the settings-menu buttons. Each click flips a 0/1 PlayerPrefs value chosen by the
 * hovered object's name. Start picks Turkish or English words for the graphic labels from the
 * saved language. Only the object named btnGraphic fills those labels at start.
 */
using UnityEngine;

public class SettingsMenuButtonControl : MonoBehaviour
{
	public UILabel lblGraphicDynamic;

	public UILabel lblGraphicStatic;

	private string strLow;

	private string strHigh;

	private string strStaticGraphic;

	private void Start()
	{
		if (PlayerPrefs.GetString("assetString") == "Turkish")
		{
			strLow = "DÜŞÜK";
			strHigh = "YÜKSEK";
			strStaticGraphic = "GRAFİK";
		}
		else
		{
			strLow = "LOW";
			strHigh = "HIGH";
			strStaticGraphic = "GRAPHIC";
		}
		if (gameObject.transform.name == "btnGraphic")
		{
			lblGraphicStatic.text = string.Empty + strStaticGraphic;
			if (PlayerPrefs.GetInt("qualityLow") == 1)
			{
				lblGraphicDynamic.text = string.Empty + strLow;
			}
			else
			{
				lblGraphicDynamic.text = string.Empty + strHigh;
			}
		}
	}

	private void Update()
	{
	}

	private void OnClick()
	{
		// The action depends on UICamera.hoveredObject, not on this component's own object.
		// Several of these checks can run in one click, but only one name can match.
		if (UICamera.hoveredObject.name == "btnBack")
		{
			Application.LoadLevel(1);
		}
		if (UICamera.hoveredObject.name == "btnControl")
		{
			if (PlayerPrefs.GetInt("control") == 0)
			{
				PlayerPrefs.SetInt("control", 1);
			}
			else
			{
				PlayerPrefs.SetInt("control", 0);
			}
		}
		if (UICamera.hoveredObject.name == "btnMusic")
		{
			if (PlayerPrefs.GetInt("music") == 0)
			{
				// A music value of 1 destroys the ZZMusic object. Switching back to 0 does not
				// recreate it here.
				PlayerPrefs.SetInt("music", 1);
				Object.Destroy(GameObject.Find("ZZMusic"));
			}
			else
			{
				PlayerPrefs.SetInt("music", 0);
			}
		}
		if (UICamera.hoveredObject.name == "btnSound")
		{
			if (PlayerPrefs.GetInt("sound") == 0)
			{
				PlayerPrefs.SetInt("sound", 1);
				// A sound value of 1 pauses every audio source through AudioListener.pause, and 0
				// resumes them.
				AudioListener.pause = true;
			}
			else
			{
				PlayerPrefs.SetInt("sound", 0);
				AudioListener.pause = false;
			}
		}
		if (!(UICamera.hoveredObject.name == "btnGraphic"))
		{
			return;
		}
		// Setting this flag makes QualitySettingsControl skip hardware detection on later starts.
		// The new qualityLow value is only saved here; it is not applied to QualitySettings.
		PlayerPrefs.SetInt("userGraphicSwithed", 1);
		if (PlayerPrefs.GetInt("qualityLow") == 0)
		{
			PlayerPrefs.SetInt("qualityLow", 1);
			lblGraphicDynamic.text = string.Empty + strLow;
		}
		else
		{
			PlayerPrefs.SetInt("qualityLow", 0);
			lblGraphicDynamic.text = string.Empty + strHigh;
		}
	}
}
