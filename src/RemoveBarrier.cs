using UnityEngine;

public class RemoveBarrier : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (base.gameObject.activeSelf && MissionSystem.currentLevel == 9)
		{
			base.gameObject.SetActive(false);
		}
	}
}
