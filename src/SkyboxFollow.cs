/*
 * Keeps its object above the object tagged car, at a fixed height and matching its x and z. It
 * searches for the car every frame until one exists. On low quality it deactivates itself, which
 * stops Update.
 */
using UnityEngine;

public class SkyboxFollow : MonoBehaviour
{
	public GameObject car7;

	private void Start()
	{
	}

	private void Update()
	{
		if (car7 == null)
		{
			// The position is not updated in the frame where the car is first found; that starts
			// from the next frame.
			car7 = GameObject.FindGameObjectWithTag("car");
		}
		else
		{
			gameObject.transform.position = new Vector3(car7.transform.position.x, 99.48949f, car7.transform.position.z);
		}
		if (PlayerPrefs.GetInt("qualityLow") == 1)
		{
			gameObject.SetActive(false);
		}
	}
}
