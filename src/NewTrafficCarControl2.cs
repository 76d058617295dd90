/*
 * Moves a car's pivot object left along its local axis and picks its speed from trigger zones.
 * Staying in the back triggers lowers the speed in steps and the stop trigger halts it, while
 * leaving a zone clears its flag. Turn triggers start a right turn of the pivot to 90 degrees, and
 * TRF_End puts the pivot back at startPos and startAngle.
 */
using UnityEngine;

public class NewTrafficCarControl2 : MonoBehaviour {

	public bool cantMove = false;
	public bool slowDown = false;
	public bool slowDown2 = false;
	public bool slowDown3 = false;
	public float speed = 0;
	bool turnLeft;
	bool turnRight;
	bool getAngleOnce;
	public Transform startPos;
	public Vector3 startAngle;
	public GameObject pivotPoint;
	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
		// This uses the speed chosen in the previous frame, because speed is set after it.
		pivotPoint.transform.Translate (Vector3.left * Time.deltaTime * speed);
		
		// Speeds are 10 when free, 8 in the first zone only, 6 with the second and 2 with the
		// third; slowDown2 and slowDown3 matter only while slowDown is set.
		if (!cantMove) {

						if (!slowDown) {
								speed = 10;
						} else {
								if (slowDown2) {
										if (slowDown3) {
												speed = 2;
										} else {
												speed = 6;
										}
								} else {
										speed = 8;
								}
						}

				} else {
						speed = 0;
				}

		if (turnRight) {

						if (pivotPoint.transform.localEulerAngles.y < 90) {
								pivotPoint.transform.localEulerAngles += new Vector3 (0, Time.deltaTime * 150, 0);
						} else {
								pivotPoint.transform.localEulerAngles = new Vector3 (0, 90, 0);
								turnRight = false;
				}


		}

	
	}

	void OnTriggerEnter(Collider c)
	{

		// Random.Range with ints excludes the upper bound, so this gives 0 or 1 and turns right
		// half the time.
		if(c.gameObject.name == "Turn_Right_Straight" && Random.Range(0,2) == 1){

			turnRight = true;

		}

		if (c.gameObject.name == "Turn_Right")
		{

			turnRight = true;
		
		}
		if (c.gameObject.name == "TRF_End") {

			pivotPoint.transform.position = startPos.position;
			pivotPoint.transform.localEulerAngles = startAngle;
				}
		
	}


	void OnTriggerStay(Collider c)
	{
		if(c.gameObject.name == "TRF_CarBackTrigger"){
			
			slowDown = true;
			
		}
		
		if(c.gameObject.name == "TRF_CarBackTrigger2"){
			
			slowDown2 = true;
			
		}
		if(c.gameObject.name == "TRF_CarBackTrigger3"){
			
			slowDown3 = true;
			
		}
		
		if(c.gameObject.name == "TRF_CarBackStopTrigger"){
			
			cantMove = true;
			
		}
	}


	void OnTriggerExit(Collider c)
	{

		if(c.gameObject.name == "TRF_CarBackTrigger"){

			slowDown = false;
			
		}

		if(c.gameObject.name == "TRF_CarBackTrigger2"){
			
			slowDown2 = false;
			
		}
		
		if(c.gameObject.name == "TRF_CarBackTrigger3"){
			
			slowDown3 = false;
			
		}
		
		if(c.gameObject.name == "TRF_CarBackStopTrigger"){
			
			cantMove = false;
			
		}
				
	}
}
