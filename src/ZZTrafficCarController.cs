using UnityEngine;

/// <summary>
/// Drives a traffic car along its local right axis. Each frame the speed comes from the nearest
/// front sensor that reports a car and from the current speed zone.
/// </summary>
public class ZZTrafficCarController : MonoBehaviour {
	public GameObject sensor_front_slowLevel1;
	public GameObject sensor_front_slowLevel2;
	public GameObject sensor_front_slowLevel3;
	public GameObject sensor_front_stop;
	public bool canMove;
	float speed; //Speed - Limit 8 - 
	public float calculatedSpeed; //Calculated speed @debugging@
	public float speedZoneSpeed; //Fast speed zone - Limit 14 - 
	bool inSpeedZone; //Is in speed zone?
	bool inSlowZone; // Is in slow zone? 
	bool turning; //Is the car turning?
	public float rotationSpeed; // Rotationspeed on chnanging lanes
	public Vector3 currentRotation; //Current rotation angle between nodes
	public GameObject toRotationObject; //To go 
	Vector3 firstPos; //Start position (the last favorite one) in the trafficzone
	Vector3 firstRot; //Start rotation (the last favorite one) in the trafficzone
	bool isWorking;
	// Use this for initialization
	void Start () {
		firstPos = gameObject.transform.position;
		firstRot = gameObject.transform.localEulerAngles;
		// Starts at the clear-road normal speed. The first frames move at 8 before any sensor has
		// been read.
		speed = 8;
		currentRotation = gameObject.transform.localEulerAngles;
	}
	
	// Update is called once per frame
	void Update () {
		if(isWorking){//if the car is in the trafficzone
		// Speed is in units per second, scaled by frame time. For example, 8 at 0.02 s gives a
		// 0.16-unit step.
		calculatedSpeed = Time.deltaTime * speed; //@debug@ 
		if(canMove){ //If the car can move
			// The move uses the speed chosen on the previous frame, so a new stop takes effect one
			// frame later.
			gameObject.transform.Translate(Vector3.right * calculatedSpeed); // Translate the car with the calculated speed
			// Sensors are ranked from nearest (stop) to farthest (level 1), and the first one set
			// wins. Speeds are fast/slow/normal: level 3 gives 4/2/3, level 2 gives 6/2/4, level 1
			// gives 9/3/6, clear gives 14/4/8. The fast zone is checked first, so inside both
			// zones the fast values apply.
			if(sensor_front_stop.GetComponent<ZZTrafficCar_Sensor_Front_Stop>().stop){
				speed = 0;
			}else{ if(sensor_front_slowLevel3.GetComponent<ZZTrafficCar_Sensor_Front_Slow_Level3>().slowLevel3){
					if(inSpeedZone){
						speed = 4;
					}else{ if(inSlowZone){
							speed = 2;
						}else{
							speed = 3;
						}
					}
				}else{ if(sensor_front_slowLevel2.GetComponent<ZZTrafficCar_Sensor_Front_Slow_Level2>().slowLevel2){
						if(inSpeedZone){
							speed = 6;
						}else{ if(inSlowZone){
								speed = 2;
							}else{
								speed = 4;
							}
						}
					}else{ if(sensor_front_slowLevel1.GetComponent<ZZTrafficCar_Sensor_Front_Slow_Level1>().slowLevel1){
							if(inSpeedZone){
								speed = 9;
							}else{ if(inSlowZone){
									speed = 3;
								}else{
									speed = 6;
								}
							}
						}else{
						if(inSpeedZone){
							speed = 14;
						}else{
							if(inSlowZone){
								speed = 4;
							}else{
								speed = 8; // Max Speed
							}
						}
					}
				}
			}
			}
			// Turning only advances while the car is working and can move.
			if(turning){ //if the car is turning
				Turning(); //call the method to turn
			}
		}
	}
	}
	void Turning(){//function to turn the car
		// The blend factor is deltaTime*rotationSpeed. Below 1 it eases toward the target
		// rotation; at 1 or more it snaps.
		gameObject.transform.rotation = Quaternion.Lerp(gameObject.transform.rotation,toRotationObject.transform.rotation, Time.deltaTime * rotationSpeed);
	}
	void DisableAllSensors(){ //function to disable sensors
		sensor_front_stop.SetActive(false);
		sensor_front_slowLevel1.SetActive(false);
		sensor_front_slowLevel2.SetActive(false);
		sensor_front_slowLevel3.SetActive(false);
	}
	
	void EnableAllSensors(){//function to enable all the sensors
		sensor_front_stop.SetActive(true);
		sensor_front_slowLevel1.SetActive(true);
		sensor_front_slowLevel2.SetActive(true);
		sensor_front_slowLevel3.SetActive(true);
	}
	/// <summary>
	/// Each check is independent, so one collider can match several branches.
	/// </summary>
	void OnTriggerEnter(Collider c){
		if(c.gameObject.tag == "ZZTurnEnd"){ //Triggers the end of the turn (On the center of the lane)
			EnableAllSensors();
			turning = false;
		}
		if(c.gameObject.name == "ZZSpeedZoneFast"){ //Entering fast speed zone
			inSpeedZone = true;
		}
		if(c.gameObject.name == "ZZSpeedZoneSlow"){ //Entering slow speed zone
			inSlowZone = true;
		}
		if(c.gameObject.tag == "ZZTurn"){ // Triggers the turn
			DisableAllSensors(); //To prevent the car to hit other cars when it is turning
			// The exit is read at the moment of entry. Junctions with several exits re-pick it
			// every second.
			toRotationObject = c.gameObject.GetComponent<ZZTrafficTurningControl>().goToNext; //Gets the desired turn 
			turning = true; //The car is turning
		}
		if(c.gameObject.tag == "ZZStabilize"){ //Stabilize the road
			EnableAllSensors();//Restart the sensors
			// Stabilize avoids the pop outs in the sensors and also avoids the angle changes when cars turning
			gameObject.transform.position = new Vector3(c.GetComponent<ZZTrafficRoadStabilizer>().finalPosition.x,c.GetComponent<ZZTrafficRoadStabilizer>().finalPosition.y,c.GetComponent<ZZTrafficRoadStabilizer>().finalPosition.z);
			// Only the yaw is taken from the turn end; x and z tilt are kept.
			gameObject.transform.localEulerAngles = new Vector3(transform.localEulerAngles.x,c.GetComponent<ZZTrafficRoadStabilizer>().finalRotation.y,transform.localEulerAngles.z);
		}
		if(c.gameObject.tag == "ZZTrafficArea"){ //If the car enters a traffic area, its signed as working traffic car
			isWorking = true;
		}
	}
	void OnTriggerExit(Collider c){
		if(c.gameObject.name == "ZZSpeedZoneFast"){ //Leaves the fast speed zone
			inSpeedZone = false;
		}
		if(c.gameObject.name == "ZZSpeedZoneSlow"){ //Leaves the slow speed zone
			inSlowZone = false;
		}
		if(c.gameObject.tag == "ZZTrafficArea"){ //If the car leaves the trafficarea, it is signed as not working
			isWorking = false;
			// Resets to the pose captured in Start. Movement stays off until a ZZTrafficArea
			// trigger is entered again.
			gameObject.transform.position = firstPos; //Sets the car to the last start position
			gameObject.transform.localEulerAngles = firstRot; //Sets the car to the last start rotation
		}
	}
}
