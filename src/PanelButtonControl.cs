/*
 * Toggles a siren. OnClick flips isSirenOn when the hovered UI object is btnSiren, and each frame
 * the btnSiren object shows or hides sirenObject to match.
 */
using UnityEngine;

public class PanelButtonControl : MonoBehaviour {

	public GameObject sirenObject;
	public AudioClip sirenSound;
	bool isSirenOn = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (gameObject.transform.name == "btnSiren") {

						if (isSirenOn) {

								sirenObject.SetActive (true);
				
						} else {
				
								sirenObject.SetActive (false);
				
						}
		


				}
	}

	void OnClick () {
		
		if (UICamera.hoveredObject.name == "btnSiren") {
						
						if (!isSirenOn) {
								isSirenOn = true;
						} else {
								isSirenOn = false;
						}
						

				}


		
	
	}
	

}
