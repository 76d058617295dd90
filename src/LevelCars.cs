using UnityEngine;

/// <summary>
/// Car prefabs; LevelLoader picks from CarsPro or Cars by the "selectedCar" preference.
/// </summary>
public class LevelCars : MonoBehaviour {

    public GameObject[] Cars;
    public GameObject[] CarsPro;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
