/*
 * Follows the car the same way as SkyboxFollow but at a height of 17.5. It has no quality check,
 * so it stays active on any setting.
 */
using UnityEngine;

public class SkyboxFollowLow : MonoBehaviour
{
	public GameObject car7;

	private void Start()
	{
	}

	private void Update()
	{
		if (car7 == null)
		{
			car7 = GameObject.FindGameObjectWithTag("car");
		}
		else
		{
			gameObject.transform.position = new Vector3(car7.transform.position.x, 17.5f, car7.transform.position.z);
		}
	}
}
