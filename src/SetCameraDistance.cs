/*
 * Shortens the main camera's far clip plane to 70 units at start when the saved low-quality flag
 * is 1.
 */
using UnityEngine;

public class SetCameraDistance : MonoBehaviour
{
	private void Start()
	{
		if (PlayerPrefs.GetInt("qualityLow") == 1)
		{
			Camera.main.farClipPlane = 70f;
		}
	}

	private void Update()
	{
	}
}
