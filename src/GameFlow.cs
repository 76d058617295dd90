/*
 * Moves this object with the car tagged car, keeps the arrow aimed at the mission trigger, and on
 * each entry into the collider named MissionTrigger moves that trigger to the next fixed point,
 * stepping gameFlow from 0 up to 3.
 */
using UnityEngine;

public class GameFlow : MonoBehaviour {
	public int gameFlow;
	public GameObject missionTrigger;
	public GameObject arrow;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!GameObject.FindWithTag("car"))
		{
		}
		else
		{
		gameObject.transform.position = GameObject.FindWithTag("car").transform.position;
		arrow.transform.LookAt(missionTrigger.transform.position);
		}
	switch(gameFlow)
	{
	case 0:
		break;
	case 1:
		break;
	case 2:
		break;
	default:
		break;
	}
	}
	void OnTriggerEnter(Collider c)
	{
		if(c.gameObject.name=="MissionTrigger")
		{
			// At 3 no branch matches, so the trigger stays at its last point.
			if(gameFlow==0)
			{
			missionTrigger.transform.position = new Vector3(2.4f, 0 ,197.4f);
			gameFlow=1;
			}
			else if(gameFlow==1)
			{
			missionTrigger.transform.position = new Vector3(35, 0 ,63);
			gameFlow=2;
			}
			else if(gameFlow==2)
			{
			missionTrigger.transform.position = new Vector3(68, 0 ,4);
			gameFlow=3;
			}
		}
	}
}
