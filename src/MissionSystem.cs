/*
 * Runs the mission flow for one driving scene, with the level number read from PlayerPrefs and a
 * per-level phase counter. Update does all the work. It sets up the chosen level once, counts the
 * mission timer down, and advances currentLevelPhase each time the static setTraffic flag is found
 * true, switching groups of level objects on and off. Each level's last phase calls
 * LevelEndCalculations every frame, which animates the score, money and time tallies and then
 * saves them. Running out of time or a crash calls GameOver instead. The static fields are shared
 * with other scripts, so Start resets them on every scene load.
 */
using UnityEngine;

public class MissionSystem : MonoBehaviour {
	
	/// <summary>
	/// Read from PlayerPrefs "currentLevel" in Start; it is zero-based, so the saved best score key
	/// uses currentLevel + 1.
	/// </summary>
	public static int currentLevel;
	/// <summary>
	/// Step counter inside the current level. Update advances it, and since it is public static,
	/// other classes can also set it.
	/// </summary>
	public static int currentLevelPhase;
	public static bool moveCars;
	public static bool isCrashed;
	public Camera animationCamera;//level 0 only
	public static bool isAmbulance;
	/// <summary>
	/// Guards each level's one-time setup block in phase 0. Start clears it because static values
	/// outlive a scene reload.
	/// </summary>
	public static bool updateOnce;
	/// <summary>
	/// Each phase advances only in a frame where this is true, and the same branch sets it back to
	/// false so one signal moves exactly one phase.
	/// </summary>
	public static bool setTraffic;
	public GameObject missionIndicator;
	public GameObject setTrafficTrigger,gameoverMenu,levelEndMenu,levelEndTrigger;
	public UISprite sprtSpeed,sprtFuel;
	public UILabel lblScore,lblMoney,lblTime,lblTotalMoney;
	public GameObject car7,defaultCar,ambulance;
	public GameObject levelStartPoint;
	public float levelTime;
	public UILabel lblLevelTime;
	/// <summary>
	/// True while the mission is running. It enables the countdown and the end tally, and is
	/// cleared once the tally has been saved.
	/// </summary>
	bool levelStarted;
	
	//Level Objects
	public GameObject[] level1,level2,level3,level4,level5,level6,level7,level8,level9,
	level10,level11,level12,level13;
	public GameObject[] deactiveAtEnd;
	public AudioClip audioCrash;
	bool audioCrashOnce;
	int maxPoint,maxMonet,maxTime;
	
	public UILabel lblLevelStartHelper;
	string assetString;
	public GameObject sprtHearth,steeringWheel,gameOverCamera;
	public UISprite panelBg,speedPanel,fuelPanel,timeBG,btnPause; 
	public GameObject btnFreeMoney;
	/// <summary>
	/// Starting time for each level, indexed by currentLevel and used as the base for score, money
	/// and time. The level setup writes it without the 15-second bonus that Update adds to
	/// levelTime.
	/// </summary>
	int[] levelTimes;
	bool timeScaleOnce;
	public GameObject heartObject;
	
	public UIButton btnEndRestart,btnEndMainMenu,btnEndSelectMission;
	/// <summary>
	/// When true, the countdown stops. LevelEndCalculations sets it so the remaining time stays
	/// fixed while the tally runs.
	/// </summary>
	bool canTimer;
	/// <summary>
	/// Makes the 15-second bonus at the end of Update apply only once per scene.
	/// </summary>
	bool addTimeOnce;
	public GameObject arrowHead,taxiTrigger;
	/// <summary>
	/// Sizes levelTimes by the "isPro" flag: 13 entries when it is 1, otherwise 10. It then resets
	/// the shared statics and picks HUD panel sprites from "selectedCar".
	/// </summary>
	void Start () {
		heartObject.SetActive(false);
		if(PlayerPrefs.GetInt("isPro") == 1){
			levelTimes = new int[13];
		}else{
			levelTimes = new int[10];
		}
		
		setTraffic = false;
		isCrashed = false;
		updateOnce = false;
		if(car7 != null){
			car7.rigidbody.isKinematic = false;
		}
		currentLevel = PlayerPrefs.GetInt("currentLevel");
		currentLevelPhase = 0;
		// Cars 0 to 3, 4 to 6 and 11 each get their own sprite pair. Any other value keeps
		// whatever sprites the panels already have.
		if(PlayerPrefs.GetInt("selectedCar") < 4){
			speedPanel.spriteName = "HızAmbulance";
			fuelPanel.spriteName = "BenzinAmbulance";
		}else if(PlayerPrefs.GetInt("selectedCar") >= 4 && PlayerPrefs.GetInt("selectedCar") < 7){
			speedPanel.spriteName = "Hız";
			fuelPanel.spriteName = "Benzin";
		}else if(PlayerPrefs.GetInt("selectedCar") == 11){
			speedPanel.spriteName = "HızF";
			fuelPanel.spriteName = "BenzinF";
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// Re-finds the player car by tag, and the two vehicle models by name, whenever a reference
		// is missing. The level setup below dereferences all three.
		if(car7 == null){
			car7 = GameObject.FindGameObjectWithTag("car");
		}
		
		if(defaultCar == null){
			defaultCar = GameObject.Find("defaultCar");
		}
		
		if(ambulance == null){
			ambulance = GameObject.Find("ambulance");
		}
		
		
		//Game Over Calculation
		if(levelStarted){
			// Counts down by frame time and shows whole seconds ("F0" rounds). Once the time is at
			// or below zero, GameOver runs in every frame and the time is clamped to 0.
			if(levelTime > 0){
				if(!canTimer){
					levelTime -= Time.deltaTime;
					lblLevelTime.text = string.Empty + levelTime.ToString("F0");
				}				
			}else{
				GameOver();
				Debug.Log("GameOver");
				levelTime = 0;
			}
		}
		
		// Skipped once the level end menu is showing, so a crash after finishing cannot turn the
		// result into a game over. GameOver repeats each frame while crashed, but the crash sound
		// plays only once.
		if(isCrashed && !levelEndMenu.activeSelf){
			GameOver();
			if(!audioCrashOnce){
				Camera.main.audio.PlayOneShot(audioCrash);
				audioCrashOnce = true;
			}			
		}
		
		// Each level follows the same pattern. Phase 0 does the one-time setup (vehicle, start
		// pose, time, first object group), later phases swap object groups when setTraffic fires,
		// and the last phase shows the end menu and runs the tally.
		if(currentLevel == 0){
			
			if(currentLevelPhase == 0){
				
				if(!updateOnce){
					isAmbulance = false;
					defaultCar.SetActive(true);
					ambulance.SetActive(false);
					levelTime = 200;
					levelTimes[0] = 200;
					levelStarted = true;
					animationCamera.enabled = true;
					car7.transform.position = new Vector3(109,2,177);
					car7.transform.localEulerAngles = new Vector3(0,180,0);
					level1[0].SetActive(true);
					moveCars = true;
					updateOnce = true;
				}
				// Runs every frame during phase 0 of level 0 and keeps the animation camera
				// enabled.
				LevelAnimation();
			}else if(currentLevelPhase == 1){
				if(setTraffic){
					level1[1].SetActive(true);
					setTraffic = false;
					currentLevelPhase ++;
				}
			}else if(currentLevelPhase == 2){
				
			}else if(currentLevelPhase == 3){
				// Runs every frame while in this phase. The car is made kinematic so it stops
				// responding to physics while the tally plays.
				levelEndMenu.SetActive(true);
				car7.rigidbody.isKinematic = true;
				DeactivateSprites();
				LevelEndCalculations();
			}
		}else if(currentLevel == 1){
			if(currentLevelPhase == 0){
				if(!updateOnce){
					isAmbulance = true;
					levelTime = 200;
					levelTimes[1] = 200;
					levelStarted = true;
					defaultCar.SetActive(true);
					ambulance.SetActive(false);
					car7.transform.position = new Vector3(22.6f,2,-164);
					car7.transform.localEulerAngles = new Vector3(0,0,0);
					levelStarted = true;
					moveCars = true;
					level2[0].SetActive(true);
					updateOnce = true;
				}
				
				// This check runs in the same frame as the setup, so a pending setTraffic moves
				// straight to phase 1.
				if(setTraffic){
					level2[0].SetActive(false);
					level2[1].SetActive(true);
					moveCars = true;
					currentLevelPhase ++;
					setTraffic = false;
				}
				
			}else if(currentLevelPhase == 1){
				if(setTraffic){
					level2[0].SetActive(false);
					level2[2].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 2){
				if(setTraffic){
					level2[1].SetActive(false);
					// The heart object, hidden in Start, appears only at this step of level 1.
					heartObject.SetActive(true);
					level2[3].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}
			else if(currentLevelPhase == 3){
				if(setTraffic){
					level2[2].SetActive(false);
					level2[4].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 4){
				if(setTraffic){
					level2[3].SetActive(false);
					level2[5].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 5){
				
			}else if(currentLevelPhase == 6){
				levelEndMenu.SetActive(true);
				car7.rigidbody.isKinematic = true;
				DeactivateSprites();
				LevelEndCalculations();
			}
			
			
			
		}else if(currentLevel == 2){
			if(currentLevelPhase == 0){
				if(!updateOnce){
					isAmbulance = false;
					levelTime = 70;
					levelTimes[2] = 70;
					levelStarted = true;
					car7.transform.position = new Vector3(-45f,2,-144);
					car7.transform.localEulerAngles = new Vector3(0,0,0);
					level3[0].SetActive(true);
					moveCars = true;
					defaultCar.SetActive(true);
					ambulance.SetActive(false);
					updateOnce = true;
				}
				if(setTraffic){
					level3[0].SetActive(false);
					level3[1].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 1){
				
			}else if(currentLevelPhase == 2){
				levelEndMenu.SetActive(true);
				car7.rigidbody.isKinematic = true;
				DeactivateSprites();
				LevelEndCalculations();
			}
			
		}else if(currentLevel == 3){
			
			if(currentLevelPhase == 0){
				if(!updateOnce){		
					isAmbulance = true;
					levelTime = 100;
					levelTimes[3] = 100;
					levelStarted = true;
					moveCars = true;
					car7.transform.position = new Vector3(18,2,-147);
					defaultCar.SetActive(true);
					ambulance.SetActive(false);
					car7.transform.localEulerAngles = new Vector3(0,0,0);
					level4[0].SetActive(true);
					updateOnce = true;
				}		
				if(setTraffic){
					level4[0].SetActive(false);
					level4[1].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 1){
				if(setTraffic){
					level4[1].SetActive(false);
					level4[2].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 2){
				// Shows the next group without hiding the previous one; level4[2] stays active
				// until the following phase.
				if(setTraffic){
					level4[3].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 3){
				if(setTraffic){
					level4[2].SetActive(false);
					level4[4].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 4){
				
			}else if(currentLevelPhase == 5){
				levelEndMenu.SetActive(true);
				car7.rigidbody.isKinematic = true;
				DeactivateSprites();
				LevelEndCalculations();
			}
		}else if(currentLevel == 4){			
			if(currentLevelPhase == 0){
				if(!updateOnce){
					isAmbulance = false;
					levelTime = 170;
					levelTimes[4] = 170;
					levelStarted  = true;
					moveCars = true;
					car7.transform.position = new Vector3(-45f,2,-144);
					defaultCar.SetActive(true);
					ambulance.SetActive(false);
					car7.transform.localEulerAngles = new Vector3(0,0,0);
					level5[0].SetActive(true);
					updateOnce = true;
				}		
				if(setTraffic){
					level5[0].SetActive(false);
					level5[1].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 1){
				if(setTraffic){
					level5[1].SetActive(false);
					level5[2].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 2){
				if(setTraffic){
					level5[2].SetActive(false);
					level5[3].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 3){
				
			}else if(currentLevelPhase == 4){
				levelEndMenu.SetActive(true);
				car7.rigidbody.isKinematic = true;
				DeactivateSprites();
				LevelEndCalculations();
			}
		}else if(currentLevel == 5){
			
			if(currentLevelPhase == 0){
				if(!updateOnce){
					isAmbulance = false;
					levelTime = 160;
					levelTimes[5] = 160;
					levelStarted = true;
					moveCars = true;
					car7.transform.position = new Vector3(92.5f,2,194);
					defaultCar.SetActive(true);
					ambulance.SetActive(false);
					car7.transform.localEulerAngles = new Vector3(0,90,0);
					level6[0].SetActive(true);
					updateOnce = true;
				}		
				// Level 5 alternates between adding a group and, one phase later, removing an
				// older one, so two or three groups can be active at once.
				if(setTraffic){
					level6[1].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 1){
				if(setTraffic){
					level6[0].SetActive(false);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 2){
				if(setTraffic){
					level6[2].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 3){
				if(setTraffic){
					level6[1].SetActive(false);
					level6[3].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 4){
				if(setTraffic){
					level6[2].SetActive(false);
					level6[4].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 5){
				if(setTraffic){
					level6[3].SetActive(false);
					level6[5].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 6){
				if(setTraffic){
					level6[4].SetActive(false);
					level6[6].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 7){
				
			}else if(currentLevelPhase == 8){
				levelEndMenu.SetActive(true);
				car7.rigidbody.isKinematic = true;
				DeactivateSprites();
				LevelEndCalculations();
			}
		}else if(currentLevel == 6){
			
			if(currentLevelPhase == 0){
				if(!updateOnce){
					isAmbulance = false;
					levelTime = 100;
					levelTimes[6] = 100;
					levelStarted = true;
					moveCars = true;
					car7.transform.position = new Vector3(92.5f,2,194);
					defaultCar.SetActive(true);
					ambulance.SetActive(false);
					car7.transform.localEulerAngles = new Vector3(0,90,0);
					level7[0].SetActive(true);
					updateOnce = true;
				}		
				// Same staggered pattern as level 5: each group stays visible for two phases
				// before it is switched off.
				if(setTraffic){
					level7[1].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 1){
				if(setTraffic){
					level7[1].SetActive(false);
					level7[2].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 2){
				if(setTraffic){
					level7[3].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 3){
				if(setTraffic){
					level7[2].SetActive(false);
					level7[4].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 4){
				if(setTraffic){
					level7[3].SetActive(false);
					level7[5].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 5){
				if(setTraffic){
					level7[4].SetActive(false);
					level7[6].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 6){
				
			}else if(currentLevelPhase == 7){
				levelEndMenu.SetActive(true);
				car7.rigidbody.isKinematic = true;
				DeactivateSprites();
				LevelEndCalculations();
			}
			
		}else if(currentLevel == 7){
			
			if(currentLevelPhase == 0){
				if(!updateOnce){
					isAmbulance = false;
					levelTime = 160;
					levelTimes[7] = 160;
					levelStarted = true;
					moveCars = true;
					car7.transform.position = new Vector3(113,2,175);
					defaultCar.SetActive(true);
					ambulance.SetActive(false);
					car7.transform.localEulerAngles = new Vector3(0,180,0);
					level8[0].SetActive(true);
					// Advances to phase 1 right after setup. There is no phase 1 branch, so the
					// level waits until the phase is set to 2.
					currentLevelPhase ++;
					updateOnce = true;
				}
				
			}else if(currentLevelPhase == 2){
				levelEndMenu.SetActive(true);
				car7.rigidbody.isKinematic = true;
				DeactivateSprites();
				LevelEndCalculations();
			}
			
		}else if(currentLevel == 8){
			
			if(currentLevelPhase == 0){
				if(!updateOnce){
					isAmbulance = true;
					levelTime = 130;
					levelTimes[8] = 130;
					levelStarted = true;
					defaultCar.SetActive(true);
					ambulance.SetActive(false);
					car7.transform.position = new Vector3(-11f,2,-147);
					car7.transform.localEulerAngles = new Vector3(0,0,0);
					levelStarted = true;
					moveCars = true;
					level9[0].SetActive(true);
					updateOnce = true;
				}		
				if(setTraffic){
					level9[0].SetActive(false);
					level9[1].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 1){
				
			}else if(currentLevelPhase == 2){
				levelEndMenu.SetActive(true);
				car7.rigidbody.isKinematic = true;
				DeactivateSprites();
				LevelEndCalculations();
			}
		}else if(currentLevel == 9){
			
			if(currentLevelPhase == 0){
				if(!updateOnce){
					isAmbulance = false;
					levelTime = 61;
					levelTimes[9] = 61;
					levelStarted = true;
					defaultCar.SetActive(true);
					ambulance.SetActive(false);
					car7.transform.position = new Vector3(-45.4f,3,-218);
					car7.transform.localEulerAngles = new Vector3(0,0,0);
					levelStarted = true;
					moveCars = true;
					// Only phase 0 has work for this level, and setTraffic is not checked here.
					// Phase 1 goes straight to the end screen.
					level10[0].SetActive(true);
					updateOnce = true;
				}
				
				
			}else if(currentLevelPhase == 1){
				levelEndMenu.SetActive(true);
				car7.rigidbody.isKinematic = true;
				DeactivateSprites();
				LevelEndCalculations();
			}
		}else if(currentLevel == 10){
			
			if(currentLevelPhase == 0){
				if(!updateOnce){
					isAmbulance = false;
					levelTime = 200;
					levelTimes[10] = 200;
					levelStarted = true;
					defaultCar.SetActive(true);
					ambulance.SetActive(false);
					car7.transform.position = new Vector3(-21f,3,9);
					car7.transform.localEulerAngles = new Vector3(0,90,0);
					levelStarted = true;
					moveCars = true;
					// Two groups start active together. Group 1 is switched off in phase 2,
					// together with group 2.
					level11[0].SetActive(true);
					level11[1].SetActive(true);
					updateOnce = true;
				}		
				if(setTraffic){
					level11[2].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 1){
				if(setTraffic){
					level11[3].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 2){
				if(setTraffic){
					level11[1].SetActive(false);
					level11[2].SetActive(false);
					level11[4].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 3){
				if(setTraffic){
					level11[3].SetActive(false);
					level11[5].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 4){
				if(setTraffic){
					level11[4].SetActive(false);
					level11[6].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}
			else if(currentLevelPhase == 5){
				// Consumes one more setTraffic signal without changing any objects before moving
				// to the end phase.
				if(setTraffic){
					
					currentLevelPhase ++;
					setTraffic = false;
				}
			}
			else if(currentLevelPhase == 6){
				
				levelEndMenu.SetActive(true);
				car7.rigidbody.isKinematic = true;
				DeactivateSprites();
				LevelEndCalculations();
			}
		}else if(currentLevel == 11){
			
			if(currentLevelPhase == 0){
				if(!updateOnce){
					isAmbulance = false;
					levelTime = 120;
					levelTimes[11] = 120;
					levelStarted = true;
					defaultCar.SetActive(true);
					ambulance.SetActive(false);
					car7.transform.position = new Vector3(-21f,3,-223);
					car7.transform.localEulerAngles = new Vector3(0,90,0);
					levelStarted = true;
					moveCars = true;
					level12[0].SetActive(true);
					level12[1].SetActive(true);
					updateOnce = true;
				}		
				if(setTraffic){
					level12[2].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 1){
				// Moves on unconditionally in the very next frame, so phase 1 lasts a single
				// frame.
				currentLevelPhase ++;
			}
			else if(currentLevelPhase == 2){
				if(setTraffic){
					level12[3].SetActive(true);
					level12[1].SetActive(false);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 3){
				if(setTraffic){
					level12[4].SetActive(true);
					level12[2].SetActive(false);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 4){
				if(setTraffic){
					level12[5].SetActive(true);
					level12[3].SetActive(false);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 5){
				if(setTraffic){
					level12[6].SetActive(true);
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 6){
				// One extra signal is needed here, with no object changes, before the end phase.
				if(setTraffic){
					
					currentLevelPhase ++;
					setTraffic = false;
				}
			}
			else if(currentLevelPhase == 7){
				
				levelEndMenu.SetActive(true);
				car7.rigidbody.isKinematic = true;
				DeactivateSprites();
				LevelEndCalculations();
			}
		}else if(currentLevel == 12){
			
			if(currentLevelPhase == 0){
				if(!updateOnce){
					isAmbulance = false;
					levelTime = 35;
					levelTimes[12] = 35;
					levelStarted = true;
					defaultCar.SetActive(true);
					ambulance.SetActive(false);
					car7.transform.position = new Vector3(-74,3,-107);
					car7.transform.localEulerAngles = new Vector3(0,90,0);
					levelStarted = true;
					moveCars = true;
					// Taxi level: each pickup signal moves the trigger to a new random spot and
					// adds time to both levelTime and the levelTimes[12] score base. For example,
					// after all seven signals the base is 35 + 6*25 + 20 = 205.
					arrowHead.SetActive(true);
					level13[0].SetActive(true);
					RandomTaxiTriggers();
					updateOnce = true;
				}		
				if(setTraffic){
					levelTime += 25;
					levelTimes[12] += 25;
					RandomTaxiTriggers();
					currentLevelPhase ++;
					setTraffic = false;
				}
			}
			// This is a separate if, so it runs in the same frame after phase 0 advances.
			// setTraffic has already been cleared by then, so one signal still moves only one
			// phase.
			if(currentLevelPhase == 1){
				if(setTraffic){
					RandomTaxiTriggers();
					levelTime += 25;
					levelTimes[12] += 25;
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 2){
				if(setTraffic){
					RandomTaxiTriggers();
					levelTime += 25;
					levelTimes[12] += 25;
					currentLevelPhase ++;
					setTraffic = false;
				}
			}
			else if(currentLevelPhase == 3){
				if(setTraffic){
					RandomTaxiTriggers();
					levelTime += 25;
					levelTimes[12] += 25;
					currentLevelPhase ++;
					setTraffic = false;
				}
			}
			else if(currentLevelPhase == 4){
				if(setTraffic){
					RandomTaxiTriggers();
					levelTime += 25;
					levelTimes[12] += 25;
					currentLevelPhase ++;
					setTraffic = false;
				}
			}
			else if(currentLevelPhase == 5){
				if(setTraffic){   
					RandomTaxiTriggers();
					// This step grants 20 seconds instead of 25.
					levelTime += 20;
					levelTimes[12] += 20;
					currentLevelPhase ++;
					setTraffic = false;
				}
			}else if(currentLevelPhase == 6){
				if(setTraffic){
					RandomTaxiTriggers();
					levelTime += 25;
					levelTimes[12] += 25;
					currentLevelPhase ++;
					setTraffic = false;
				}
			}
			else if(currentLevelPhase == 7){
				
				levelEndMenu.SetActive(true);
				car7.rigidbody.isKinematic = true;
				DeactivateSprites();
				LevelEndCalculations();
			}
		}
		
		// Runs at the end of the first Update, after the level setup has set levelTime. So a level
		// set to 70 actually starts at 85, while levelTimes keeps 70.
		if(!addTimeOnce){
			levelTime += 15;
			addTimeOnce = true;
		}
	}
	
	//Level 13 (Special) Taxi Mission Random Triggers
	void RandomTaxiTriggers(){
		taxiTrigger.SetActive(true);
		int controller = Random.Range(0,8);
		if(controller == 0){
			taxiTrigger.transform.position = new Vector3(Random.Range(-100,-66),2.3f,-112);
			taxiTrigger.transform.localEulerAngles = new Vector3(0,90,0);
		}else if(controller == 1){
			taxiTrigger.transform.position = new Vector3(-60.3f,2.3f,Random.Range(-202,-118));
			taxiTrigger.transform.localEulerAngles = new Vector3(0,180,0);
		}else if(controller == 2){
			taxiTrigger.transform.position = new Vector3(40,2.3f,Random.Range(-202,-118));
			taxiTrigger.transform.localEulerAngles = new Vector3(0,180,0);
		}else if(controller == 3){
			taxiTrigger.transform.position = new Vector3(60,2.3f,Random.Range(-202,-118));
			taxiTrigger.transform.localEulerAngles = new Vector3(0,0,0);
		}else if(controller == 4){
			taxiTrigger.transform.position = new Vector3(Random.Range(-36,34),2.3f,-91.6f);
			taxiTrigger.transform.localEulerAngles = new Vector3(0,-90,0);
		}else if(controller == 5){
			taxiTrigger.transform.position = new Vector3(Random.Range(-36,34),2.3f,4);
			taxiTrigger.transform.localEulerAngles = new Vector3(0,90,0);
		}else if(controller == 6){
			taxiTrigger.transform.position = new Vector3(Random.Range(-36,34),2.3f,24.6f);
			taxiTrigger.transform.localEulerAngles = new Vector3(0,-90,0);
		}else if(controller == 7){
			taxiTrigger.transform.position = new Vector3(60,2.3f,Random.Range(-87,0));
			taxiTrigger.transform.localEulerAngles = new Vector3(0,0,0);
		}
	}
	/// <summary>
	/// Shared by LevelEndCalculations and GameOver, so at most one interstitial attempt is made per
	/// scene, whichever screen comes first.
	/// </summary>
	bool displaySplashOnce;
	/// <summary>
	/// Called every frame in a level's final phase and drives a count-up animation. The score rises
	/// first, then money, then time, then total money. Each value snaps to its exact result when
	/// close and starts the next one. After the total is reached, it saves everything and sets
	/// levelStarted to false, which stops this block from running again.
	/// </summary>
	void LevelEndCalculations () {
		
		if(!displaySplashOnce){
			// Integer Random.Range(0,3) returns 0, 1 or 2, so the ad is tried about one time in
			// three, and never when "disableAds" is 1.
			if(Random.Range(0,3) == 2 && PlayerPrefs.GetInt("disableAds") != 1){
				AdMobAndroid.displayInterstital();
				AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
			}
			
			displaySplashOnce = true;
		}
		
		MobileCarController.canThrottle = false;
		canTimer = true;
		btnPause.enabled = false;
		// The end buttons stay disabled until the tally finishes, so the saves below are not
		// skipped by leaving early.
		if(levelStarted){
			btnEndRestart.enabled = false;
			btnEndSelectMission.enabled = false;
			btnEndMainMenu.enabled = false;
			
			if(!calculateScoreOnce){
				// Computed only once. The money and time targets are recomputed each frame, but
				// they stay constant because canTimer has frozen levelTime.
				tempScoreFinal = CalculateScore(levelTimes[currentLevel],Mathf.FloorToInt(levelTime));
				calculateScoreOnce = true;
			}
			
			// Steps by 100*(level+1) per frame until within 350 of the target. For example, a
			// target of 3050 on level index 2 rises by 300 a frame, reaches 2700 after 9 frames,
			// and snaps to 3050 on the tenth.
			if(tempScore < tempScoreFinal - 350){
				tempScore += 100 * (currentLevel + 1);
			}else{
				tempScore = tempScoreFinal;
				if(!cashSound1){
					Camera.main.audio.PlayOneShot(cashRegisterSound);
					cashSound1 = true;
				}
				
				// The coin sound plays on each money step. Steps are 10*(level+1) until within 100
				// of the target.
				if(tempMoney < CalculateMoney(levelTimes[currentLevel],Mathf.FloorToInt(levelTime)) - 100){
					tempMoney += 10 * (currentLevel + 1);
					Camera.main.audio.PlayOneShot(coinSound);
				}else{
					tempMoney = CalculateMoney(levelTimes[currentLevel],Mathf.FloorToInt(levelTime));
					if(!cashSound2){
						Camera.main.audio.PlayOneShot(cashRegisterSound);
						cashSound2 = true;
					}
					
					// CalculateTime gives time used, which is allotted minus remaining. It goes
					// negative if the remaining time exceeds the allotment, which the 15-second
					// bonus allows.
					if(tempTime < CalculateTime(levelTimes[currentLevel],Mathf.FloorToInt(levelTime)) - 10){
						tempTime += 5 * (currentLevel + 1);
					}else{
						tempTime = CalculateTime(levelTimes[currentLevel],Mathf.FloorToInt(levelTime));
						// Counts up from 0 toward the stored balance plus this run's money, in
						// steps of 200*(level+1) per frame.
						if(tempTotalMoney < tempMoney + PlayerPrefs.GetInt("totalMoney")){
							tempTotalMoney += 200 * (currentLevel + 1);
						}else{
							tempTotalMoney = tempMoney + PlayerPrefs.GetInt("totalMoney");
							if(!cashSound3){
								Camera.main.audio.PlayOneShot(cashRegisterSound);
								cashSound3 = true;
							}
							// The bonus is added only to the saved balance, not to the displayed
							// total. It is reset to 0 just below so it is not counted twice.
							PlayerPrefs.SetInt("totalMoney",(tempTotalMoney + PlayerTriggerControl.bonusAmount));
							// Keeps the higher of the saved and new score under "level" +
							// (currentLevel+1) + "Score", for example "level3Score" for index 2.
							if(PlayerPrefs.GetInt("level" + (currentLevel+1).ToString() + "Score") < tempScoreFinal){
								PlayerPrefs.SetInt("level" + (currentLevel+1).ToString() + "Score",tempScoreFinal);
							}
							btnEndRestart.enabled = true;
							btnEndSelectMission.enabled = true;
							btnEndMainMenu.enabled = true;
							PlayerTriggerControl.bonusAmount = 0;
							// Ends the tally. This also disables the countdown block in Update.
							levelStarted = false;
						}
					}
				}
				
			}
			lblTime.text = string.Empty + tempTime.ToString();
			lblScore.text = string.Empty + tempScore.ToString();
			lblMoney.text = string.Empty + tempMoney.ToString();
			lblTotalMoney.text = string.Empty + tempTotalMoney.ToString();
		}
	}
	
	
	/// <summary>
	/// Only keeps the animation camera enabled for level 0. Other levels do nothing here.
	/// </summary>
	void LevelAnimation(){
		if(currentLevel == 0){			
			animationCamera.enabled = true;	
		}
		
	}
	
	/// <summary>
	/// Runs every frame while time is out or the car is crashed. Apart from the single ad attempt,
	/// each call sets the same state again, so repeated calls change nothing further.
	/// </summary>
	void GameOver () {
		
		if(!displaySplashOnce){
			if(PlayerPrefs.GetInt("disableAds") != 1){
				// The same one-in-three chance as at level end, using value 1 instead of 2.
				if(Random.Range(0,3) == 1){
					AdMobAndroid.displayInterstital();
					AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
				}
			}				
			
			displaySplashOnce = true;
		}
		
		MobileCarController.canThrottle = false;
		gameOverCamera.SetActive(true);
		steeringWheel.SetActive(false);
		// Clearing the shared moveCars flag means that other scripts reading it see the mission as
		// stopped.
		moveCars = false;
		gameoverMenu.SetActive(true);
		car7.rigidbody.isKinematic = true;
		btnFreeMoney.SetActive(true);
		timeBG.enabled = false;
		btnPause.enabled = false;
		DeactivateSprites();
	}
	
	/// <summary>
	/// Hides the first five entries of deactiveAtEnd, so that array needs at least five elements,
	/// and also hides the steering wheel.
	/// </summary>
	void DeactivateSprites () {
		deactiveAtEnd[0].SetActive(false);
		deactiveAtEnd[1].SetActive(false);
		deactiveAtEnd[2].SetActive(false);
		deactiveAtEnd[3].SetActive(false);
		deactiveAtEnd[4].SetActive(false);
		steeringWheel.SetActive(false);
	}
	
	/// <summary>
	/// Adds the allotted time to the whole seconds remaining and scales by level. For example, 70
	/// allotted and 30 left on level index 2 gives (100*10)*3 + 50 = 3050.
	/// </summary>
	int CalculateScore (int leveltime,int completeTime) {
		return ((leveltime + completeTime) * 10) * (currentLevel + 1) + 50;
	}
	
	/// <summary>
	/// Same sum as the score without the +50, at 2 per second and scaled by level. For example, 70
	/// and 30 on level index 2 give 100*2*3 = 600.
	/// </summary>
	int CalculateMoney (int leveltime,int completeTime) {
		return ((leveltime + completeTime) * 2) * (currentLevel + 1);
	}
	
	/// <summary>
	/// Time used: allotted minus remaining. For example, 70 - 30 = 40.
	/// </summary>
	int CalculateTime (int leveltime,int completeTime) {
		return leveltime - completeTime;
	}
	
	/// <summary>
	/// Current displayed values of the end tally count-up, plus the cached final score. They start
	/// at 0 with each new component.
	/// </summary>
	int tempTime,tempScore,tempMoney,tempTotalMoney,tempScoreFinal;
	bool calculateScoreOnce;
	public AudioClip cashRegisterSound;
	public AudioClip coinSound;
	/// <summary>
	/// Each flag makes one stage's completion sound play only once, even though the tally runs
	/// every frame: score, then money, then total.
	/// </summary>
	bool cashSound1,cashSound2,cashSound3;
}
