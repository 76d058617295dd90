/*
 * Handles the pause, continue, restart and main menu buttons by checking the name of the hovered
 * UI object on click. Pausing sets the time scale to zero and pauses audio.
 */
using UnityEngine;

public class PauseMenuControl : MonoBehaviour
{
		public GameObject pauseMenu;

		// Use this for initialization
		void Start ()
		{
				// A "sound" preference of 1 keeps audio paused for the whole scene, which is why
				// resuming only unpauses audio when the preference is not 1.
				if (PlayerPrefs.GetInt ("sound") == 1) {
						AudioListener.pause = true;
				}


		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		void OnClick ()
		{
		
				if (UICamera.hoveredObject.name == "btnPause") {
						pauseMenu.SetActive (true);
						AudioListener.pause = true;
						Time.timeScale = 0;
				}

				if (UICamera.hoveredObject.name == "btnContinue") {
						Time.timeScale = 1;
						if (PlayerPrefs.GetInt ("sound") != 1) {
								AudioListener.pause = false;
						}
						pauseMenu.SetActive (false);
				}
		
				if (UICamera.hoveredObject.name == "btnRestart") {
						Time.timeScale = 1;
						if (PlayerPrefs.GetInt ("sound") != 1) {
								AudioListener.pause = false;
						}
						Application.LoadLevel (Application.loadedLevel);
				}
				if (UICamera.hoveredObject.name == "btnMainMenu") {
						// The time scale must return to 1 before leaving, because loading a scene
						// does not reset it.
						Time.timeScale = 1;
						Application.LoadLevel ("00MainMenu");
				}
		}
}
