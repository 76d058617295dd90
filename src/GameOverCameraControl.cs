/*
 * Game over view: on the first frame the camera is placed beside the car tagged car, then each
 * frame it looks at the car and slides sideways so it circles it, while the object named
 * GameOverGuy is kept at the car plus the adjust offset, playing a looping attack animation
 * started once.
 */
using UnityEngine;

public class GameOverCameraControl : MonoBehaviour {
	GameObject mainCar;
	public GameObject gameOverGuy;
	public float adjustX;
	public float adjustY;
	public float adjustZ;
	bool animOnce;
	// Use this for initialization
	void Start ()
	{
	// Low quality mode shortens the far clip plane to 50 and widens the view to 80 degrees.
	if(PlayerPrefs.GetInt("qualityLow")==1)
		{
			gameObject.camera.farClipPlane = 50;
			gameObject.camera.fieldOfView = 80;
		}

	}
	
	// Update is called once per frame
	void Update ()
	{	
	if(mainCar ==null)
		{
		mainCar = GameObject.FindGameObjectWithTag("car");
		gameObject.transform.position = new Vector3(mainCar.transform.position.x +3,5,mainCar.transform.position.z+3);
		
		}
	else
		{
		transform.LookAt(mainCar.transform.position);
		transform.Translate(Vector3.right*Time.deltaTime);
		}
		
	if(gameOverGuy == null)
		{
			gameOverGuy = GameObject.Find("GameOverGuy");
		}
	else
		{
			gameOverGuy.transform.position = mainCar.transform.position+ new Vector3(adjustX, adjustY, adjustZ);
		if(animOnce==false)
			{
				gameOverGuy.animation.wrapMode = WrapMode.Loop;
				gameOverGuy.animation.CrossFade("attack_hand");
				animOnce = true;
			}
		}
	}
}
