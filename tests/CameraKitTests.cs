/*
 * Exercises the camera kit and the small scripts around it by building objects in an empty scene,
 * stepping the player loop through Host and checking transforms, statics and the captured console
 * log. Rig builds a fresh inactive rig and clears the kit's leftover statics, and Demo adds the
 * sample component on top of it. Most tests then activate the rig, set Input state, run frames and
 * assert. Much of the state lives in statics such as singletone, ActiveCamera, LockCameraControl,
 * the H_input arrays and the EasyTouch and EasyButton handlers. Tests therefore reset them before
 * or after use, and the assembly turns off parallel test runs.
 */
using UnityEngine;
using Xunit;

public class CameraKitTests
{
	// The camera kit's rig: the H_camera object, a pivot parent and its cameras.
	static H_camera Rig(int cameras = 2)
	{
		// Host.Reset comes first so the scene, prefs and log are empty before any rig object
		// exists.
		Host.Reset();
		H_camera.LockCameraControl = false;
		// A new two-slot array starts every Moving flag at false, so flags left by an earlier test
		// are gone.
		H_input.Moving = new bool[2];
		// Every non-public static float of H_camera is set to 0, including the shake amount read
		// later through the shake field, so each test starts from the same values.
		foreach (System.Reflection.FieldInfo f in typeof(H_camera).GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static))
			if (f.FieldType == typeof(float)) f.SetValue(null, 0f);
		GameObject pivot = new GameObject("Pivot");
		GameObject rig = new GameObject("Rig");
		// The rig stays inactive while its components are added and configured; each test sets its
		// own fields first and then activates it.
		rig.SetActive(false);
		H_camera kit = rig.AddComponent<H_camera>();
		kit.CameraList = new Camera[cameras];
		for (int i = 0; i < cameras; i++)
		{
			GameObject c = new GameObject("Cam" + i);
			// All cameras share one pivot parent, which later tests reach through
			// CameraList[0].transform.parent.
			c.transform.parent = pivot.transform;
			kit.CameraList[i] = c.AddComponent<Camera>();
		}
		// Zoom starts at 10 inside the range 5 to 20; several tests assert against these values.
		kit.Zoom = 10; kit.Zoom_min = 5; kit.Zoom_max = 20; kit.Zoom_speed = 1;
		rig.AddComponent<H_input>();
		rig.AddComponent<H_math>();
		rig.AddComponent<H_Gamepad>();
		return kit;
	}

	// The kit's sample scene: the rig with its 3D cursor and drifting truck.
	static Sample Demo(int cameras)
	{
		// Demo builds on Rig, so the sample component shares the rig's object with H_camera and
		// the input scripts.
		Sample sample = Rig(cameras).gameObject.AddComponent<Sample>();
		sample.Cursor3D = new GameObject("Cursor");
		sample.DriftingTruck = new GameObject("Truck");
		return sample;
	}

	/// <summary>
	/// With three cameras, one frame must leave the rig where it was placed and register it as
	/// singletone. Camera 2 must get orthographic sorting and only camera 0 may stay active. The
	/// static ChangeCamera must then switch to camera 2 alone.
	/// </summary>
	[Fact]
	public void CameraKitStartsOnCameraZeroAndSwitchesToTheChosenOne()
	{
		H_camera kit = Rig(3);
		kit.transform.position = new Vector3(3, 5, 7);
		kit.gameObject.SetActive(true);
		Host.Frames(1);
		Assert.Equal(new Vector3(3, 5, 7), kit.transform.position);
		Assert.Same(kit, H_camera.singletone);
		Assert.Equal(TransparencySortMode.Orthographic, kit.CameraList[2].transparencySortMode);
		Assert.True(kit.CameraList[0].gameObject.activeSelf && !kit.CameraList[1].gameObject.activeSelf);
		H_camera.ChangeCamera(2);
		Assert.Equal(2, H_camera.ActiveCamera);
		Assert.True(kit.CameraList[2].gameObject.activeSelf && !kit.CameraList[0].gameObject.activeSelf);
	}

	[Fact]
	public void ZoomByKeysStaysWithinItsLimits()
	{
		H_camera kit = Rig();
		kit.Zoom_By_Keyboard = true;
		kit.ZoomIn_key = KeyCode.Q;
		kit.gameObject.SetActive(true);
		Input.SetKey(KeyCode.Q, true);
		// Five seconds at the default 0.02 step is 250 frames with Q held. Zoom must move off 10
		// and still end inside 5 to 20.
		Host.Seconds(5f);
		Assert.True(kit.Zoom >= kit.Zoom_min && kit.Zoom <= kit.Zoom_max);
		Assert.NotEqual(10f, kit.Zoom);
	}

	[Fact]
	public void PinchChangesTheZoom()
	{
		H_camera kit = Rig();
		kit.gameObject.SetActive(true);
		// The two fingers start 100 pixels apart and then spread to 300 apart; that spread must
		// bring Zoom below 10.
		Input.touches = new[] { new Touch(0, new Vector2(600, 300), TouchPhase.Began), new Touch(1, new Vector2(700, 300), TouchPhase.Began) };
		Host.Frames(1);
		Input.touches = new[] { new Touch(0, new Vector2(500, 300), TouchPhase.Moved), new Touch(1, new Vector2(800, 300), TouchPhase.Moved) };
		Host.Frames(1);
		Assert.True(kit.Zoom < 10f);
	}

	[Fact]
	public void TiltHasADeadZone()
	{
		H_camera kit = Rig();
		kit.GetComponent<H_input>().Accelerometr = true;
		kit.gameObject.SetActive(true);
		// A tilt of 0.05 on x must read as 0, while 0.3 must read as 0.6 to three decimals.
		Input.acceleration = new Vector3(0.05f, 0, 0);
		Host.Frames(1);
		Assert.Equal(0f, H_input.GetAcceleromerTilt());
		Input.acceleration = new Vector3(0.3f, 0, 0);
		Host.Frames(1);
		Assert.Equal(0.6f, H_input.GetAcceleromerTilt(), 3);
	}

	[Fact]
	public void GamepadIsReadIntoTheStatics()
	{
		// No rig is built here. H_Gamepad alone copies the Horizontal axis into the left stick
		// value, and a DPad Y of 1 sets only the up flag.
		Host.Reset();
		Host.Add<H_Gamepad>("Pad");
		Input.SetAxis("Horizontal", 0.5f);
		Input.SetAxis("DPad Y", 1f);
		Host.Frames(1);
		Assert.Equal(0.5f, H_Gamepad.Input_LStick_X);
		Assert.True(H_Gamepad.L_Up_KeyDowned && !H_Gamepad.L_Down_KeyDowned);
	}

	[Fact]
	public void MouseLookWaitsForTheDialogAndTwoSeconds()
	{
		Host.Reset();
		DialogUI dialog = Host.Add<DialogUI>("Dialog");
		MouseLook look = Host.Add<MouseLook>("Look");
		// Mouse Y is held at 10 for 150 frames while the dialog is open, and the look must not
		// move. Once the click sets DialogUI.ended, one frame must pitch it to 300 degrees, the
		// wrapped form of -60.
		look.axes = MouseLook.RotationAxes.MouseY;
		Input.SetAxis("Mouse Y", 10f);
		Host.Seconds(3f);
		Assert.Equal(Vector3.zero, look.transform.localEulerAngles);
		Host.Click(dialog.gameObject);
		Assert.True(DialogUI.ended);
		Host.Frames(1);
		Assert.Equal(300f, look.transform.localEulerAngles.x, 2);
	}

	[Fact]
	public void MouseOrbitCirclesTheCarAtItsDistance()
	{
		Host.Reset();
		// The car is found by its "car" tag. After one frame the orbit must sit 10 units from it,
		// and its starting pitch of 100 must end at 80.
		GameObject car = Host.Other("Car", "car");
		car.transform.position = new Vector3(5, 0, 5);
		MouseOrbit orbit = Host.Add<MouseOrbit>("Orbit");
		orbit.transform.eulerAngles = new Vector3(100, 30, 0);
		Host.Frames(1);
		Assert.Equal(10f, Vector3.Distance(orbit.transform.position, car.transform.position), 3);
		Assert.Equal(80f, orbit.transform.eulerAngles.x, 2);
	}

	[Fact]
	public void TouchingAMonsterReplacesIt()
	{
		Host.Reset();
		Host.MainCamera();
		Monster spawner = Host.Add<Monster>("Spawner");
		spawner.enemy = new GameObject("Enemy");
		GameObject victim = new GameObject("Victim");
		Gesture g = new Gesture();
		g.pickObject = victim;
		// The static handler is called directly with a gesture picking the victim.
		EasyTouch.On_TouchStart(g);
		Host.Frames(1);
		// Comparing with null uses Unity's overloaded equality, which is true for a destroyed
		// object.
		Assert.True(victim == null);
		GameObject spawned = GameObject.Find("Enemy(Clone)");
		Assert.Equal(0.6f * 0.57735f, spawned.transform.position.y, 2);
		// Once the spawner is disabled, a second touch must leave its object in place. The
		// null-conditional call allows for the handler having been removed, and the handler is
		// cleared at the end so later tests don't see it.
		spawner.enabled = false;
		g.pickObject = new GameObject("Victim2");
		EasyTouch.On_TouchStart?.Invoke(g);
		Assert.True(g.pickObject != null);
		EasyTouch.On_TouchStart = null;
	}

	[Fact]
	public void ReleasingAnEasyButtonLoadsTheStartMenu()
	{
		Host.Reset();
		Host.Add<ExitButton>("Exit");
		// Releasing any button must load StartMenu, and the static handler is cleared afterwards.
		EasyButton.On_ButtonUp("Fire");
		Assert.Equal("StartMenu", Application.loadedLevelName);
		EasyButton.On_ButtonUp = null;
	}

	[Fact]
	public void ImageEffectsSetTheirPropertyAndBlit()
	{
		Host.Reset();
		Camera cam = Host.MainCamera();
		// A threshold of 0.5 must reach the material as 0.25 and the ramp texture must be set by
		// name. Each of the two effects must blit once in the frame.
		cam.gameObject.AddComponent<EdgeDetectEffect>().threshold = 0.5f;
		cam.gameObject.AddComponent<ColorCorrectionEffect>().textureRamp = new Texture2D(256, 1) { name = "Ramp" };
		Host.Frames(1);
		Assert.Contains("SetFloat _Treshold 0.25", Host.Log);
		Assert.Contains("SetTexture _RampTex Ramp", Host.Log);
		Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(Host.Log, "Graphics.Blit").Count);
	}

	/// <summary>
	/// In the main menu the log must show a started session, and the screen name must be followed
	/// directly by a newline. Any other level must log the name with the current mission level 3
	/// and the saved car 7 appended.
	/// </summary>
	[Theory]
	[InlineData("00MainMenu", true, "LogScreen 00MainMenu\n")]
	[InlineData("04NewCityLow", false, "LogScreen 04NewCityLow/Lvl: 3/C: 7")]
	public void AnalyticsStartsInTheMainMenuAndLogsTheScreen(string level, bool session, string screen)
	{
		Host.Reset();
		Application.LoadLevel(level);
		MissionSystem.currentLevel = 3;
		PlayerPrefs.SetInt("selectedCar", 7);
		AnalyticsControl analytics = Host.Add<AnalyticsControl>("Analytics");
		analytics.googleAnalytics = analytics.gameObject.AddComponent<GoogleAnalyticsV3>();
		Host.Frames(1);
		Assert.Equal(session, Host.Log.Contains("StartSession UA-00000000-0"));
		Assert.Contains(screen, Host.Log);
		// Quitting is simulated by sending the message that the component must answer with
		// StopSession.
		analytics.SendMessage("OnApplicationQuit");
		Assert.Contains("StopSession", Host.Log);
	}

	[Fact]
	public void KeysPanIn2DWithinTheLimits()
	{
		H_camera kit = Rig();
		// The E key pans right in 2D at speed 10, with x and y held to -1..1. One frame must move
		// x past 0, and two more seconds must leave x at the limit of 1.
		kit.Pan_By_Keyboard = kit.Pan_2D = kit.Pan_Limit = true;
		kit.Pan_key_Right = KeyCode.E;
		kit.Pan_Speed = 10;
		kit.Pan_Limit_X_min_max = new Vector2(-1, 1);
		kit.Pan_Limit_Y_min_max = new Vector2(-1, 1);
		kit.gameObject.SetActive(true);
		Input.SetKey(KeyCode.E, true);
		Host.Frames(1);
		Assert.True(kit.transform.position.x > 0f);
		Host.Seconds(2f);
		Assert.Equal(1f, kit.transform.position.x, 3);
	}

	[Fact]
	public void SampleKeysSwitchCamerasLockControlAndShake()
	{
		// With four cameras, Alpha3 must select index 2 and Q must set the static lock. Held Space
		// must then, within five frames, shake camera 2's rotation and turn the truck. The lock is
		// cleared at the end because it is static.
		Sample sample = Demo(4);
		H_camera kit = sample.GetComponent<H_camera>();
		kit.gameObject.SetActive(true);
		Input.SetKey(KeyCode.Alpha3, true);
		Host.Frames(1);
		Assert.Equal(2, H_camera.ActiveCamera);
		Input.SetKey(KeyCode.Q, true);
		Host.Frames(1);
		Assert.True(H_camera.LockCameraControl);
		Quaternion before = kit.CameraList[2].transform.localRotation;
		Input.SetKey(KeyCode.Space, true);
		Host.Frames(5);
		Assert.NotEqual(before, kit.CameraList[2].transform.localRotation);
		Assert.NotEqual(0f, sample.DriftingTruck.transform.eulerAngles.y);
		H_camera.LockCameraControl = false;
	}

	[Fact]
	public void MathLimitsFlowsAndFades()
	{
		Host.Reset();
		float v = 5f;
		H_math.Limit(ref v, 0f, 2f);
		Assert.Equal(2f, v);
		Host.Frames(1, 0.01f);
		float f = 0f;
		H_math.Flow(ref f, 10f, 1, 2);
		Assert.True(f > 0f && f < 10f);
		float g = 0f;
		H_math.Fade(ref g, 1f, 50f);
		Assert.Equal(0.5f, g, 3);
	}

	[Fact]
	public void ManualJoystickOnlyInTheWindowsPlayer()
	{
		Host.Reset();
		ManualControl manual = Host.Add<ManualControl>("Manual");
		manual.Joystick = manual.gameObject.AddComponent<EasyJoystick>();
		Input.SetAxis("Horizontal", 0.7f);
		Input.SetAxis("Vertical", -0.4f);
		Application.platform = RuntimePlatform.Android;
		Host.Frames(1);
		Assert.True(manual.Joystick.visible);
		Assert.Equal(Vector2.zero, manual.Joystick.JoystickAxis);
		Application.platform = RuntimePlatform.WindowsPlayer;
		Host.Frames(1);
		Assert.False(manual.Joystick.visible);
		Assert.Equal(new Vector2(0.7f, -0.4f), manual.Joystick.JoystickAxis);
	}

	/// <summary>
	/// The kit's private static shake amount, read by the shake tests.
	/// </summary>
	static System.Reflection.FieldInfo shake = typeof(H_camera).GetField("CamShk", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);

	[Fact]
	public void MouseFingerKeysAndPadRotateWithinTheLimits()
	{
		// Mouse at screen centre: after two frames Rot_Z is 0 and Rot_X is 360. Moving the mouse
		// 128 pixels right raises Rot_Z to 10, and a 128-pixel finger drag raises it to 20.
		// Holding W adds 7.5 over five frames (360 to 367.5), and one more second stops at 380,
		// the limit of 20 above 360. The pivot pitch then reads 20. A full Horizontal stick for 20
		// frames takes Rot_Z from 20 down to 350.
		H_camera kit = Rig();
		kit.Rot_Speed = 100;
		kit.Rot_By_MouseMove = kit.Rot_By_LMB_or_Finger = kit.Rot_By_Keyboard = kit.Rot_Limited_X = true;
		kit.Rot_key_Up = KeyCode.W;
		kit.Rot_Limit_X_value = 20;
		Input.mousePosition = new Vector3(640, 360, 0);
		kit.gameObject.SetActive(true);
		Host.Frames(2);
		Assert.Equal(0f, kit.Rot_Z, 3);
		Assert.Equal(360f, kit.Rot_X, 3);
		Input.mousePosition = new Vector3(768, 360, 0);
		Host.Frames(2);
		Assert.Equal(10f, kit.Rot_Z, 3);
		Input.touches = new[] { new Touch(0, new Vector2(0, 300), TouchPhase.Began) };
		Host.Frames(1);
		Input.touches = new[] { new Touch(0, new Vector2(128, 300), TouchPhase.Moved) };
		Host.Frames(3);
		Assert.Equal(20f, kit.Rot_Z, 3);
		Input.touches = new Touch[0];
		kit.Rot_By_Gamepad_LStick = true;
		Input.SetKey(KeyCode.W, true);
		Host.Frames(5);
		Assert.Equal(367.5f, kit.Rot_X, 3);
		Host.Seconds(1f);
		Assert.Equal(380f, kit.Rot_X, 3);
		Assert.Equal(20f, kit.CameraList[0].transform.parent.eulerAngles.x, 2);
		Input.SetKey(KeyCode.W, false);
		Input.SetAxis("Horizontal", 1f);
		Host.Frames(20);
		Assert.Equal(350f, kit.Rot_Z, 3);
	}

	[Fact]
	public void ShakesAddUpToTheMaximumAndDecay()
	{
		H_camera kit = Rig();
		kit.gameObject.SetActive(true);
		// The three calls must add up to 60. Adding 50 more must stay at the kit's maximum, and
		// after one frame 79 must remain while camera 0's rotation changes. Two seconds later the
		// shake is 0, and ShakeRegular alone then gives 20.
		H_camera.ShakeOnce(30);
		H_camera.ShakeOnce();
		H_camera.ShakeRegular();
		Assert.Equal(60f, shake.GetValue(null));
		H_camera.ShakeOnce(50);
		Quaternion still = kit.CameraList[0].transform.localRotation;
		Host.Frames(1);
		Assert.Equal(79f, (float)shake.GetValue(null), 3);
		Assert.NotEqual(still, kit.CameraList[0].transform.localRotation);
		Host.Seconds(2f);
		Assert.Equal(0f, shake.GetValue(null));
		H_camera.ShakeRegular();
		Assert.Equal(20f, shake.GetValue(null));
	}

	[Fact]
	public void InHandCameraSwaysWithinItsAmplitude()
	{
		H_camera kit = Rig();
		// With an amplitude of 1, two seconds of in-hand mode must move camera 1 off the origin
		// but never past 1 on any axis.
		kit.InHand_Mode = true;
		kit.InHand_Amplituda = 1;
		kit.gameObject.SetActive(true);
		Host.Seconds(2f);
		Vector3 p = kit.CameraList[1].transform.localPosition;
		Assert.NotEqual(Vector3.zero, p);
		Assert.True(Mathf.Abs(p.x) <= 1f && Mathf.Abs(p.y) <= 1f && Mathf.Abs(p.z) <= 1f);
	}

	[Fact]
	public void CursorHidesAndShowsUnlessTheKitDrawsItsOwn()
	{
		H_camera kit = Rig();
		H_input input = kit.GetComponent<H_input>();
		kit.gameObject.SetActive(true);
		// Without its own cursor the kit toggles the system cursor. With Use_Own_Cursor and a
		// texture, the system cursor must stay hidden even after Show_Cursor, and the texture must
		// be drawn through GUI.Label.
		H_input.Hide_Cursor();
		Assert.False(Screen.showCursor);
		H_input.Show_Cursor();
		Assert.True(Screen.showCursor);
		input.Use_Own_Cursor = true;
		input.CursorTex = new Texture2D(16, 16) { name = "arrow" };
		H_input.Hide_Cursor();
		H_input.Show_Cursor();
		Host.Frames(1);
		Assert.False(Screen.showCursor);
		Assert.Contains("GUI.Label arrow", Host.Log);
	}

	[Theory]
	[InlineData(MouseLook.RotationAxes.MouseXAndY, 300f)]
	[InlineData(MouseLook.RotationAxes.MouseX, 0f)]
	public void MouseLookTurnsInItsAxisModes(MouseLook.RotationAxes axes, float pitch)
	{
		Host.Reset();
		// The dialog is marked ended from the start. The look must still stay at identity for two
		// seconds, then turn in the next two frames: yaw 60, and pitch 300 only in the XAndY mode.
		// It must also freeze the rigidbody's rotation, and ended is reset at the end.
		DialogUI.ended = true;
		MouseLook look = Host.Add<MouseLook>("Look");
		look.gameObject.AddComponent<Rigidbody>();
		look.axes = axes;
		Input.SetAxis("Mouse X", 2f);
		Input.SetAxis("Mouse Y", 10f);
		Host.Seconds(2f);
		Assert.Equal(Quaternion.identity, look.transform.localRotation);
		Host.Frames(2);
		Assert.Equal(60f, look.transform.localEulerAngles.y, 2);
		Assert.Equal(pitch, look.transform.localEulerAngles.x, 2);
		Assert.True(look.rigidbody.freezeRotation);
		DialogUI.ended = false;
	}

	[Fact]
	public void TapClicksTheCursorFollowsThePlanePointAndTiltRolls()
	{
		Sample sample = Demo(1);
		H_camera kit = sample.GetComponent<H_camera>();
		kit.GetComponent<H_input>().Accelerometr = true;
		// Rot_X of 90 with the pivot at (5,10,3) aims camera 0 straight down, so a tap at screen
		// centre must land the 3D cursor at (5,0,3).
		kit.CameraList[0].transform.parent.position = new Vector3(5, 10, 3);
		kit.Rot_X = 90;
		kit.gameObject.SetActive(true);
		Host.Frames(1);
		Input.mousePosition = new Vector3(640, 360, 0);
		Input.acceleration = new Vector3(0.3f, 0, 0);
		Input.touches = new[] { new Touch(0, new Vector2(640, 360), TouchPhase.Began) };
		Host.Frames(1);
		// Began sets Down without Click, Ended sets both Up and Click, and the next frame with no
		// touches clears Click again. The 0.3 tilt over these frames leaves Rot_Y at -2.4.
		Assert.True(H_input.Down[0] && !H_input.Click[0]);
		Input.touches = new[] { new Touch(0, new Vector2(640, 360), TouchPhase.Ended) };
		Host.Frames(1);
		Assert.True(H_input.Up[0] && H_input.Click[0]);
		Vector3 p = sample.Cursor3D.transform.position;
		Assert.True(Mathf.Abs(p.x - 5) < 0.001f && Mathf.Abs(p.y) < 0.001f && Mathf.Abs(p.z - 3) < 0.001f);
		Input.touches = new Touch[0];
		Host.Frames(1);
		Assert.False(H_input.Click[0]);
		Assert.Equal(-2.4f, kit.Rot_Y, 3);
	}

	[Fact]
	public void SecondFingerHitsThePlaneUnderItAndADragIsNoClick()
	{
		H_camera kit = Rig(1);
		kit.CameraList[0].transform.parent.position = new Vector3(5, 10, 3);
		kit.Rot_X = 90;
		kit.gameObject.SetActive(true);
		Input.mousePosition = new Vector3(640, 360, 0);
		Touch first = new Touch(0, new Vector2(640, 360), TouchPhase.Stationary);
		// The first finger stays still while the second starts at the centre and moves 320 pixels
		// right. Its plane point must move past x 5.1, and releasing it after the drag must set Up
		// without Click.
		Input.touches = new[] { first, new Touch(1, new Vector2(640, 360), TouchPhase.Began) };
		Host.Frames(1);
		Input.touches = new[] { first, new Touch(1, new Vector2(960, 360), TouchPhase.Moved) };
		Host.Frames(1);
		Assert.True(H_input.PlaneIntersect[1].x > 5.1f);
		Input.touches = new[] { first, new Touch(1, new Vector2(960, 360), TouchPhase.Ended) };
		Host.Frames(1);
		Assert.True(H_input.Up[1] && !H_input.Click[1]);
	}

	[Fact]
	public void FingerPansIn3DAndPadZoomsWithSmoothing()
	{
		H_camera kit = Rig();
		// A finger dragged 128 pixels on each axis pans in 3D while the stick's Vertical zooms,
		// both with smoothing power 4. After three frames x must be between -1 and 0, PaningZ -1,
		// and Zoom 10.12. After two more seconds the rig must rest at (-1,0,-1) with Zoom 14.12.
		// Camera 0's local z must trail that zoom, between -14.12 and -13.
		kit.Pan_By_LMB_or_Finger = kit.Smooth_Camera = kit.Zoom_Gamepad_Left_Stick = true;
		kit.Pan_Speed = 10;
		kit.SmoothPowerMin1 = 4;
		kit.gameObject.SetActive(true);
		Input.touches = new[] { new Touch(0, new Vector2(0, 300), TouchPhase.Began) };
		Host.Frames(1);
		Input.touches = new[] { new Touch(0, new Vector2(128, 428), TouchPhase.Moved) };
		Input.SetAxis("Vertical", 1f);
		Host.Frames(3);
		Assert.True(kit.transform.position.x < 0f && kit.transform.position.x > -1f);
		Assert.Equal(-1f, kit.PaningZ, 3);
		Assert.Equal(10.12f, kit.Zoom, 3);
		Host.Seconds(2f);
		Assert.True(Vector3.Distance(new Vector3(-1, 0, -1), kit.transform.position) < 0.001f);
		Assert.Equal(14.12f, kit.Zoom, 3);
		Assert.True(kit.CameraList[0].transform.localPosition.z > -14.12f && kit.CameraList[0].transform.localPosition.z < -13f);
	}
}
