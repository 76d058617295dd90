using UnityEngine;

public class ArrowLookControl : MonoBehaviour {

	public GameObject trafficTrigger;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	gameObject.transform.LookAt(trafficTrigger.transform.position);
	}
}
