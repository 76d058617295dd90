/*
 * Halts the parent traffic car while a ZZCar or the PlayerTrigger object enters its trigger, and
 * sets speed 5 and rotation back on exit.
 */
using UnityEngine;

public class TrafficCarFrontTriggerControl : MonoBehaviour {
	public GameObject parentObject;
	// Use this for initialization
	void Start () {
		parentObject = gameObject.transform.parent.gameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider c){
		// GetInt returns 0 for an unset key, so this also runs with no saved setting.
		if(PlayerPrefs.GetInt("qualityLow")==0){
		if(c.gameObject.tag == "ZZCar" || c.gameObject.name == "PlayerTrigger"){
			parentObject.GetComponent<NewTrafficCarControl>().speed = 0;
			parentObject.GetComponent<NewTrafficCarControl>().canRotate = false;
		}
	}
	}

	void OnTriggerExit(Collider c){
		if(PlayerPrefs.GetInt("qualityLow")==0){
		if(c.gameObject.tag == "ZZCar" || c.gameObject.name == "PlayerTrigger"){
			parentObject.GetComponent<NewTrafficCarControl>().speed = 5;
			parentObject.GetComponent<NewTrafficCarControl>().canRotate = true;
		}
		}
	}
}
