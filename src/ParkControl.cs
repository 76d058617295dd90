/*
 * Each frame that all four ParkCheck sensors report the car in position, this sets greenTexture on
 * the object's material and lowers levelEndTrigger by 15 units per second for as long as the car
 * stays.
 */
using UnityEngine;

public class ParkControl : MonoBehaviour {

	public GameObject levelEndTrigger;
	public ParkCheck parkSensor1;
	public ParkCheck parkSensor2;
	public ParkCheck parkSensor3;
	public ParkCheck parkSensor4;
	public Texture2D greenTexture;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (parkSensor1.carInPosition && parkSensor2.carInPosition && parkSensor3.carInPosition && parkSensor4.carInPosition) {
						print ("PARKED");
						gameObject.renderer.material.mainTexture = greenTexture;
						levelEndTrigger.transform.localPosition -= new Vector3 (0, Time.deltaTime * 15, 0);
				} else {

				}
	
	}
}
