/*
 * Holds per-level car spawn point, spawn rotation and weather flags.
 */
using UnityEngine;

public class Level : MonoBehaviour {

    public float carRotate;
    public Transform carInstantiatePoint;
    public bool night;
    public bool fog;
    public bool rain;
	// Use this for initialization
	void Start () {
	
	}
}
