/*
 * Chooses a quality level once at start from the device's hardware. It skips this if the player
 * has already switched graphics in the settings menu.
 */
using UnityEngine;

public class QualitySettingsControl : MonoBehaviour
{
	public int MinMemorySizeForLowQuality = 1024;

	public int MinProcessorCountForLowQuality = 2;

	public int MinGraphicsMemoryForLowQuality = 180;

	private void Start()
	{
		if (PlayerPrefs.GetInt("userGraphicSwithed") == 1)
		{
			return;
		}
		int systemMemorySize = SystemInfo.systemMemorySize;
		int processorCount = SystemInfo.processorCount;
		int graphicsMemorySize = SystemInfo.graphicsMemorySize;
		// One limit at or below its threshold is enough. For example, 4 processors and 2048 MB of
		// RAM with 128 MB of graphics memory still gives level 1. The else branch leaves the saved
		// qualityLow value unchanged.
		if (systemMemorySize <= MinMemorySizeForLowQuality || processorCount <= MinProcessorCountForLowQuality || graphicsMemorySize <= MinGraphicsMemoryForLowQuality)
		{
			PlayerPrefs.SetInt("qualityLow", 1);
			QualitySettings.SetQualityLevel(1);
		}
		else
		{
			QualitySettings.SetQualityLevel(2);
		}
	}

	private void Update()
	{
	}
}
