/*
 * Spawns the prefabs in cars one after another at this object's position and rotation, starting
 * from a random index. Each spawned car is destroyed 70 seconds later.
 */
using UnityEngine;

public class TaxiLevelTrafikGenerateControl : MonoBehaviour
{
	public GameObject[] cars;

	public float timer;

	private int carNum;

	private GameObject instance;

	private void Start()
	{
		// Random.Range with int arguments excludes the maximum. The first spawn waits 1 to 14
		// seconds, and later spawns wait 15 to 44.
		timer = Random.Range(1, 15);
		carNum = Random.Range(0, cars.Length);
	}

	private void Update()
	{
		timer -= Time.deltaTime;
		if (timer <= 0f)
		{
			instance = Object.Instantiate(cars[carNum], transform.position, transform.rotation) as GameObject;
			Object.Destroy(instance, 70f);
			// Wraps the index, so with 3 prefabs the order runs 2, 0, 1, and so on.
			carNum++;
			if (carNum >= cars.Length)
			{
				carNum = 0;
			}
			timer = Random.Range(15, 45);
		}
	}
}
