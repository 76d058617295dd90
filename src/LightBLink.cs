/*
 * Pulses a lens flare's brightness up and down each frame. On objects tagged "signal" it moves
 * between 0 and 0.5 at 0.75 per second; on any other object it moves between 0 and 0.7 at 1 per
 * second.
 */
using UnityEngine;

public class LightBLink : MonoBehaviour
{
		bool goUp;
		public LensFlare flare;

		// Use this for initialization
		void Start ()
		{
				goUp = true;
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (gameObject.transform.tag == "signal") {
							// The direction flips only after a bound is crossed, so brightness can
							// overshoot by up to one frame's step.
							if (flare.brightness <= 0) {
									goUp = true;
							}
					
							if (flare.brightness >= 0.5f) {
									goUp = false;	
							}
					
							if (!goUp) {
									flare.brightness -= Time.deltaTime * 0.75f;
							} else {
									flare.brightness += Time.deltaTime * 0.75f;
							}

				} else {

						if (flare.brightness <= 0) {
								goUp = true;
						}
				
						if (flare.brightness >= 0.7f) {
								goUp = false;	
						}
				
						if (!goUp) {
								flare.brightness -= Time.deltaTime;
						} else {
								flare.brightness += Time.deltaTime;
						}
				}

		}
}
