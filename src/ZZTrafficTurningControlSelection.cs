using UnityEngine;


/// <summary>
/// Holds a list of target objects; the component has no behaviour of its own.
/// </summary>
public class ZZTrafficTurningControlSelection : MonoBehaviour {//Not used (not clear)

	public GameObject[] goToNext;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
