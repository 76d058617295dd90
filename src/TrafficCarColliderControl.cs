using UnityEngine;

public class TrafficCarColliderControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider c){
		if(c.gameObject.tag=="ZZRoadClosed")
		{
			// From then on physics ignores contacts between this car's collider and that
			// ZZRoadClosed collider.
			Physics.IgnoreCollision(gameObject.transform.collider, c);
		}
	}
}
