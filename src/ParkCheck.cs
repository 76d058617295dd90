using UnityEngine;

public class ParkCheck : MonoBehaviour {

	public bool carInPosition = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider c)
	{

		if (c.gameObject.name == "PlayerTrigger") {
						carInPosition = true;

				}
		
	}

	void OnTriggerExit(Collider c)
	{

		if (c.gameObject.name == "PlayerTrigger") {
						carInPosition = false;

				}
		
		
	}

}
