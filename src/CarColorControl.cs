/*
 * Puts the chosen color texture on one material slot: outside the garage once at Start from the
 * saved carColor index, inside the garage every frame from ColorBoxButtonControl.carColor so the
 * preview follows each click.
 */
using UnityEngine;

public class CarColorControl : MonoBehaviour {
	public int materialNumber;
	public Texture2D[] colorTexture;
	// Use this for initialization
	void Start ()
	{
		if(Application.loadedLevelName=="03Garage")
		{
		}
		else
		{
		
			gameObject.renderer.materials[materialNumber].mainTexture= colorTexture[PlayerPrefs.GetInt("carColor")];
		}
	}
	
	// Update is called once per frame
	void Update () {
	if(Application.loadedLevelName=="03Garage")
		{
		gameObject.renderer.materials[materialNumber].mainTexture= colorTexture[ColorBoxButtonControl.carColor];
		}
	}
}
