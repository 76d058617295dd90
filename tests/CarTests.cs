/*
 * Drives the car scripts through a headless player loop and checks the results: the level loader,
 * the pads and gear buttons, wheel and tilt steering, drawing the on-screen wheel, the interior
 * wheel and pedals, and the lights. Each test starts from Controls or Host.Reset, so prefs, pads
 * and the console log are fresh. The static flags in MissionSystem and MobileCarController are not
 * part of that reset. Each test sets the ones it depends on, and some clear them again at the end.
 */
using UnityEngine;
using Xunit;

public class CarTests
{
	/// <summary>
	/// Builds a car template that the loader is expected to clone. It is left inactive so the
	/// template's own scripts never run, and the test finds the spawned copy by its "(Clone)" name.
	/// </summary>
	static GameObject Car(string name)
	{
		GameObject car = new GameObject(name);
		car.AddComponent<Drivetrain>();
		car.AddComponent<CarDynamics>();
		car.SetActive(false);
		return car;
	}

	// The city's driving UI: pads, gear buttons and the on-screen wheel.
	static SteeringWheelController Controls(int control)
	{
		// Reset comes first because it empties PlayerPrefs; the control pref written after it
		// would otherwise be wiped.
		Host.Reset();
		PlayerPrefs.SetInt("control", control);
		MissionSystem.isAmbulance = false;
		// Press components are found later by these exact names through GameObject.Find and
		// SendMessage.
		foreach (string pad in new[] { "Gas Pad", "Brake Pad", "GearUp", "GearDown", "BtnFar" }) Host.Add<Press>(pad);
		GameObject wheel = new GameObject("SteeringWheel");
		// The wheel object stays inactive until its textures and angle limit are set, so the
		// controller starts with them in place.
		wheel.SetActive(false);
		SteeringWheelController s = wheel.AddComponent<SteeringWheelController>();
		// Each texture has a distinct name so the draw test can tell from the log which one was
		// drawn.
		s.wheelTexture = new Texture2D(300, 300) { name = "wheel" };
		s.wheelTextureOld = new Texture2D(300, 300) { name = "old" };
		s.wheelTextureFerrari = new Texture2D(300, 300) { name = "ferrari" };
		// This 60 is the clamp that the wheel test reaches.
		s.maximumAngle = 60;
		wheel.SetActive(true);
		return s;
	}

	static MobileCarController Driven(out Drivetrain train)
	{
		GameObject car = new GameObject("Car");
		train = car.AddComponent<Drivetrain>();
		MobileCarController m = car.AddComponent<MobileCarController>();
		m.rearCam = Host.Add<Camera>("RearCam");
		// The rear camera starts off so the gear test can see it turn on.
		m.rearCam.enabled = false;
		m.wheelLeft = new GameObject("WheelL");
		m.wheelRight = new GameObject("WheelR");
		return m;
	}

	static void Press(string pad, bool down) { GameObject.Find(pad).SendMessage("OnPress", down); }

	/// <summary>
	/// Replaces all current touches with one finger, id 3, in the given phase.
	/// </summary>
	static void Touch(TouchPhase phase, float x, float y) { Input.touches = new[] { new Touch(3, new Vector2(x, y), phase) }; }

	[Theory]
	[InlineData(0, 0, 99, "car0")]
	[InlineData(1, 11, 2, "pro17")]
	public void LoaderSpawnsTheChosenCarAndDrivesTheDials(int pro, int mission, int chosen, string spawned)
	{
		// Row one selects car 99, far outside the two-car list, and still expects car0. Row two,
		// the pro row, expects pro17 from choice 2 and mission 11.
		Host.Reset();
		PlayerPrefs.SetInt("isPro", pro);
		PlayerPrefs.SetInt("currentLevel", mission);
		PlayerPrefs.SetInt("selectedCar", chosen);
		PlayerPrefs.SetInt("Level", 1);
		Camera cam = Host.MainCamera();
		cam.gameObject.AddComponent<CarCameras>();
		LevelLoader loader = Host.Wire<LevelLoader>();
		loader.controller = CarDynamics.Controller.mobile;
		LevelCars cars = loader.gameObject.AddComponent<LevelCars>();
		cars.Cars = new[] { Car("car0"), Car("car1") };
		cars.CarsPro = new GameObject[19];
		for (int i = 0; i < 19; i++) cars.CarsPro[i] = Car("pro" + i);
		loader.Levels = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			loader.Levels[i] = new GameObject("Level" + i);
			loader.Levels[i].SetActive(false);
			Level l = loader.Levels[i].AddComponent<Level>();
			l.carRotate = 90;
			l.carInstantiatePoint = new GameObject("Point").transform;
			l.carInstantiatePoint.position = new Vector3(i, 0, 7);
		}
		Host.Frames(1);
		GameObject car = GameObject.Find(spawned + "(Clone)");
		// Both rows expect Levels[1] to be shown and used for placement, even though their
		// missions are 0 and 11.
		Assert.True(loader.Levels[1].activeSelf && !loader.Levels[0].activeSelf);
		Assert.Equal(new Vector3(1, 0, 7), car.transform.position);
		Assert.Equal(90f, car.transform.eulerAngles.y, 2);
		Assert.Same(car.transform, cam.GetComponent<CarCameras>().target);
		Assert.Equal(CarDynamics.Controller.mobile, car.GetComponent<CarDynamics>().controller);
		// A speed of 20 should give the "20 Kmh" label, the asserted needle angles and the gear-up
		// hint. At 40, both gear hints are off.
		car.GetComponent<Drivetrain>().speed = 20;
		Host.Frames(1);
		Assert.Equal("20 Kmh", loader.lblKmh.text);
		Assert.Equal(340f, loader.speedIndicator.transform.localEulerAngles.z, 2);
		Assert.Equal(310f, loader.fuelIndicator.transform.localEulerAngles.z, 2);
		Assert.True(loader.gearBoxUp.enabled);
		car.GetComponent<Drivetrain>().speed = 40;
		Host.Frames(1);
		Assert.False(loader.gearBoxUp.enabled || loader.gearBoxDown.enabled);
	}

	[Fact]
	public void PadsDriveTheCarAndGearButtonsActOncePerPress()
	{
		Controls(0);
		GameObject up = GameObject.Find("GearUp"), down = GameObject.Find("GearDown");
		Drivetrain train;
		MobileCarController car = Driven(out train);
		Press("Gas Pad", true);
		Host.Frames(10);
		Assert.True(train.speed > 0f);
		// While canThrottle is false, the held gas pad no longer changes speed, but the W key
		// still accelerates the car.
		MobileCarController.canThrottle = false;
		float speed = train.speed;
		Host.Frames(5);
		Assert.Equal(speed, train.speed);
		Input.SetKey(KeyCode.W, true);
		Host.Frames(5);
		Assert.True(train.speed > speed);
		Input.SetKey(KeyCode.W, false);
		Press("Brake Pad", true);
		// Fifty frames of braking must bring the car to exactly zero before the gear buttons are
		// tried.
		Host.Frames(50);
		Assert.Equal(0f, train.speed);
		Assert.True(car.brakeKey);
		Assert.False(down.activeSelf);
		// Pressing gear-up at a standstill gives gear 0, turns the rear camera on and swaps which
		// gear button is visible. The Press flag is cleared after it acts, so one press changes
		// gear only once.
		Press("GearUp", true);
		Host.Frames(2);
		Assert.Equal(0, train.gear);
		Assert.True(car.rearCam.enabled && down.activeSelf && !up.activeSelf);
		Assert.False(up.GetComponent<Press>().isPress);
		Press("GearDown", true);
		Host.Frames(1);
		Assert.Equal(2, train.gear);
		Assert.False(car.rearCam.enabled || down.activeSelf);
		Press("Brake Pad", false);
		// A new car, built while the gas pad is still held, speeds up within five frames.
		Driven(out train);
		Host.Frames(5);
		Assert.True(train.speed > 0f);
	}

	[Theory]
	[InlineData(0, false, 5, 6f)]
	[InlineData(0, false, 2, 96f)]
	[InlineData(0, false, 1, 0f)]
	[InlineData(0, true, 1, 6f)]
	[InlineData(1, false, 5, 0f)]
	public void SteeringFollowsTheWheelOrTheTilt(int control, bool ambulance, int chosen, float wheelYaw)
	{
		// With the wheel (control 0), dragging the touch gives full steering of 1. With tilt
		// (control 1), steering follows the 0.5 sideways acceleration. The yaw of the right front
		// wheel depends on the chosen car and the ambulance flag, as the rows expect.
		SteeringWheelController wheel = Controls(control);
		MissionSystem.isAmbulance = ambulance;
		PlayerPrefs.SetInt("selectedCar", chosen);
		Drivetrain train;
		MobileCarController car = Driven(out train);
		car.wheelLeft.transform.localEulerAngles = Vector3.zero;
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Touch(TouchPhase.Began, 224, 374);
		Host.Frames(1);
		Touch(TouchPhase.Moved, 374, 224);
		Host.Frames(2);
		Assert.Equal(control == 0 ? 1f : 0.5f, car.steering, 3);
		Assert.Equal(wheelYaw, car.wheelRight.transform.localEulerAngles.y, 2);
		// The flag is static, so it is cleared here for the tests that follow.
		MissionSystem.isAmbulance = false;
	}

	[Fact]
	public void WheelTurnsWhileHeldAndReturnsWhenLetGo()
	{
		SteeringWheelController wheel = Controls(0);
		InterriorSteeringWheelRotate inside = Host.Add<InterriorSteeringWheelRotate>("Interior");
		// A touch that begins at y 500 does not grab the wheel, so the drag after it leaves the
		// angle at 0.
		Touch(TouchPhase.Began, 224, 500);
		Host.Frames(1);
		Touch(TouchPhase.Moved, 374, 224);
		Host.Frames(1);
		Assert.Equal(0f, wheel.GetAngle());
		Touch(TouchPhase.Began, 224, 374);
		Host.Frames(1);
		Touch(TouchPhase.Moved, 300, 300);
		Host.Frames(1);
		// At 45° on the wheel, the interior wheel's z reads 315.
		Assert.Equal(45f, wheel.GetAngle(), 2);
		Assert.Equal(315f, inside.transform.localEulerAngles.z, 2);
		Touch(TouchPhase.Moved, 380, 225);
		Host.Frames(1);
		// Dragging further stops at the 60° maximum, and dragging back toward the start keeps it
		// there.
		Assert.Equal(60f, wheel.GetAngle(), 2);
		Touch(TouchPhase.Moved, 230, 210);
		Host.Frames(1);
		Assert.Equal(60f, wheel.GetAngle(), 2);
		Touch(TouchPhase.Ended, 230, 210);
		Host.Frames(1);
		Input.touches = new Touch[0];
		Host.Frames(5);
		Assert.Equal(40f, wheel.GetAngle(), 2);
		// Host.Seconds(0.3f) runs FloorToInt(15 + 0.5) = 15 frames of 0.02 s, after which the
		// wheel must be fully centred.
		Host.Seconds(0.3f);
		Assert.Equal(0f, wheel.GetAngle());
	}

	[Theory]
	[InlineData(0, true, 7, "GUI.DrawTexture wheel")]
	[InlineData(0, true, 3, "GUI.DrawTexture old")]
	[InlineData(0, true, 12, "GUI.DrawTexture ferrari")]
	[InlineData(0, false, 7, "")]
	[InlineData(2, true, 7, "GUI.DrawTexture null")]
	[InlineData(1, true, 7, "")]
	public void WheelIsDrawnForTheCarWhileCarsMove(int control, bool moving, int chosen, string drawn)
	{
		Controls(control);
		MissionSystem.moveCars = moving;
		PlayerPrefs.SetInt("selectedCar", chosen);
		Host.Frames(1);
		// Takes the first "GUI.DrawTexture <name>" from the console log, or "" if nothing was
		// drawn. Cars 3 and 12 get their own textures and car 7 gets the default one. Control 2
		// logs a null texture. Nothing is drawn when cars are not moving or when tilt is in use.
		Assert.Equal(drawn, System.Text.RegularExpressions.Regex.Match(Host.Log, "GUI.DrawTexture \\w+").Value);
		MissionSystem.moveCars = false;
	}

	[Fact]
	public void TiltTurnsTheInteriorWheelAndMovesThePedals()
	{
		Controls(1);
		InterriorSteeringWheelRotate inside = Host.Add<InterriorSteeringWheelRotate>("Interior");
		// Wire fills the UI's button and widget fields, so the horn button and pedals exist to
		// check.
		GameUIControl ui = Host.Wire<GameUIControl>();
		// Tilt of 0.5 should set the interior wheel to 310° and shift and resize the pedals.
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Host.Frames(1);
		Assert.Equal(310f, inside.transform.localEulerAngles.z, 2);
		Assert.False(ui.btnHorn.enabled);
		Assert.Equal(-140, ui.gasPedal.leftAnchor.absolute);
		Assert.Equal(104, ui.brakePedal.width);
	}

	[Fact]
	public void BrakeAndReverseLightsRampAndTheButtonCyclesHeadlights()
	{
		Controls(0);
		GameObject car = new GameObject("Car");
		// The car stays inactive while its lights are assigned, so BrakeLights starts with all
		// three arrays set.
		car.SetActive(false);
		Drivetrain train = car.AddComponent<Drivetrain>();
		car.AddComponent<MobileCarController>().rearCam = Host.Add<Camera>("RearCam");
		BrakeLights lights = car.AddComponent<BrakeLights>();
		lights.brakeLights = new[] { Host.Add<Light>("Brake") };
		lights.backLights = new[] { Host.Add<Light>("Back") };
		lights.frontLights = new[] { Host.Add<Light>("Front") };
		car.SetActive(true);
		// Half a second (25 frames) with no input: brake lights idle between 0.7 and 1, back
		// lights are off, and the flare fade speed is 25.
		Host.Seconds(0.5f);
		Assert.True(lights.brakeLights[0].intensity <= 1f && lights.brakeLights[0].intensity > 0.7f);
		Assert.True(lights.backLights[0].intensity <= 0f);
		Assert.Equal(25f, RenderSettings.flareFadeSpeed);
		Press("Brake Pad", true);
		// Braking in gear 0 at speed 50 ramps brake lights to about 4 and back lights to about 3
		// within half a second.
		Press("GearUp", true);
		train.speed = 50;
		Host.Seconds(0.5f);
		Assert.True(lights.brakeLights[0].intensity >= 4f && lights.brakeLights[0].intensity < 4.3f);
		Assert.True(lights.backLights[0].intensity >= 3f && lights.backLights[0].intensity < 3.3f);
		Press("Brake Pad", false);
		Host.Seconds(0.5f);
		Assert.True(lights.brakeLights[0].intensity <= 1f);
		UISprite far = GameObject.Find("BtnFar").AddComponent<UISprite>();
		string[] sprites = { "farkisa", "faruzun", "farkapali" };
		float[] ranges = { 20, 80, 0 };
		// Each press of BtnFar moves one step through three headlight states. Each state sets a
		// sprite, a range and an intensity, and the last state turns the lights off.
		for (int i = 0; i < 3; i++)
		{
			Press("BtnFar", true);
			Host.Frames(2);
			Assert.Equal(sprites[i], far.spriteName);
			Assert.Equal(ranges[i], lights.frontLights[0].range);
			Assert.Equal(i < 2 ? 2f : 0f, lights.frontLights[0].intensity);
		}
		Host.Frames(2);
		// After the cycle, the flare fade speed reads 5.
		Assert.Equal(5f, RenderSettings.flareFadeSpeed);
	}
}
