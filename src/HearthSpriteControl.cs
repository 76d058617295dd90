/*
 * Blinks a heart icon while MissionSystem.isAmbulance is true by swapping a small and a big sprite
 * every 0.3 seconds, and hides both sprites otherwise.
 */
using UnityEngine;

public class HearthSpriteControl : MonoBehaviour
{

		public UISprite smallHearth;
		public UISprite bigHearth;
		private float timer;
		private bool switchHearth;

		// Use this for initialization
		void Start ()
		{
				timer = 0.3f;
		}
	
		// Update is called once per frame
		void Update ()
		{

				timer -= Time.deltaTime;

				// When the flag is false the timer is not reset, so both sprites are hidden again
				// each frame until the flag turns true.
				if (timer <= 0) {
			
						if (MissionSystem.isAmbulance) {
				
								if (!switchHearth) {
										smallHearth.enabled = false;
										bigHearth.enabled = true;
										switchHearth = true;
								} else {
										smallHearth.enabled = true;
										bigHearth.enabled = false;
										switchHearth = false;
								}
				
								timer = 0.3f;
						} else {
								bigHearth.enabled = false;
								smallHearth.enabled = false;
						}
				}
		}
}
