using UnityEngine;

/// <summary>
/// Outranks every slow sensor; while set the controller's speed is 0. Only ZZCar-tagged colliders
/// count.
/// </summary>
public class ZZTrafficCar_Sensor_Front_Stop : MonoBehaviour { //This script checks if the car has to stop (for safety)

	public bool stop; //Public 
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
			stop = true;
		}
	}
	
	void OnTriggerExit(Collider c){
		if(c.gameObject.transform.tag == "ZZCar"){ //If car
			stop = --cars > 0; //clear only when the last car has left
		}
	}
}
