using UnityEngine;

public class MakeNeonNormal : MonoBehaviour {


	public UISprite sprtSpeed, sprtFuel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
