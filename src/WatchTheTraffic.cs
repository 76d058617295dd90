/*
 * Draws three buttons: two toggle the camera2 and camCar cameras, and the third reloads the
 * current level.
 */
using UnityEngine;

public class WatchTheTraffic : MonoBehaviour {
	public Camera camera2;
	public Camera camCar;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI(){
		if(GUI.Button(new Rect(10, 70, 100, 40), "Watch Traffic")){
			if(!camera2.enabled){
				camera2.enabled = true;
			}else{
				camera2.enabled = false;
			}
		}
		if(GUI.Button(new Rect(10, 0, 100, 40), "Watch TRF Car")){
			if(!camCar.enabled){
				camCar.enabled = true;
			}else{
				camCar.enabled = false;
			}
		}
	// Reloading by index restarts whichever scene is loaded.
	if(GUI.Button(new Rect(10, 30, 100, 40), "RESTART")){
			Application.LoadLevel(Application.loadedLevel);
		}
	}
}
