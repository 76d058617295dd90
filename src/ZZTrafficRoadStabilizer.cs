using UnityEngine;

/// <summary>
/// Marker placed after a turn. Cars entering it are snapped to turnEnd's position and yaw.
/// </summary>
public class ZZTrafficRoadStabilizer : MonoBehaviour {//This script stabilizes the road to avoid the sensor pop-up and also avoid the angle changes when cars are turning

	public GameObject turnEnd;//Next point where the car is going 
	public Vector3 finalRotation; //Car's final rotation 
	public Vector3 finalPosition; //Car's final position (For the turning)

	// Use this for initialization
	void Start () {
		// The marker mesh is only visible in the editor.
		gameObject.renderer.enabled = false;
		// Cached once in Start. Moving turnEnd afterwards does not change where cars are snapped.
		finalPosition = turnEnd.transform.position; //Gets the turn end position
		finalRotation = turnEnd.transform.localEulerAngles; //Gets the turn end rotation
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
