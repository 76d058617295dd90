/*
 * Animates a pedestrian according to its object name. Walkers and runners play their loop while
 * moving forward and turning slowly in a circle, and fighters play an attack clip in place.
 */
using UnityEngine;

public class PedestrianControl : MonoBehaviour {

	bool isDead = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (!isDead) {
				if (gameObject.transform.name == "PDRWalking") {

			
						gameObject.animation.Play ("walk");
						// A walker moves 1.5 units and turns 10 degrees per second; a runner uses
						// 3.5 and 15.
						gameObject.transform.Translate (Vector3.forward * Time.deltaTime * 1.5f);
						gameObject.transform.localEulerAngles += new Vector3 (0, Time.deltaTime * 10, 0);
				}
		
				if (gameObject.transform.name == "PDRRunning") {
			
						gameObject.animation.Play ("run");
						gameObject.transform.Translate (Vector3.forward * Time.deltaTime * 3.5f);
						gameObject.transform.localEulerAngles += new Vector3 (0, Time.deltaTime * 15, 0);
				}

				if (gameObject.transform.name == "PDRFighting_kick") {
						
						gameObject.animation.Play ("attack_kick");

				}

				if (gameObject.transform.name == "PDRFighting_punch") {
						
						gameObject.animation.Play ("attack_hand");
						
				}

		}

	
	}

	void OnTriggerEnter(Collider c)
	{

		// Any collider tagged ZZCar kills the pedestrian; isDead stops all Update behaviour, so
		// the death clip stays the last one played.
		if (c.gameObject.tag == "ZZCar") {

			isDead = true;

			gameObject.animation.Play ("death backward");





				}
	}
}
