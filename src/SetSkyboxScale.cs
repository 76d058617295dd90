using UnityEngine;

public class SetSkyboxScale : MonoBehaviour
{
	private void Start()
	{
		if (PlayerPrefs.GetInt("qualityLow") != 1)
		{
			base.gameObject.SetActive(false);
		}
	}

	private void Update()
	{
	}
}
