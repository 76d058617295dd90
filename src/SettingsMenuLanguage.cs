/*
 * Reapplies quality level 1 at start when qualityLow is 1. Otherwise the current level stays as it
 * is.
 */
using UnityEngine;

public class SettingsMenuLanguage : MonoBehaviour
{
	private void Start()
	{
		if (PlayerPrefs.GetInt("qualityLow") == 1)
		{
			QualitySettings.SetQualityLevel(1);
		}
	}

	private void Update()
	{
	}
}
