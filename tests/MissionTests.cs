using System.Reflection;
using UnityEngine;
using Xunit;

public class MissionTests
{
	static GameObject[] Objects(string name, int count)
	{
		GameObject[] list = new GameObject[count];
		for (int i = 0; i < count; i++) { list[i] = new GameObject(name + i); list[i].SetActive(false); }
		return list;
	}

	// The city scene: the car, the player's trigger with its menus, and the mission system.
	static MissionSystem City(int level, out PlayerTriggerControl player)
	{
		Host.Reset();
		Application.LoadLevel("04NewCityLow");
		PlayerPrefs.SetInt("currentLevel", level);
		PlayerPrefs.SetInt("selectedCar", 5);
		Host.MainCamera();
		new GameObject("BonusCoin");
		Host.Sprite("sprtTurning");
		Host.Label("lblTurnMeter");
		MissionSystem mission = Host.Wire<MissionSystem>();
		mission.levelEndMenu.name = "LevelEndMenu";
		mission.gameoverMenu.name = "LevelGameOverMenu";
		mission.animationCamera = mission.gameObject.AddComponent<Camera>();
		mission.car7.tag = "car";
		mission.car7.AddComponent<Rigidbody>();
		foreach (FieldInfo f in typeof(MissionSystem).GetFields())
			if (f.FieldType == typeof(GameObject[])) f.SetValue(mission, Objects(f.Name, 8));
		player = Host.Add<PlayerTriggerControl>("PlayerTrigger");
		mission.gameOverCamera.SetActive(false);
		return mission;
	}

	static GameObject Trigger(string name, string tag = "Untagged")
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		return go;
	}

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
		Host.Enter(player, Trigger("SetTrafficTrigger"));
		Host.Frames(1);
		Assert.False(mission.level3[0].activeSelf);
		Assert.True(mission.level3[1].activeSelf);
		Host.Enter(player, Trigger("PointTrigger"));
		Assert.Equal(20, PlayerTriggerControl.bonusAmount);
		Host.Seconds(10f);
		Host.Enter(player, Trigger("LevelEndTrigger"));
		int left = Mathf.FloorToInt(mission.levelTime);
		Host.Seconds(5f);
		Assert.True(mission.levelEndMenu.activeSelf);
		Assert.True(mission.car7.rigidbody.isKinematic);
		Assert.False(MobileCarController.canThrottle);
		int money = (70 + left) * 2 * 3, score = (70 + left) * 10 * 3 + 50;
		Assert.Equal(1000 + money + 20, PlayerPrefs.GetInt("totalMoney"));
		Assert.Equal(score, PlayerPrefs.GetInt("level3Score"));
		Assert.Equal(money.ToString(), mission.lblMoney.text);
		Assert.Equal(score.ToString(), mission.lblScore.text);
		Assert.Equal((1000 + money).ToString(), mission.lblTotalMoney.text);
		Assert.True(mission.btnEndRestart.enabled && mission.btnEndMainMenu.enabled);
	}

	[Fact]
	public void CrashEndsTheGameWithOneCrashSound()
	{
		PlayerTriggerControl player;
		MissionSystem mission = City(2, out player);
		Host.Frames(1);
		Host.Enter(player, Trigger("Truck", "ZZCar"));
		Host.Frames(3);
		Assert.True(mission.gameoverMenu.activeSelf && mission.gameOverCamera.activeSelf && mission.btnFreeMoney.activeSelf);
		Assert.True(mission.car7.rigidbody.isKinematic);
		Assert.False(MissionSystem.moveCars || MobileCarController.canThrottle || mission.steeringWheel.activeSelf);
		Assert.False(mission.deactiveAtEnd[0].activeSelf);
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(Host.Log, "PlayOneShot"));
	}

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
		LevelAnimControl anim = Host.Wire<LevelAnimControl>();
		anim.carObject = Objects("free", 14);
		anim.carObjectPro = Objects("pro", 20);
		foreach (GameObject c in anim.carObject) c.SetActive(true);
		foreach (GameObject c in anim.carObjectPro) c.SetActive(true);
		anim.manObject.AddComponent<Animation>();
		Host.Frames(1);
		Assert.Contains("Animation.Play idle1", Host.Log);
		Assert.NotNull(GameObject.Find((pro == 1 ? "pro" : "free") + car + "(Clone)"));
		Host.Seconds(9.9f);
		Assert.Equal(pro == 1 ? "06LevelAnimPro" : "06LevelAnim", Application.loadedLevelName);
		Host.Seconds(0.2f);
		Assert.Equal(pro == 1 ? "04NewCityLowPro" : "04NewCityLow", Application.loadedLevelName);
	}

	[Fact]
	public void ParkingNeedsAllFourSensorsAndLeavingClearsThem()
	{
		Host.Reset();
		ParkControl park = Host.Wire<ParkControl>();
		park.gameObject.AddComponent<Renderer>();
		park.greenTexture = new Texture2D(2, 2);
		GameObject player = Trigger("PlayerTrigger");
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
		Host.Click(Host.Wire<PauseMenuControl>("btnMainMenu").gameObject);
		Assert.Equal("00MainMenu", Application.loadedLevelName);
	}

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
}
