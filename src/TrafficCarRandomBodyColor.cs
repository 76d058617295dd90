using UnityEngine;

public class TrafficCarRandomBodyColor : MonoBehaviour {
	
	public Texture2D[] bodyUVTexture;
						   
	// Use this for initialization
	void Start () {
		// The integer overload excludes the maximum, so every texture can be chosen. The array
		// needs at least one entry.
		gameObject.renderer.material.mainTexture = bodyUVTexture[Random.Range(0,bodyUVTexture.Length)];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
