/*
 * Drives a traffic car forward along its own local axis at speed units per second while
 * MissionSystem.moveCars is set, and spins its wheels each frame while the mission has not crashed
 * and canRotate is true.
 */
using UnityEngine;

public class NewTrafficCarControl : MonoBehaviour {

	public float speed = 0;
	public GameObject[] tires;
	public bool canRotate;

	// Use this for initialization
	void Start () {
		canRotate = true;

	
	}
	
	// Update is called once per frame
	void Update () {

		if (MissionSystem.moveCars) {
						gameObject.transform.Translate (Vector3.forward * Time.deltaTime * speed);

				}
		
		if (!MissionSystem.isCrashed) {
				if (canRotate) {

						tires [0].transform.Rotate (new Vector3 (Time.deltaTime * 550, 0, 0));
						tires [1].transform.Rotate (new Vector3 (Time.deltaTime * 550, 0, 0));
						tires [2].transform.Rotate (new Vector3 (Time.deltaTime * 550, 0, 0));
						tires [3].transform.Rotate (new Vector3 (Time.deltaTime * 550, 0, 0));
						
						// Only the object named TRF_Truck turns tires 4 to 7, so that car's tires
						// array needs eight entries; other cars need four.
						if (gameObject.transform.name == "TRF_Truck") {
								tires [4].transform.Rotate (new Vector3 (Time.deltaTime * 550, 0, 0));
								tires [5].transform.Rotate (new Vector3 (Time.deltaTime * 550, 0, 0));
								tires [6].transform.Rotate (new Vector3 (Time.deltaTime * 550, 0, 0));
								tires [7].transform.Rotate (new Vector3 (Time.deltaTime * 550, 0, 0));
						}
				}


		}

	
	}
}
