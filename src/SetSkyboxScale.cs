/*
 * Deactivates its object at start unless qualityLow is 1, so the object remains only on low
 * quality.
 */
using UnityEngine;

public class SetSkyboxScale : MonoBehaviour
{
	private void Start()
	{
		if (PlayerPrefs.GetInt("qualityLow") != 1)
		{
			gameObject.SetActive(false);
		}
	}

	private void Update()
	{
	}
}
