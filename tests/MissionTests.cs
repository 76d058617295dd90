/*
 * Drives the city missions. City builds the car, the trigger objects, the menus and a
 * MissionSystem whose public GameObject[] fields each hold eight inactive objects. Play walks a
 * level by entering SetTrafficTrigger or LevelEndTrigger and checking which of that level's
 * objects are active. Further tests cover crash and time-out game over, taxi fares, the cut scene,
 * parking sensors, pause and end menus, and small HUD and prop scripts. Statics on MissionSystem,
 * PlayerTriggerControl and MobileCarController carry state between components, and each test calls
 * Host.Reset before setting them.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class MissionTests
{
	static GameObject[] Objects(string name, int count)
	{
		// Each object is named name plus its index (free0, free1, …) and starts inactive, so a
		// test can tell which ones the code under test turns on. The cut scene test finds a
		// spawned car by this name plus (Clone).
		GameObject[] list = new GameObject[count];
		for (int i = 0; i < count; i++) { list[i] = new GameObject(name + i); list[i].SetActive(false); }
		return list;
	}

	// The city scene: the car, the player's trigger with its menus, and the mission system.
	static MissionSystem City(int level, out PlayerTriggerControl player)
	{
		// Levels are zero-based: currentLevel 2 drives the level3 array and saves level3Score.
		// Indices of 10 and up are stored with isPro 1.
		Host.Reset();
		Application.LoadLevel("04NewCityLow");
		PlayerPrefs.SetInt("currentLevel", level);
		PlayerPrefs.SetInt("isPro", level >= 10 ? 1 : 0);
		PlayerPrefs.SetInt("selectedCar", 5);
		Host.MainCamera();
		new GameObject("BonusCoin");
		Host.Sprite("sprtTurning");
		Host.Label("lblTurnMeter");
		MissionSystem mission = Host.Wire<MissionSystem>();
		mission.levelEndMenu.name = "LevelEndMenu";
		mission.gameoverMenu.name = "LevelGameOverMenu";
		mission.animationCamera = mission.gameObject.AddComponent<Camera>();
		mission.animationCamera.enabled = false;
		mission.car7.tag = "car";
		mission.car7.AddComponent<Rigidbody>();
		// Reflection fills every public GameObject[] field, including the levelN arrays and
		// deactiveAtEnd, with eight inactive objects named after the field. This way every level's
		// phases exist before the first frame.
		foreach (FieldInfo f in typeof(MissionSystem).GetFields())
			if (f.FieldType == typeof(GameObject[])) f.SetValue(mission, Objects(f.Name, 8));
		player = Host.Add<PlayerTriggerControl>("PlayerTrigger");
		mission.gameOverCamera.SetActive(false);
		return mission;
	}

	/// <summary>
	/// At level index 2, the traffic trigger swaps phase 0 for phase 1 and the point trigger sets a
	/// bonus of 20. Reaching the end trigger then feeds the whole seconds left into the reward. The
	/// bonus goes into totalMoney but not into the money label or the total money label.
	/// </summary>
	[Fact]
	public void LevelThreeRunsPhaseByPhaseAndSavesScoreAndMoney()
	{
		PlayerTriggerControl player;
		MissionSystem mission = City(2, out player);
		PlayerPrefs.SetInt("totalMoney", 1000);
		Host.Frames(1);
		Assert.Equal(new Vector3(-45, 2, -144), mission.car7.transform.position);
		Assert.True(mission.level3[0].activeSelf && MissionSystem.moveCars && !MissionSystem.isAmbulance);
		Assert.False(GameObject.Find("LevelEndMenu") != null);
		Host.Enter(player, Host.Other("SetTrafficTrigger"));
		Host.Frames(1);
		Assert.False(mission.level3[0].activeSelf);
		Assert.True(mission.level3[1].activeSelf);
		Host.Enter(player, Host.Other("PointTrigger"));
		Assert.Equal(20, PlayerTriggerControl.bonusAmount);
		Host.Seconds(10f);
		Host.Enter(player, Host.Other("LevelEndTrigger"));
		// The time left is read and floored at the moment of contact, before the five-second wait
		// for the end menu.
		int left = Mathf.FloorToInt(mission.levelTime);
		Host.Seconds(5f);
		Assert.True(mission.levelEndMenu.activeSelf);
		Assert.True(mission.car7.rigidbody.isKinematic);
		Assert.False(MobileCarController.canThrottle);
		// For example, with left = 30, money is 100 × 2 × 3 = 600 and score is 100 × 10 × 3 + 50 =
		// 3050.
		int money = (70 + left) * 2 * 3, score = (70 + left) * 10 * 3 + 50;
		Assert.Equal(1000 + money + 20, PlayerPrefs.GetInt("totalMoney"));
		Assert.Equal(score, PlayerPrefs.GetInt("level3Score"));
		Assert.Equal(money.ToString(), mission.lblMoney.text);
		Assert.Equal(score.ToString(), mission.lblScore.text);
		Assert.Equal((1000 + money).ToString(), mission.lblTotalMoney.text);
		Assert.True(mission.btnEndRestart.enabled && mission.btnEndMainMenu.enabled);
	}

	// Each step: the contact (T SetTrafficTrigger, E LevelEndTrigger) and then the level's objects shown; the level ends after the last.
	static void Play(MissionSystem mission, PlayerTriggerControl player, int level, string steps)
	{
		// Phases for level index n live in the field named level(n + 1). A step is an optional T
		// or E prefix followed by the indices expected active, in ascending order. T12 means enter
		// SetTrafficTrigger, wait two frames, and then objects 1 and 2 must be the only active
		// ones; a bare 0 only checks the starting state.
		GameObject[] objects = (GameObject[])typeof(MissionSystem).GetField("level" + (level + 1)).GetValue(mission);
		foreach (string step in steps.Split(' '))
		{
			Assert.False(mission.levelEndMenu.activeSelf);
			if (step[0] == 'T' || step[0] == 'E') Host.Enter(player, Host.Other(step[0] == 'T' ? "SetTrafficTrigger" : "LevelEndTrigger"));
			Host.Frames(2);
			string shown = "";
			for (int i = 0; i < objects.Length; i++) if (objects[i].activeSelf) shown += i;
			Assert.Equal(step.TrimStart('T', 'E'), shown);
		}
		// Two frames after the last step the end menu must be open and the car kinematic, whether
		// or not that step touched LevelEndTrigger.
		Host.Frames(2);
		Assert.True(mission.levelEndMenu.activeSelf && mission.car7.rigidbody.isKinematic);
	}

	/// <summary>
	/// Each row gives the zero-based level, the expected car position and yaw, the base time,
	/// whether it is an ambulance mission, and the Play steps. levelTime is time + 15, so 200
	/// becomes 215. Levels 10 and 11 end on a repeated T step rather than E.
	/// </summary>
	[Theory]
	[InlineData(1, 22.6f, 2, -164, 0, 200, true, "0 T1 T12 T23 T34 T45 E45")]
	[InlineData(3, 18, 2, -147, 0, 100, true, "0 T1 T2 T23 T34 E34")]
	[InlineData(4, -45, 2, -144, 0, 170, false, "0 T1 T2 T3 E3")]
	[InlineData(5, 92.5f, 2, 194, 90, 160, false, "0 T01 T1 T12 T23 T34 T45 T56 E56")]
	[InlineData(6, 92.5f, 2, 194, 90, 100, false, "0 T01 T02 T023 T034 T045 T056 E056")]
	[InlineData(7, 113, 2, 175, 180, 160, false, "0 E0")]
	[InlineData(8, -11, 2, -147, 0, 130, true, "0 T1 E1")]
	[InlineData(9, -45.4f, 3, -218, 0, 61, false, "0 E0")]
	[InlineData(10, -21, 3, 9, 90, 200, false, "01 T012 T0123 T034 T045 T056 T056")]
	[InlineData(11, -21, 3, -223, 90, 120, false, "01 T012 T023 T034 T045 T0456 T0456")]
	public void EachLevelStartsInPlaceAndRunsItsPhases(int level, float x, float y, float z, float yaw, int time, bool ambulance, string steps)
	{
		PlayerTriggerControl player;
		MissionSystem mission = City(level, out player);
		// The flag is set to the opposite of the row, so the assertion below shows that starting
		// the level writes it rather than leaving the old value.
		MissionSystem.isAmbulance = !ambulance;
		Host.Frames(1);
		Assert.Equal(new Vector3(x, y, z), mission.car7.transform.position);
		Assert.Equal(yaw, mission.car7.transform.eulerAngles.y, 2);
		Assert.Equal(time + 15f, mission.levelTime);
		Assert.Equal(ambulance, MissionSystem.isAmbulance);
		Play(mission, player, level, steps);
	}

	/// <summary>
	/// Level index 0 plays an intro. After one frame the car stands at (109, 2, 177) facing 180°,
	/// levelTime is 215 and phase 1 is current. The UI and steering wheel show, the player model is
	/// hidden and the animation camera is off.
	/// </summary>
	[Fact]
	public void IntroEndsWhenTheAnimationCameraComesOn()
	{
		PlayerTriggerControl player;
		MissionSystem mission = City(0, out player);
		CharacterAnimation intro = Host.Wire<CharacterAnimation>();
		intro.gameObject.AddComponent<Animation>();
		intro.animationCamera = mission.animationCamera;
		intro.uiroot.SetActive(false);
		// Cleared first so that its true value below comes from the intro.
		MissionSystem.moveCars = false;
		Host.Frames(1);
		Assert.Equal(new Vector3(109, 2, 177), mission.car7.transform.position);
		Assert.Equal(180f, mission.car7.transform.eulerAngles.y, 2);
		Assert.Equal(215f, mission.levelTime);
		Assert.Equal(1, MissionSystem.currentLevelPhase);
		Assert.True(MissionSystem.moveCars && intro.uiroot.activeSelf && intro.steeringWheel.activeSelf && !intro.playerModel.activeSelf);
		Assert.False(mission.animationCamera.enabled);
		Assert.Contains("Animation.CrossFade idle1", Host.Log);
		Play(mission, player, 0, "0 T01 E01");
	}

	/// <summary>
	/// Level index 12 is a taxi run starting with 50 s. For each of seven fares the trigger must be
	/// active and on one of the street lines. Entering it adds 25 s (20 on the sixth fare, index
	/// 5), less the 0.02 s the stepped frame counts down. After the seventh fare the level ends.
	/// </summary>
	[Fact]
	public void TaxiFaresMoveTheTriggerAndAddTime()
	{
		PlayerTriggerControl player;
		MissionSystem mission = City(12, out player);
		mission.taxiTrigger.name = "SetTrafficTrigger";
		Host.Frames(1);
		Assert.Equal(new Vector3(-74, 3, -107), mission.car7.transform.position);
		Assert.Equal(90f, mission.car7.transform.eulerAngles.y, 2);
		Assert.Equal(50f, mission.levelTime);
		Assert.True(mission.arrowHead.activeSelf);
		for (int fare = 0; fare < 7; fare++)
		{
			Vector3 p = mission.taxiTrigger.transform.position;
			float x = p.x, z = p.z;
			Assert.True(mission.taxiTrigger.activeSelf);
			// Pickup points sit at y 2.3 on one of three sets of lines: z = −112 with x in [−100,
			// −66); x of −60.3, 40 or 60 with z in [−202, 0); or z of −91.6, 4 or 24.6 with x in
			// [−36, 34).
			Assert.True(p.y == 2.3f && ((z == -112 && x >= -100 && x < -66) || ((x == -60.3f || x == 40 || x == 60) && z >= -202 && z < 0) || ((z == -91.6f || z == 4 || z == 24.6f) && x >= -36 && x < 34)));
			float left = mission.levelTime;
			Host.Enter(player, mission.taxiTrigger);
			Host.Frames(1);
			Assert.Equal(left + (fare == 5 ? 20 : 25) - 0.02f, mission.levelTime, 3);
		}
		Host.Frames(2);
		Assert.True(mission.levelEndMenu.activeSelf);
	}

	/// <summary>
	/// While the trigger stays in each of the six zones, the turn sprite takes the matching name at
	/// the same position in the list. Leaving a zone hides both the sprite and the distance label.
	/// ZZMovement30 writes "30 m" and ZZMovement0 leaves the label empty. The bonus coin shown by
	/// PointTrigger hides between 0.9 and 1.1 s later.
	/// </summary>
	[Fact]
	public void PlayerTriggerShowsTurnsMetresAndTheBonusCoin()
	{
		PlayerTriggerControl player;
		City(2, out player);
		Host.Frames(1);
		string[] zones = { "ZZMovementRight", "ZZMovementStraight", "ZZMovementLeft", "ZZMovementBackLeft", "ZZMovementBackRight", "ZZMovementPark" };
		string[] sprites = { "sag-don", "duz", "sol-don", "sol-u-cekme", "sag-u-cekme", "parking" };
		for (int i = 0; i < zones.Length; i++)
		{
			Host.Enter(player, Host.Other(zones[i]), "OnTriggerStay");
			Assert.Equal(sprites[i], player.sprtTurning.spriteName);
			Assert.True(player.sprtTurning.enabled);
			Host.Enter(player, Host.Other(zones[i]), "OnTriggerExit");
			Assert.False(player.sprtTurning.enabled || player.lblTurnMeter.enabled);
		}
		Host.Enter(player, Host.Other("ZZMovementLeft"), "OnTriggerStay");
		Assert.True(player.lblTurnMeter.enabled);
		Host.Enter(player, Host.Other("ZZMovement30"), "OnTriggerStay");
		Assert.Equal("30 m", player.lblTurnMeter.text);
		Host.Enter(player, Host.Other("ZZMovement0"), "OnTriggerStay");
		Assert.Equal("", player.lblTurnMeter.text);
		Host.Enter(player, Host.Other("PointTrigger"));
		Assert.True(player.bonusCoin.activeSelf);
		Host.Seconds(0.9f);
		Assert.True(player.bonusCoin.activeSelf);
		Host.Seconds(0.2f);
		Assert.False(player.bonusCoin.activeSelf);
	}

	/// <summary>
	/// Hitting an object tagged ZZCar ends the game: the game over menu, the game over camera and
	/// the free money button show. Smoke appears at the main camera's spot, and that camera shakes
	/// and is back at (0, 9, 0) within a second. The game over camera uses far clip 50 and field of
	/// view 80 and circles about 5.2 from the car. The attacker stands one unit along x from the
	/// car and loops its animation, and the crash sound plays once.
	/// </summary>
	[Fact]
	public void CrashEndsTheGameWithOneCrashSound()
	{
		PlayerTriggerControl player;
		MissionSystem mission = City(2, out player);
		PlayerPrefs.SetInt("qualityLow", 1);
		Camera.main.gameObject.AddComponent<Lanrotec.UtilitiesExample.CameraShakeControl>().smoke = new GameObject("Smoke");
		Camera.main.transform.position = new Vector3(0, 9, 0);
		Camera over = mission.gameOverCamera.AddComponent<Camera>();
		GameOverCameraControl circle = mission.gameOverCamera.AddComponent<GameOverCameraControl>();
		circle.adjustX = 1;
		new GameObject("GameOverGuy").AddComponent<Animation>();
		Host.Frames(1);
		Host.Enter(player, Host.Other("Truck", "ZZCar"));
		Host.Frames(3);
		Assert.True(mission.gameoverMenu.activeSelf && mission.gameOverCamera.activeSelf && mission.btnFreeMoney.activeSelf);
		Assert.Equal(new Vector3(0, 9, 0), GameObject.Find("Smoke").transform.position);
		Assert.NotEqual(new Vector3(0, 9, 0), Camera.main.transform.position);
		Assert.True(over.farClipPlane == 50 && over.fieldOfView == 80);
		Vector3 start = over.transform.position;
		Host.Seconds(1f);
		Assert.Equal(new Vector3(0, 9, 0), Camera.main.transform.position);
		Assert.NotEqual(start, over.transform.position);
		Assert.Equal(5.2f, Vector3.Distance(over.transform.position, mission.car7.transform.position), 1);
		Assert.Equal(new Vector3(-44, 2, -144), GameObject.Find("GameOverGuy").transform.position);
		Assert.Equal(WrapMode.Loop, GameObject.Find("GameOverGuy").animation.wrapMode);
		Assert.Contains("Animation.CrossFade attack_hand", Host.Log);
		Assert.True(mission.car7.rigidbody.isKinematic);
		Assert.False(MissionSystem.moveCars || MobileCarController.canThrottle || mission.steeringWheel.activeSelf);
		Assert.False(mission.deactiveAtEnd[0].activeSelf);
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(Host.Log, "PlayOneShot"));
	}

	/// <summary>
	/// Level index 2 has 85 s. After 84 s the label reads 1 and no menu is open; once 85 s have
	/// passed the game over menu opens.
	/// </summary>
	[Fact]
	public void RunningOutOfTimeEndsTheGame()
	{
		PlayerTriggerControl player;
		MissionSystem mission = City(2, out player);
		Host.Seconds(84f);
		Assert.False(mission.gameoverMenu.activeSelf);
		Assert.Equal("1", mission.lblLevelTime.text);
		Host.Seconds(1.5f);
		Assert.True(mission.gameoverMenu.activeSelf);
	}

	/// <summary>
	/// The car shown depends on mode and level: free level 1 gives car 13, free level 4 gives car 6
	/// and pro level 11 gives car 18, each found by its clone's name. qualityLow 1, set only in the
	/// pro row, logs quality level 0. The city, in its Pro variant for pro, loads between 9.9 and
	/// 10.1 s.
	/// </summary>
	[Theory]
	[InlineData(0, 1, 13)]
	[InlineData(0, 4, 6)]
	[InlineData(1, 11, 18)]
	public void CutSceneShowsTheMissionCarThenLoadsTheCity(int pro, int level, int car)
	{
		Host.Reset();
		Application.LoadLevel(pro == 1 ? "06LevelAnimPro" : "06LevelAnim");
		PlayerPrefs.SetInt("isPro", pro);
		PlayerPrefs.SetInt("currentLevel", level);
		PlayerPrefs.SetInt("selectedCar", 6);
		PlayerPrefs.SetInt("qualityLow", pro);
		LevelAnimControl anim = Host.Wire<LevelAnimControl>();
		anim.carObject = Objects("free", 14);
		anim.carObjectPro = Objects("pro", 20);
		foreach (GameObject c in anim.carObject) c.SetActive(true);
		foreach (GameObject c in anim.carObjectPro) c.SetActive(true);
		anim.manObject.AddComponent<Animation>();
		Host.Frames(1);
		Assert.Contains("Animation.Play idle1", Host.Log);
		Assert.Equal(pro == 1, Host.Log.Contains("QualitySettings.SetQualityLevel 0"));
		Assert.NotNull(GameObject.Find((pro == 1 ? "pro" : "free") + car + "(Clone)"));
		Host.Seconds(9.9f);
		Assert.Equal(pro == 1 ? "06LevelAnimPro" : "06LevelAnim", Application.loadedLevelName);
		Host.Seconds(0.2f);
		Assert.Equal(pro == 1 ? "04NewCityLowPro" : "04NewCityLow", Application.loadedLevelName);
	}

	/// <summary>
	/// Parking needs all four sensors at once. After sensor 2 is left nothing is logged;
	/// re-entering it logs PARKED, swaps in the green texture and moves the level end trigger to a
	/// negative local height.
	/// </summary>
	[Fact]
	public void ParkingNeedsAllFourSensorsAndLeavingClearsThem()
	{
		Host.Reset();
		ParkControl park = Host.Wire<ParkControl>();
		park.gameObject.AddComponent<Renderer>();
		park.greenTexture = new Texture2D(2, 2);
		GameObject player = Host.Other("PlayerTrigger");
		foreach (ParkCheck s in new[] { park.parkSensor1, park.parkSensor2, park.parkSensor3, park.parkSensor4 }) Host.Enter(s, player);
		Host.Enter(park.parkSensor2, player, "OnTriggerExit");
		Host.Frames(1);
		Assert.False(park.parkSensor2.carInPosition);
		Assert.DoesNotContain("PARKED", Host.Log);
		Host.Enter(park.parkSensor2, player);
		Host.Frames(1);
		Assert.Contains("PARKED", Host.Log);
		Assert.Same(park.greenTexture, park.renderer.material.mainTexture);
		Assert.True(park.levelEndTrigger.transform.localPosition.y < 0f);
	}

	/// <summary>
	/// Pause sets timeScale to 0 and pauses audio, and continue restores both and hides the menu.
	/// Restart from a paused state reloads the city with timeScale 1 and audio on, destroying the
	/// old button, and the main menu button loads 00MainMenu.
	/// </summary>
	[Fact]
	public void PauseStopsTimeAndAudioUntilContinue()
	{
		Host.Reset();
		Application.LoadLevel("04NewCityLow");
		PauseMenuControl pause = Host.Wire<PauseMenuControl>("btnPause");
		pause.pauseMenu.SetActive(false);
		Host.Click(pause.gameObject);
		Assert.True(pause.pauseMenu.activeSelf && AudioListener.pause);
		Assert.Equal(0f, Time.timeScale);
		PauseMenuControl resume = Host.Wire<PauseMenuControl>("btnContinue");
		resume.pauseMenu = pause.pauseMenu;
		Host.Click(resume.gameObject);
		Assert.False(pause.pauseMenu.activeSelf || AudioListener.pause);
		Assert.Equal(1f, Time.timeScale);
		Host.Click(pause.gameObject);
		Host.Click(Host.Wire<PauseMenuControl>("btnRestart").gameObject);
		Host.Frames(1);
		Assert.True(pause == null && !AudioListener.pause && Time.timeScale == 1f);
		Assert.Equal("04NewCityLow", Application.loadedLevelName);
		Host.Click(Host.Wire<PauseMenuControl>("btnMainMenu").gameObject);
		Assert.Equal("00MainMenu", Application.loadedLevelName);
	}

	/// <summary>
	/// Play again loads build index 5, change mission loads 2 and main menu loads 1. All three
	/// destroy the banner, and only the last two show the interstitial.
	/// </summary>
	[Theory]
	[InlineData("btnPlayAgain", 5, false)]
	[InlineData("btnChangeMission", 2, true)]
	[InlineData("btnMainMenu", 1, true)]
	public void EndMenuButtonsLeaveTheMission(string button, int level, bool interstitial)
	{
		Host.Reset();
		Application.LoadLevel("04NewCityLow");
		Host.Click(Host.Add<MenuButtonControl>(button).gameObject);
		Host.Frames(1);
		Assert.Equal(level, Application.loadedLevel);
		Assert.Contains("destroyBanner", Host.Log);
		Assert.Equal(interstitial, Host.Log.Contains("displayInterstital"));
	}

	/// <summary>
	/// The clicks come at 0, 1 and 2.1 s. The second falls inside the two-second wait, so exactly
	/// two PlayOneShot calls are logged.
	/// </summary>
	[Fact]
	public void HornSoundsAtMostOnceEveryTwoSeconds()
	{
		Host.Reset();
		Host.MainCamera();
		HornControl horn = Host.Add<HornControl>("btnHorn");
		Host.Frames(1);
		Host.Click(horn.gameObject);
		Host.Seconds(1f);
		Host.Click(horn.gameObject);
		Host.Seconds(1.1f);
		Host.Click(horn.gameObject);
		Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(Host.Log, "PlayOneShot").Count);
	}

	/// <summary>
	/// Each MissionTrigger contact moves the trigger to the next of three waypoints. A fourth
	/// contact leaves it at the last one, and gameFlow stops at 3. After every contact and frame,
	/// the object sits on the car and the arrow looks at the trigger.
	/// </summary>
	[Fact]
	public void GameFlowMovesItsTriggerThroughThreeWaypoints()
	{
		Host.Reset();
		GameObject car = Host.Other("Car", "car");
		car.transform.position = new Vector3(0, 0, 190);
		GameFlow flow = Host.Wire<GameFlow>();
		Vector3[] points = { new Vector3(2.4f, 0, 197.4f), new Vector3(35, 0, 63), new Vector3(68, 0, 4), new Vector3(68, 0, 4) };
		foreach (Vector3 p in points)
		{
			Host.Enter(flow, Host.Other("MissionTrigger"));
			Host.Frames(1);
			Assert.Equal(p, flow.missionTrigger.transform.position);
			Assert.Equal(car.transform.position, flow.transform.position);
			Assert.Equal(Quaternion.LookRotation(p - flow.arrow.transform.position).eulerAngles, flow.arrow.transform.eulerAngles);
		}
		Assert.Equal(3, flow.gameFlow);
	}

	/// <summary>
	/// With the trigger at (10, 0, 0) the arrow turns to yaw 90. A contact from Car deactivates the
	/// arrow object.
	/// </summary>
	[Fact]
	public void ArrowFacesItsTriggerAndHidesOnContact()
	{
		Host.Reset();
		ArrowLookControl look = Host.Wire<ArrowLookControl>();
		look.trafficTrigger.transform.position = new Vector3(10, 0, 0);
		ArrowCollider hide = look.gameObject.AddComponent<ArrowCollider>();
		Host.Frames(1);
		Assert.Equal(90f, look.transform.eulerAngles.y, 2);
		Host.Enter(hide, Host.Other("Car"));
		Assert.False(look.gameObject.activeSelf);
	}

	/// <summary>
	/// Among these rows the hospital shows only for level 1. The barrier stays active for levels 1
	/// and 2 and is gone on level 9.
	/// </summary>
	[Theory]
	[InlineData(1, true, true)]
	[InlineData(2, false, true)]
	[InlineData(9, false, false)]
	public void HospitalShowsOnAmbulanceLevelsAndTheBarrierOpensOnLevelNine(int level, bool hospital, bool barrier)
	{
		Host.Reset();
		PlayerPrefs.SetInt("currentLevel", level);
		MissionSystem.currentLevel = level;
		LevelHelperControl helper = Host.Wire<LevelHelperControl>();
		helper.hospitalBuilding.SetActive(false);
		GameObject wall = Host.Add<RemoveBarrier>("Barrier").gameObject;
		Host.Frames(1);
		Assert.Equal(hospital, helper.hospitalBuilding.activeSelf);
		Assert.Equal(barrier, wall.activeSelf);
	}

	/// <summary>
	/// While isAmbulance is set the two hearts alternate, big at 0.35 s and small at 0.65 s.
	/// Clearing the flag hides both within 0.3 s.
	/// </summary>
	[Fact]
	public void HeartBlinksOnlyInAmbulanceMissions()
	{
		Host.Reset();
		MissionSystem.isAmbulance = true;
		HearthSpriteControl heart = Host.Wire<HearthSpriteControl>();
		Host.Seconds(0.35f);
		Assert.True(heart.bigHearth.enabled && !heart.smallHearth.enabled);
		Host.Seconds(0.3f);
		Assert.True(heart.smallHearth.enabled && !heart.bigHearth.enabled);
		MissionSystem.isAmbulance = false;
		Host.Seconds(0.3f);
		Assert.False(heart.smallHearth.enabled || heart.bigHearth.enabled);
	}

	/// <summary>
	/// The buttons start transparent. Once a menu becomes active they wait 3 s and then fade in,
	/// half visible 0.5 s into the fade.
	/// </summary>
	[Fact]
	public void EndButtonsFadeInThreeSecondsAfterAMenuOpens()
	{
		Host.Reset();
		MissionFailedControl fail = Host.Wire<MissionFailedControl>();
		fail.missionFailMenu.SetActive(false);
		fail.levelEndMenu.SetActive(false);
		Host.Frames(1);
		Assert.Equal(0f, fail.btnMainMenu.alpha);
		fail.levelEndMenu.SetActive(true);
		Host.Seconds(3f);
		Assert.Equal(0f, fail.btnMainPlayAgainEnd.alpha);
		Host.Seconds(0.5f);
		Assert.Equal(0.5f, fail.btnSelectMission.alpha, 2);
	}

	/// <summary>
	/// The siren object starts hidden, and each click flips it.
	/// </summary>
	[Fact]
	public void SirenButtonTogglesTheSiren()
	{
		Host.Reset();
		PanelButtonControl siren = Host.Wire<PanelButtonControl>("btnSiren");
		Host.Frames(1);
		Assert.False(siren.sirenObject.activeSelf);
		Host.Click(siren.gameObject);
		Host.Frames(1);
		Assert.True(siren.sirenObject.activeSelf);
		Host.Click(siren.gameObject);
		Host.Frames(1);
		Assert.False(siren.sirenObject.activeSelf);
	}

	/// <summary>
	/// After 0.2 s the camera animation is set to play once, the nurse's right anchor is 1230 and
	/// the panel's top anchor is 0. The two car groups have moved 0.6 along z in the direction of
	/// their moveDir. By 2.2 s the nurse has slid to anchors 1152–1420 and the panel to
	/// −1409–−1135.
	/// </summary>
	[Fact]
	public void CutSceneSlidesTheNurseThenThePanelAndMovesTheCars()
	{
		Host.Reset();
		Host.MainCamera().gameObject.AddComponent<Animation>();
		Host.Add<LevelAnimCamControl>("AnimCam");
		LevelAnimHelperAnimationControl helper = Host.Wire<LevelAnimHelperAnimationControl>();
		LevelAnimMoveCars back = Host.Add<LevelAnimMoveCars>("Back");
		back.moveDir = -1;
		Host.Add<LevelAnimMoveCars>("Ahead").moveDir = 1;
		Host.Seconds(0.2f);
		Assert.Equal(WrapMode.Once, Camera.main.animation.wrapMode);
		Assert.Equal(1230, helper.nurseSprite.rightAnchor.absolute);
		Assert.Equal(0, helper.talkPanel.topAnchor.absolute);
		Assert.Equal(-0.6f, back.transform.position.z, 3);
		Assert.Equal(0.6f, GameObject.Find("Ahead").transform.position.z, 3);
		Host.Seconds(2f);
		Assert.True(helper.nurseSprite.leftAnchor.absolute == 1152 && helper.nurseSprite.rightAnchor.absolute == 1420);
		Assert.True(helper.talkPanel.bottomAnchor.absolute == -1409 && helper.talkPanel.topAnchor.absolute == -1135);
	}
}
