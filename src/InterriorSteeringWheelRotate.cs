/*
 * Turns the in-car steering wheel model each frame to match the player's steering input, keeping a
 * fixed 22.5 degree tilt on X.
 */
using UnityEngine;
using SimpleJSON;

public class InterriorSteeringWheelRotate : MonoBehaviour
{
		private SteeringWheelController controller;
		private float accSteer;
		// Use this for initialization
		void Start ()
		{
				controller = GameObject.Find ("SteeringWheel").GetComponent<SteeringWheelController> ();
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Control 0 mirrors the angle of the SteeringWheel controller. Otherwise device
				// tilt is clamped to ±1 and scaled to ±100 degrees; for example, acceleration.x of
				// 0.3 gives -30.
				if (PlayerPrefs.GetInt ("control") == 0) {
						gameObject.transform.localEulerAngles = new Vector3 (22.5f, 0, -controller.GetAngle ());
				} else {
						accSteer = -Input.acceleration.x;
						gameObject.transform.localEulerAngles = new Vector3 (22.5f, 0, Mathf.Clamp (accSteer, -1f, 1f) * 100);
				}
		}
}
