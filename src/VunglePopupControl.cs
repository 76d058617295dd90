/*
 * Animates a coin counter on a reward popup. It adds a fixed step each frame until a threshold is
 * reached, then shows the final amount for one second before hiding the popup. Pro players who
 * have not yet had their first grant count up to 50000, and totalMoney is set to 50000 with the
 * flag recorded; all other cases count to 250. Outside the "04NewCityLow" scene, the current scene
 * is reloaded when the popup closes.
 */
using UnityEngine;

public class VunglePopupControl : MonoBehaviour
{
		public UILabel lblCoins;
		private int coins;
		private float timer;
		private float timerCD;
		public AudioClip cashSound;
		private float waitTimer;
	
		// Use this for initialization
		void Start ()
		{
				waitTimer = 1f;
				timer = 0.5f;
				timerCD = 0.5f;
				
		
		}
	
		// Update is called once per frame
		void Update ()
		{

				if (PlayerPrefs.GetInt ("isPro") == 1) {
			
						if (PlayerPrefs.GetInt ("proGetFirstCoins") == 0) {
								// Counting is per frame, not per second: adding 1000 each frame
								// reaches 42000 after 42 frames, and the label then jumps to
								// 50000.
								if (coins < 42000) {
										coins += 1000;

										timer -= Time.deltaTime;
										if (timer <= 0) {
												timer = timerCD;
										}


								} else {
										coins = 50000;
										waitTimer -= Time.deltaTime;

										if (waitTimer <= 0) {
												gameObject.SetActive (false);
												if (Application.loadedLevelName != "04NewCityLow") {
														PlayerPrefs.SetInt ("proGetFirstCoins", 1);
														PlayerPrefs.SetInt ("totalMoney", 50000);
														Application.LoadLevel (Application.loadedLevel);
												}
										}


								}
						} else {
				
								// Steps of 5 reach 220 after 44 frames, and the display then jumps
								// to 250.
								if (coins < 220) {
										coins += 5;
										
										timer -= Time.deltaTime;
										if (timer <= 0) {
												timer = timerCD;
										}

								} else {
										coins = 250;
										waitTimer -= Time.deltaTime;
				
										if (waitTimer <= 0) {
												gameObject.SetActive (false);
												if (Application.loadedLevelName != "04NewCityLow") {
														Application.LoadLevel (Application.loadedLevel);
												}
										}
								}

						}

				} else {
				
						if (coins < 220) {
								coins += 5;
								
								timer -= Time.deltaTime;
								if (timer <= 0) {
										timer = timerCD;
								}

						} else {
								coins = 250;
								waitTimer -= Time.deltaTime;
				
								if (waitTimer <= 0) {
										gameObject.SetActive (false);
										if (Application.loadedLevelName != "04NewCityLow") {
												Application.LoadLevel (Application.loadedLevel);
										}
								}
						}
				}
				lblCoins.text = "" + coins.ToString ();
		}
}
