using UnityEngine;

/// <summary>
/// Ranked after the stop, level 3 and level 2 sensors, so it only matters when those are clear.
/// Only ZZCar-tagged colliders count.
/// </summary>
public class ZZTrafficCar_Sensor_Front_Slow_Level1: MonoBehaviour {//This script checks if the car has to slow the speed a little bit (because there is a car in front)
	public bool slowLevel1; //Public 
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
			slowLevel1 = true;
		}
	}
	
	void OnTriggerExit(Collider c){
		if(c.gameObject.transform.tag == "ZZCar"){ //If car
			slowLevel1 = --cars > 0; //clear only when the last car has left
		}
	}
}
