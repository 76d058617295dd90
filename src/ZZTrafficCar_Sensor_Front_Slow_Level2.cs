using UnityEngine;

/// <summary>
/// Checked after the stop and level 3 sensors. Set and cleared only by ZZCar-tagged colliders.
/// </summary>
public class ZZTrafficCar_Sensor_Front_Slow_Level2 : MonoBehaviour { //This script checks if the car has to slow the speed (because there is a car in front)

	public bool slowLevel2; //Public
	int cars; //ZZCars inside

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnEnable(){
		cars = 0; //the cars still inside are entered again
	}

	void OnTriggerEnter(Collider c){
		if(c.gameObject.transform.tag == "ZZCar"){ //If car
			cars++;
			slowLevel2 = true;
		}
	}
	
	void OnTriggerExit(Collider c){
		if(c.gameObject.transform.tag == "ZZCar"){ //If car
			slowLevel2 = --cars > 0; //clear only when the last car has left
		}
	}
}
