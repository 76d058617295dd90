/*
 * Parks a set of cars while area 2 is off: Start records each car's position and rotation, and
 * every frame that AreasControl.area2Active is false they are put back there and deactivated,
 * otherwise all are activated.
 */
using UnityEngine;

public class Area2Controller : MonoBehaviour {
	
	public GameObject[] cars;
	public Vector3[] carFirstPos;
	public Vector3[] carFirstRot;
	// Use this for initialization
	void Start () 
	{
		carFirstPos = new Vector3[cars.Length];
		carFirstRot = new Vector3[cars.Length];
		for(int i=0;i< cars.Length;i++)
		{
			carFirstPos[i] = cars[i].transform.position;
			carFirstRot[i] = cars[i].transform.localEulerAngles;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	if(AreasControl.area2Active==false)
		{
			for(int i=0;i< cars.Length;i++)
			{
			// Resetting on every inactive frame means the cars always reappear at their recorded
			// pose when the area turns on.
			cars[i].transform.position = carFirstPos[i];
			cars[i].transform.localEulerAngles = carFirstRot[i];
			cars[i].SetActive(false);

			}
		}
		else
		{
			for(int i=0;i< cars.Length;i++)
			{
			cars[i].SetActive(true);
			}
		}
		
	}
}
