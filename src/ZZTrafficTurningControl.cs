using UnityEngine;

/// <summary>
/// Turn trigger for a junction. Cars read goToNext as their rotation target when they enter.
/// </summary>
public class ZZTrafficTurningControl : MonoBehaviour { //This is the first control (behaves like the brain) to the traffiCarcontroller

	//This scrip also controls any decision in cross roads
	public bool isMoreThanOne;//If there are more than one way to go 
	public GameObject[] goToNextMore;////If so, choose the desired one 
	public GameObject goToNext; //If not, the target is the desired one
	public float turnSpeed; 
	float timer;
	int randomNum;


	// Use this for initialization
	void Start () {
		// Hides the trigger mesh while playing.
		gameObject.renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(isMoreThanOne){ //More than one
			timer -= Time.deltaTime;
			// timer starts at 0, so the first pick happens on the first frame, then once per
			// second.
			if(timer <= 0){
				// The integer overload excludes the maximum, so every index from 0 to Length-1 can
				// come up. The array must not be empty while isMoreThanOne is set.
				randomNum = Random.Range(0,goToNextMore.Length);
				goToNext = goToNextMore[randomNum]; //Select the next target on the array
				timer = 1;
			}
			
		}
	
	}
}
