/*
 * Ends the intro and starts play: once animationCamera is seen enabled, cars are set moving, the
 * player model is hidden, the idle animation is crossfaded, the mission phase is set to 1, and the
 * UI and steering wheel are shown.
 */
using UnityEngine;

public class CharacterAnimation : MonoBehaviour {
	public Camera animationCamera;
	public GameObject uiroot;
	public GameObject steeringWheel;
	public GameObject playerModel;
	int animationPhase;
	float animTime;
	// Use this for initialization
	void Start () {
	animTime = 5;
	}
	
	// Update is called once per frame
	void Update () {
	if(animationCamera.enabled == true)
		{

			MissionSystem.moveCars = true;
			playerModel.SetActive(false);
			gameObject.animation.CrossFade("idle1");
			MissionSystem.currentLevelPhase=1;
			uiroot.SetActive(true);
			steeringWheel.SetActive(true);
			animationPhase=0;
			
			// Disabling the camera last keeps the handover from running again next frame;
			// EndAnimation performs the same steps without the check.
			animationCamera.enabled=false;
		}
	}
	void EndAnimation()
	{
		
			MissionSystem.moveCars = true;
			playerModel.SetActive(false);
			gameObject.animation.CrossFade("idle1");
			MissionSystem.currentLevelPhase=1;
			uiroot.SetActive(true);
			steeringWheel.SetActive(true);
			animationPhase=0;
			
			animationCamera.enabled=false;
		
	}
}
