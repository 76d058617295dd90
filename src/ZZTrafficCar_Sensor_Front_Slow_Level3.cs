using UnityEngine;

/// <summary>
/// The nearest slow sensor, outranked only by stop. Set and cleared only by ZZCar-tagged colliders.
/// </summary>
public class ZZTrafficCar_Sensor_Front_Slow_Level3 : MonoBehaviour { //This script checks if the car has to slow the speed a little even there is no car in front

	public bool slowLevel3; //Public 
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
			slowLevel3 = true;
		}
	}
	
	void OnTriggerExit(Collider c){
		if(c.gameObject.transform.tag == "ZZCar"){ //If car
			slowLevel3 = --cars > 0; //clear only when the last car has left
		}
	}
}
