/*
 * Deactivates its object in the first frame where MissionSystem.currentLevel is 9. Once inactive,
 * its Update stops running.
 */
using UnityEngine;

public class RemoveBarrier : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (gameObject.activeSelf && MissionSystem.currentLevel == 9)
		{
			gameObject.SetActive(false);
		}
	}
}
