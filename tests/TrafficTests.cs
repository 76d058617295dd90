/*
 * Checks traffic, pedestrian and scenery scripts by placing objects with set names and tags,
 * feeding trigger events and stepping the host clock. A lane car's speed depends on being inside a
 * traffic area, on the front sensors that hold a car, and on any speed zone it is in. Step
 * measures that speed from one 0.1-second frame of x movement. Tests that use Random set
 * Random.seed first, so the junction and spawner choices repeat. SceneryTests sends some trigger
 * messages straight to the car by collider name.
 */
using UnityEngine;
using Xunit;

public class TrafficTests
{
	// A lane car with its four front sensors as children.
	static ZZTrafficCarController LaneCar()
	{
		ZZTrafficCarController car = Host.Add<ZZTrafficCarController>("TrafficCar");
		car.sensor_front_stop = new GameObject("Stop"); car.sensor_front_stop.AddComponent<ZZTrafficCar_Sensor_Front_Stop>();
		car.sensor_front_slowLevel3 = new GameObject("Slow3"); car.sensor_front_slowLevel3.AddComponent<ZZTrafficCar_Sensor_Front_Slow_Level3>();
		car.sensor_front_slowLevel2 = new GameObject("Slow2"); car.sensor_front_slowLevel2.AddComponent<ZZTrafficCar_Sensor_Front_Slow_Level2>();
		car.sensor_front_slowLevel1 = new GameObject("Slow1"); car.sensor_front_slowLevel1.AddComponent<ZZTrafficCar_Sensor_Front_Slow_Level1>();
		// canMove is set so that only the trigger checks below decide whether the car moves.
		car.canMove = true;
		return car;
	}

	static float Step(ZZTrafficCarController car)
	{
		float x = car.transform.position.x;
		Host.Frames(1, 0.1f);
		// Speed in units per second: a move of 0.8 along x in the 0.1-second frame reads as 8.
		return (car.transform.position.x - x) / 0.1f;
	}

	[Fact]
	public void LaneCarMovesOnlyInsideATrafficAreaAtTheSpeedOfItsNearestSensorAndZone()
	{
		Host.Reset();
		ZZTrafficCarController car = LaneCar();
		GameObject area = Host.Other("Area", "ZZTrafficArea"), other = Host.Other("Car", "ZZCar");
		// Outside a ZZTrafficArea the car stays still; entering one gives the base speed 8.
		Assert.Equal(0f, Step(car), 3);
		Host.Enter(car, area);
		Assert.Equal(8f, Step(car), 3);
		Host.Enter(car.sensor_front_slowLevel1.GetComponent<ZZTrafficCar_Sensor_Front_Slow_Level1>(), other);
		// Only an object tagged ZZCar slows the car; the untagged Wall changes nothing. The first
		// Step lets the new speed take hold and only the second is measured, here 6.
		Host.Enter(car.sensor_front_slowLevel1.GetComponent<ZZTrafficCar_Sensor_Front_Slow_Level1>(), Host.Other("Wall"));
		Step(car);
		Assert.Equal(6f, Step(car), 3);
		// A ZZSpeedZoneFast entry lifts the speed to 9.
		Host.Enter(car, Host.Other("ZZSpeedZoneFast"));
		Step(car);
		Assert.Equal(9f, Step(car), 3);
		// A car in the level-2 sensor brings the speed back to 6 even inside the fast zone.
		Host.Enter(car.sensor_front_slowLevel2.GetComponent<ZZTrafficCar_Sensor_Front_Slow_Level2>(), other);
		Step(car);
		Assert.Equal(6f, Step(car), 3);
		ZZTrafficCar_Sensor_Front_Stop stop = car.sensor_front_stop.GetComponent<ZZTrafficCar_Sensor_Front_Stop>();
		GameObject second = Host.Other("Car2", "ZZCar");
		// Two cars enter the stop sensor and one leaves. The car stays at 0, so one exit does not
		// release it while another car remains inside.
		Host.Enter(stop, other);
		Host.Enter(stop, second);
		Host.Enter(stop, other, "OnTriggerExit");
		Step(car);
		Assert.Equal(0f, Step(car), 3);
		Host.Enter(stop, second, "OnTriggerExit");
		Host.Enter(car, Host.Other("ZZSpeedZoneFast"), "OnTriggerExit");
		// With the stop sensor clear and the fast zone left, a ZZSpeedZoneSlow entry gives 2.
		Host.Enter(car, Host.Other("ZZSpeedZoneSlow"));
		Step(car);
		Assert.Equal(2f, Step(car), 3);
		// Leaving the area sends the car back to the origin and stops it.
		Host.Enter(car, area, "OnTriggerExit");
		Assert.Equal(Vector3.zero, car.transform.position);
		Assert.Equal(0f, Step(car), 3);
	}

	[Fact]
	public void TurnsSwitchTheSensorsOffAndStabilizersSnapTheCar()
	{
		Host.Reset();
		ZZTrafficCarController car = LaneCar();
		car.rotationSpeed = 100;
		GameObject turn = Host.Other("Turn", "ZZTurn");
		turn.AddComponent<Renderer>();
		// The junction's exit faces yaw 90; with rotationSpeed 100 the car has reached it after
		// one frame.
		ZZTrafficTurningControl junction = turn.AddComponent<ZZTrafficTurningControl>();
		junction.goToNext = new GameObject("Exit");
		junction.goToNext.transform.eulerAngles = new Vector3(0, 90, 0);
		GameObject stab = Host.Other("Stab", "ZZStabilize");
		stab.AddComponent<Renderer>();
		ZZTrafficRoadStabilizer stabilizer = stab.AddComponent<ZZTrafficRoadStabilizer>();
		stabilizer.turnEnd = new GameObject("End");
		stabilizer.turnEnd.transform.position = new Vector3(3, 0, 4);
		stabilizer.turnEnd.transform.eulerAngles = new Vector3(0, 180, 0);
		// The first frame hides both marker renderers.
		Host.Frames(1);
		Assert.False(turn.GetComponent<Renderer>().enabled || stab.GetComponent<Renderer>().enabled);
		Host.Enter(car, Host.Other("Area", "ZZTrafficArea"));
		// Entering a turn switches the stop sensor off while the car steers toward goToNext.
		Host.Enter(car, turn);
		Assert.False(car.sensor_front_stop.activeSelf);
		Host.Frames(1);
		Assert.Equal(90f, car.transform.eulerAngles.y, 1);
		// The stabilizer turns the sensors back on and snaps the car to turnEnd's position (3, 0,
		// 4) and yaw 180.
		Host.Enter(car, stab);
		Assert.True(car.sensor_front_slowLevel1.activeSelf);
		Assert.Equal(new Vector3(3, 0, 4), car.transform.position);
		Assert.Equal(180f, car.transform.localEulerAngles.y, 2);
	}

	[Fact]
	public void JunctionWithSeveralExitsPicksOneEverySecond()
	{
		Host.Reset();
		// With this seed, 30 one-second steps must pick each of the three exits at least once.
		Random.seed = 7;
		ZZTrafficTurningControl junction = Host.Add<ZZTrafficTurningControl>("Junction");
		junction.gameObject.AddComponent<Renderer>();
		junction.isMoreThanOne = true;
		junction.goToNextMore = new[] { new GameObject("A"), new GameObject("B"), new GameObject("C") };
		Host.Frames(1);
		Assert.Contains(junction.goToNext, junction.goToNextMore);
		System.Collections.Generic.HashSet<GameObject> seen = new System.Collections.Generic.HashSet<GameObject>();
		for (int i = 0; i < 30; i++) { Host.Seconds(1f); seen.Add(junction.goToNext); }
		Assert.Equal(3, seen.Count);
	}

	[Fact]
	public void SimpleTrafficStopsForACarAheadAndRestartsAtFive()
	{
		Host.Reset();
		// The mission statics are set to a driving, uncrashed state before the car's first frame.
		MissionSystem.moveCars = true;
		MissionSystem.isCrashed = false;
		NewTrafficCarControl car = Host.Add<NewTrafficCarControl>("TRF_Car");
		car.speed = 10;
		car.tires = new[] { new GameObject("t0"), new GameObject("t1"), new GameObject("t2"), new GameObject("t3") };
		GameObject front = new GameObject("Front");
		front.transform.parent = car.transform;
		TrafficCarFrontTriggerControl trigger = front.AddComponent<TrafficCarFrontTriggerControl>();
		Host.Seconds(1f);
		// At speed 10 the car covers 10 along z in one second and spins its tires.
		Assert.Equal(10f, car.transform.position.z, 2);
		Assert.NotEqual(0f, car.tires[0].transform.localEulerAngles.x);
		// An object named PlayerTrigger in front stops the car and its turning. Once it leaves,
		// the car restarts at 5, not its old 10.
		Host.Enter(trigger, Host.Other("PlayerTrigger"));
		Assert.Equal(0f, car.speed);
		Assert.False(car.canRotate);
		Host.Enter(trigger, Host.Other("PlayerTrigger"), "OnTriggerExit");
		Assert.Equal(5f, car.speed);
	}

	[Fact]
	public void AreaCarsRunOnlyWhileTheirAreaIsActive()
	{
		Host.Reset();
		AreasControl areas = Host.Add<AreasControl>("Player");
		AreaController area = Host.Add<AreaController>("Area1");
		area.cars = new[] { new GameObject("c") };
		area.cars[0].transform.position = new Vector3(1, 2, 3);
		// Area cars start disabled. An AREA1 trigger enables Area1's cars; leaving it disables
		// them again and puts each car back at its starting position (1, 2, 3).
		Host.Frames(1);
		Assert.False(area.cars[0].activeSelf);
		Host.Enter(areas, Host.Other("AREA1"));
		Host.Frames(1);
		Assert.True(area.cars[0].activeSelf);
		area.cars[0].transform.position = new Vector3(9, 9, 9);
		Host.Enter(areas, Host.Other("AREA1"), "OnTriggerExit");
		Host.Frames(1);
		Assert.False(area.cars[0].activeSelf);
		Assert.Equal(new Vector3(1, 2, 3), area.cars[0].transform.position);
	}

	[Fact]
	public void PedestriansWalkUntilACarHitsThem()
	{
		Host.Reset();
		PedestrianControl walker = Host.Add<PedestrianControl>("PDRWalking");
		walker.gameObject.AddComponent<Animation>();
		// The walker plays walk and turns 10 degrees in one second. A ZZCar hit switches it to
		// death backward and holds its position.
		Host.Seconds(1f);
		Assert.Contains("Animation.Play walk", Host.Log);
		Assert.Equal(10f, walker.transform.localEulerAngles.y, 2);
		Host.Enter(walker, Host.Other("Car", "ZZCar"));
		Vector3 at = walker.transform.position;
		Host.Seconds(1f);
		Assert.Contains("Animation.Play death backward", Host.Log);
		Assert.Equal(at, walker.transform.position);
	}

	[Fact]
	public void SkyboxFollowsTheCarAndHidesInLowQuality()
	{
		Host.Reset();
		GameObject car = Host.Other("Car", "car");
		car.transform.position = new Vector3(4, 1, 6);
		SkyboxFollow sky = Host.Add<SkyboxFollow>("Sky");
		// After two frames the sky sits over the car's x and z at a fixed height; a qualityLow
		// pref of 1 then disables it.
		Host.Frames(2);
		Assert.Equal(new Vector3(4, 99.48949f, 6), sky.transform.position);
		PlayerPrefs.SetInt("qualityLow", 1);
		Host.Frames(1);
		Assert.False(sky.gameObject.activeSelf);
	}

	[Fact]
	public void BulletIsGoneAfterTwoSecondsOfRealTime()
	{
		Host.Reset();
		Bullet bullet = Host.Add<Bullet>("Bullet");
		Host.Seconds(1f);
		// The bullet moves 0.8 along z in one second and is destroyed between 2 and 2.1 seconds.
		Assert.Equal(0.8f, bullet.transform.position.z, 2);
		Host.Seconds(1.1f);
		Assert.True(bullet == null);
	}
}

public class SceneryTests
{
	[Fact]
	public void BackTriggersSlowTheCarAndTurnRightTurnsItNinetyDegrees()
	{
		Host.Reset();
		NewTrafficCarControl2 car = Host.Add<NewTrafficCarControl2>("TRF");
		// TRF_End sends the car back to startPos, here the origin.
		car.pivotPoint = car.gameObject;
		car.startPos = new GameObject("Start").transform;
		Host.Frames(1);
		Assert.Equal(10f, car.speed);
		// Both back triggers together drop the speed from 10 to 6, and the stop trigger drops it
		// to 0. After the stop trigger exits, Turn_Right turns the car 90 degrees within one
		// second.
		foreach (string t in new[] { "TRF_CarBackTrigger", "TRF_CarBackTrigger2" }) car.SendMessage("OnTriggerStay", new GameObject(t).AddComponent<Collider>());
		Host.Frames(1);
		Assert.Equal(6f, car.speed);
		car.SendMessage("OnTriggerStay", new GameObject("TRF_CarBackStopTrigger").AddComponent<Collider>());
		Host.Frames(1);
		Assert.Equal(0f, car.speed);
		car.SendMessage("OnTriggerExit", GameObject.Find("TRF_CarBackStopTrigger").GetComponent<Collider>());
		car.SendMessage("OnTriggerEnter", new GameObject("Turn_Right").AddComponent<Collider>());
		Host.Seconds(1f);
		Assert.Equal(90f, car.transform.localEulerAngles.y, 2);
		car.SendMessage("OnTriggerEnter", new GameObject("TRF_End").AddComponent<Collider>());
		Assert.Equal(Vector3.zero, car.transform.position);
	}

	[Fact]
	public void TaxiTrafficSpawnsCarsInTurnAndRemovesThemAfter70Seconds()
	{
		Host.Reset();
		// Seed 14 fixes which car spawns. The loop finds whichever of the four cars was cloned;
		// the clone appears at the spawner within 15.5 seconds and is gone before 71 more have
		// passed.
		Random.seed = 14;
		TaxiLevelTrafikGenerateControl spawner = Host.Add<TaxiLevelTrafikGenerateControl>("Spawner");
		spawner.cars = new[] { new GameObject("A"), new GameObject("B"), new GameObject("C"), new GameObject("D") };
		spawner.transform.position = new Vector3(1, 0, 2);
		Host.Seconds(15.5f, 0.5f);
		GameObject first = null;
		foreach (GameObject car in spawner.cars) first = first ?? GameObject.Find(car.name + "(Clone)");
		Assert.NotNull(first);
		Assert.Equal(new Vector3(1, 0, 2), first.transform.position);
		Host.Seconds(71f, 0.5f);
		Assert.True(first == null);
	}

	[Fact]
	public void QualitySettingsHideOrShortenTheScenery()
	{
		Host.Reset();
		PlayerPrefs.SetInt("qualityLow", 1);
		// With qualityLow 1 the camera far plane drops to 70, listed objects are disabled and the
		// skybox scale object stays. With 0, a newly added scale object removes itself.
		Camera cam = Host.MainCamera();
		cam.gameObject.AddComponent<SetCameraDistance>();
		DisableObjectIfLow disable = Host.Add<DisableObjectIfLow>("Disable");
		disable.objectsToDisable = new[] { new GameObject("Trees") };
		SetSkyboxScale scale = Host.Add<SetSkyboxScale>("Scale");
		Host.Frames(1);
		Assert.Equal(70f, cam.farClipPlane);
		Assert.False(disable.objectsToDisable[0].activeSelf);
		Assert.True(scale.gameObject.activeSelf);
		PlayerPrefs.SetInt("qualityLow", 0);
		Host.Add<SetSkyboxScale>("Scale2");
		Host.Frames(1);
		Assert.Null(GameObject.Find("Scale2"));
	}

	[Fact]
	public void LowSkyboxAndBlobShadowFollow()
	{
		Host.Reset();
		GameObject car = Host.Other("Car", "car");
		car.transform.position = new Vector3(3, 1, 3);
		SkyboxFollowLow sky = Host.Add<SkyboxFollowLow>("Sky");
		BlobShadowController shadow = Host.Add<BlobShadowController>("Shadow");
		shadow.transform.parent = car.transform;
		// The low sky sits 17.5 above the car. The blob shadow sits a fixed height above its
		// parent and faces straight down.
		Host.Frames(2);
		Assert.Equal(new Vector3(3, 17.5f, 3), sky.transform.position);
		Assert.Equal(new Vector3(3, 1 + 8.246965f, 3), shadow.transform.position);
		Assert.Equal(-Vector3.up, shadow.transform.forward);
	}

	[Theory]
	[InlineData("signal", 0.5f, 0.75f)]
	[InlineData("Untagged", 0.7f, 1f)]
	public void LightsPulseTheirFlare(string tag, float top, float speed)
	{
		Host.Reset();
		LightBLink blink = Host.Add<LightBLink>("Light");
		blink.tag = tag;
		blink.flare = blink.gameObject.AddComponent<LensFlare>();
		blink.flare.brightness = 0f;
		// Four 0.1-second frames from 0 give 0.4 times the rate: 0.3 for a signal light, 0.4
		// otherwise. The peak then reaches top within 0.06 and falls again.
		Host.Frames(4, 0.1f);
		Assert.Equal(0.4f * speed, blink.flare.brightness, 3);
		float max = 0f;
		for (int i = 0; i < 40; i++) { Host.Frames(1, 0.05f); if (blink.flare.brightness > max) max = blink.flare.brightness; }
		Assert.True(max >= top && max < top + 0.06f);
		Assert.True(blink.flare.brightness < max);
	}

	[Fact]
	public void MoversMoveAndTrafficColliderIgnoresClosedRoads()
	{
		Host.Reset();
		ThieftCarControl thief = Host.Add<ThieftCarControl>("Thief");
		MoveSomething mover = Host.Add<MoveSomething>("Mover");
		TrafficCarColliderControl car = Host.Add<TrafficCarColliderControl>("Car");
		car.gameObject.AddComponent<Collider>();
		car.gameObject.AddComponent<Renderer>();
		// Each car picks its body texture from its own list, so the copy gets a new texture and
		// the original keeps its pick.
		car.gameObject.AddComponent<TrafficCarRandomBodyColor>().bodyUVTexture = new[] { new Texture2D(1, 1) };
		Host.Seconds(1f);
		// In one second the thief car moves 7 along z and the mover moves -50.
		Assert.Equal(7f, thief.transform.position.z, 2);
		Assert.Equal(-50f, mover.transform.position.z, 2);
		Texture picked = car.renderer.material.mainTexture;
		Assert.NotNull(picked);
		GameObject copy = (GameObject)Object.Instantiate(car.gameObject);
		copy.GetComponent<TrafficCarRandomBodyColor>().bodyUVTexture = new[] { new Texture2D(1, 1) };
		Host.Frames(1);
		Assert.Same(picked, car.renderer.material.mainTexture);
		Assert.NotSame(picked, copy.renderer.material.mainTexture);
		GameObject closed = Host.Other("Closed", "ZZRoadClosed");
		Host.Enter(car, closed);
		// A ZZRoadClosed object makes the car ignore collision with it.
		Assert.Contains("IgnoreCollision Car Closed", Host.Log);
	}

	[Fact]
	public void WatchTheTrafficButtonsToggleCamerasAndRestart()
	{
		Host.Reset();
		Application.LoadLevel("04NewCityLow");
		WatchTheTraffic watch = Host.Add<WatchTheTraffic>("Watch");
		watch.camera2 = new GameObject("Cam2").AddComponent<Camera>();
		watch.camCar = new GameObject("CamCar").AddComponent<Camera>();
		// Mouse positions are written as 720 minus a distance from the top. A press 100 down turns
		// camera2 off, and a press 35 down reloads the level, destroying the watcher.
		Input.mousePosition = new Vector3(20, 720 - 100, 0);
		Input.SetMouseButton(0, true);
		Host.Frames(1);
		Assert.False(watch.camera2.enabled);
		Input.SetMouseButton(0, false);
		Input.mousePosition = new Vector3(20, 720 - 35, 0);
		Input.SetMouseButton(0, true);
		Host.Frames(1);
		Assert.True(watch == null);
	}
}
