using UnityEngine;

public class MoveSomething : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.position -= new Vector3(0,0,Time.deltaTime * 50) ;
	}
}
