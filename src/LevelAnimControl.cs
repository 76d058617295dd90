/*
 * Runs the intro scene before a mission. It spawns the car for the current level and an idling
 * character, then after ten seconds loads the city gameplay scene asynchronously. The "isPro",
 * "currentLevel" and "selectedCar" preferences decide which car prefab is spawned, and the pro
 * flag also picks which city scene loads. Update counts the timer down, and the once flag makes
 * sure the load coroutine starts only a single time.
 */
using UnityEngine;
using System.Collections;

public class LevelAnimControl : MonoBehaviour
{

		public GameObject[] carObject;
		public GameObject[] carObjectPro;
		public GameObject manObject;
		public GameObject carPosition;
		public GameObject manPosition;
		private float timer;
		private bool once;
		/// <summary>
		/// Handle of the running scene load, kept so the coroutine can yield on it.
		/// </summary>
		private AsyncOperation async;

		// Use this for initialization
		void Start ()
		{

				// Low quality sets level 0 here, while the garage and level select scenes use
				// level 1.
				if (PlayerPrefs.GetInt ("qualityLow") == 1) {
						QualitySettings.SetQualityLevel (0);
				}


				if (PlayerPrefs.GetInt ("isPro") == 1) {

						// Levels 1, 3 and 8 force prefab 16, and levels 10 to 12 force prefabs 17
						// to 19. Any other level uses the player's selected car as the index.
						if (PlayerPrefs.GetInt ("currentLevel") == 1 || PlayerPrefs.GetInt ("currentLevel") == 3 ||
								PlayerPrefs.GetInt ("currentLevel") == 8) {
								Instantiate (carObjectPro [16], carPosition.transform.position, carPosition.transform.rotation);
						} else if (PlayerPrefs.GetInt ("currentLevel") == 10) {
								Instantiate (carObjectPro [17], carPosition.transform.position, carPosition.transform.rotation);
						} else if (PlayerPrefs.GetInt ("currentLevel") == 11) {	
								Instantiate (carObjectPro [18], carPosition.transform.position, carPosition.transform.rotation);
						} else if (PlayerPrefs.GetInt ("currentLevel") == 12) {	
								Instantiate (carObjectPro [19], carPosition.transform.position, carPosition.transform.rotation);
						} else {
								Instantiate (carObjectPro [PlayerPrefs.GetInt ("selectedCar")], carPosition.transform.position, carPosition.transform.rotation);
						}

				} else {
						// Without pro, levels 1, 3 and 8 force prefab 13 of carObject; other
						// levels are indexed by the selected car.
						if (PlayerPrefs.GetInt ("currentLevel") == 1 || PlayerPrefs.GetInt ("currentLevel") == 3 ||
								PlayerPrefs.GetInt ("currentLevel") == 8) {
								Instantiate (carObject [13], carPosition.transform.position, carPosition.transform.rotation);
						} else {
								Instantiate (carObject [PlayerPrefs.GetInt ("selectedCar")], carPosition.transform.position, carPosition.transform.rotation);
						}
				}

				GameObject o = Instantiate (manObject, manPosition.transform.position, manPosition.transform.rotation) as GameObject;	
				o.animation.wrapMode = WrapMode.Loop;
				o.animation.Play ("idle1");

				timer = 10;

		}
	
		// Update is called once per frame
		void Update ()
		{
				timer -= Time.deltaTime;

				// Without the once flag, every frame after the timer ran out would start another
				// load.
				if (timer <= 0 && once == false) {
						once = true;
						StartCoroutine (LoadGamePlay ());

				}


		}

		IEnumerator LoadGamePlay ()
		{
			

				if (PlayerPrefs.GetInt ("isPro") == 1) {
						async = Application.LoadLevelAsync ("04NewCityLowPro");
						yield return async;

				} else {
						async= Application.LoadLevelAsync ("04NewCityLow");
						yield return async;

				}


				Debug.Log ("Loading complete");



		}
}
