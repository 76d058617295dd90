/*
 * Turns the mouse and up to two touches into per-frame pointer state in static arrays indexed by
 * slot 0 and 1, which H_camera reads for panning, rotation and mouse look. Coordinates are divided
 * by screen width, so deltas and thresholds are fractions of that width. LateUpdate clears the
 * one-frame flags, updates each tracked finger, applies two-finger pinch to H_camera's Zoom, then
 * computes mouse movement and accelerometer tilt. H_camera's Awake must already have set DefCamera
 * and singletone before touches arrive.
 */
using UnityEngine;

public class H_input : MonoBehaviour
{
	
	/// <summary>
	/// Slot flags: Down and Up hold only on the frame a touch begins or ends, and Downed holds
	/// while it is held. Click marks a release that never passed the movement threshold, and Moving
	/// is set once it has.
	/// </summary>
	[HideInInspector]public static bool[] Down = new bool[2];
	[HideInInspector]public static bool[] Up = new bool[2];
	[HideInInspector]public static bool[] Downed = new bool[2];
	[HideInInspector]public static bool[] Click = new bool[2];
	[HideInInspector]public static bool[] Moving = new bool[2];
	[HideInInspector]public static Vector2[] coord = new Vector2[2];
	/// <summary>
	/// delta is start minus current, so it points back toward the start; Frame_delta is current
	/// minus last frame's position.
	/// </summary>
	[HideInInspector]public static Vector2[] start = new Vector2[2];
	[HideInInspector]public static Vector2[] final = new Vector2[2];
	
	[HideInInspector]public static Vector2[] delta = new Vector2[2];
	[HideInInspector]public static Vector2[] Frame_delta = new Vector2[2];
	
	public static void Hide_Cursor ()
	{
		Screen.showCursor = false;
		HideCursor = true;
	}

	/// <summary>
	/// Restores the system cursor only when no drawn cursor is in use; clearing HideCursor also
	/// lets OnGUI draw the texture again.
	/// </summary>
	public static void Show_Cursor ()
	{
		HideCursor = false;
		if (!singletone.Use_Own_Cursor) {
			Screen.showCursor = true;
		}
	}

	
	public static H_input singletone;
	
	public bool Use_Own_Cursor = false;
	public bool Hide_And_Lock_cursor_in_centr = false;
	public static bool HideCursor = false;
	public Texture CursorTex;
	public static Vector2 MMcoord;
	public static Vector2 Mouse_Move_delta;
	
	public float Accelerometr_Tilt = 0f;
	public bool Accelerometr  =false;

	
	private static float RememberTouchesDst=0;
	private static Vector2[] prevframe = new Vector2[2];
	
	public float PlaneIntersectHeight;
	public bool VerticalPlane = false;
	private static Plane intersPlane;
	[HideInInspector]public static Vector3[] PlaneIntersect = new Vector3[2];
	private static float DivMultiplayer;
	
	void Awake ()
	{	
		singletone = this;
		Screen.showCursor = !Use_Own_Cursor;
		Screen.showCursor = false;
		Use_Own_Cursor = false;
		Hide_And_Lock_cursor_in_centr = false;
		// Scales to screen-width units: on a 1920-pixel-wide screen, a pixel x of 960 becomes 0.5.
		DivMultiplayer = 1f / Screen.width;
		// The mouse moves from where it rests when the input starts.
		MMcoord = new Vector2 (Input.mousePosition.x, Input.mousePosition.y) * DivMultiplayer;
		Mouse_Move_delta = Vector2.zero;
		// The plane that pointer rays are cast onto: horizontal at height PlaneIntersectHeight, or
		// facing z at that depth when VerticalPlane is set.
		if (VerticalPlane) {
			intersPlane = new Plane (Vector3.forward, new Vector3 (0, 0, PlaneIntersectHeight ));
		} else {
			intersPlane = new Plane (Vector3.up, new Vector3 (0, PlaneIntersectHeight , 0));
		}
		if (Hide_And_Lock_cursor_in_centr) {
			Screen.lockCursor = true;
			Screen.showCursor = false;
		}
	}

	public static bool Support_Accelerometr  ()
	{
		return singletone.Accelerometr;
	}
	
	public static float GetAcceleromerTilt ()
	{
		return singletone.Accelerometr_Tilt;
	}
	
void LateUpdate ()
{
	int touchesCount = Input.touchCount;
	
	// One-frame flags are cleared first, so a slot with no finger this frame reads as not pressed;
	// Moving and positions persist.
	Click[0] = false;
	Down[0] = false;
	Downed[0] = false;
	Up[0] = false;
	Click[1] = false;
	Down[1] = false;
	Downed[1] = false;
	Up[1] = false;
	
	// Touches are matched by fingerId rather than by order, so only fingers with ids 0 and 1 are
	// tracked.
	for (int fingerId=0; fingerId<touchesCount; fingerId++) {
		if (Input.touches[fingerId].fingerId == 0) {
			
			Down [0] = (Input.touches [fingerId].phase == TouchPhase.Began);
			Downed [0] = (Input.touches [fingerId].phase == TouchPhase.Moved || Input.touches [fingerId].phase == TouchPhase.Stationary);
			Up [0] = (Input.touches [fingerId].phase == TouchPhase.Canceled || Input.touches [fingerId].phase == TouchPhase.Ended);
			
			coord [0] = new Vector2 (Input.touches [fingerId].position.x, Input.touches [fingerId].position.y)  * DivMultiplayer;

			// On the first frame both deltas end up zero, because prevframe and start were just
			// set to coord.
			if (Down [0]) {
				Downed [0] = false;
				prevframe [0] = start [0] = coord [0];
				Frame_delta [0] = delta [0] = new Vector2 (0, 0);
				Moving [0] = false;
				Click [0] = false;
				
				delta [0] = start [0] - coord [0];
				Frame_delta [0] = coord [0] - prevframe [0];
				prevframe [0] = coord [0];
				Ray ray = H_camera.DefCamera.ScreenPointToRay (Input.mousePosition);
				float dst = 0F;
				if (intersPlane.Raycast (ray, out dst)) {
					PlaneIntersect [0] = ray.GetPoint (dst);
				}
				
			} else if (Downed [0]) {
				delta [0] = start [0] - coord [0];
				Frame_delta [0] = coord [0] - prevframe [0];
				prevframe [0] = coord [0];
				
				Ray ray = H_camera.DefCamera.ScreenPointToRay (Input.mousePosition);
				float dst = 0F;
				if (intersPlane.Raycast (ray, out dst)) {
					PlaneIntersect [0] = ray.GetPoint (dst);
				}
				
				// Moving latches once the finger strays more than 0.02 screen widths from its
				// start, about 38 pixels on a 1920-wide screen, and stays set until release.
				if (!Moving [0]) {
					if (Mathf.Abs (delta [0].x) > 0.02f || Mathf.Abs (delta [0].y) > 0.02f) {
						Moving [0] = true;
						
					}
				}
			} else if (Up [0]) {
				// A release counts as a click only if Moving never latched; final keeps where it
				// happened.
				if (!Moving [0]) {
					Click [0] = true;
					final [0] = coord [0];
				}
				Moving [0] = false;
				Downed [0] = false;
			}
			
			
			
		}else if(Input.touches[fingerId].fingerId == 1) {
			Click[1]=false;
			Down [1] = Input.touches [fingerId].phase == TouchPhase.Began;
			Downed [1] = (Input.touches [fingerId].phase == TouchPhase.Moved || Input.touches [fingerId].phase == TouchPhase.Stationary);
			Up [1] = (Input.touches [fingerId].phase == TouchPhase.Canceled || Input.touches [fingerId].phase == TouchPhase.Ended);
			
			coord [1] = new Vector2 (Input.touches [fingerId].position.x, Input.touches [fingerId].position.y)  * DivMultiplayer;
			if (Down [1]) {
				Downed [1] = false;
				prevframe [1] = start [1] = coord [1];
				Frame_delta [1] = delta [1] = new Vector2 (0, 0);
				Moving [1] = false;
				Click [1] = false;
				
				delta [1] = start [1] - coord [1];
				Frame_delta [1] = coord [1] - prevframe [1];
				prevframe [1] = coord [1];
				Ray ray = H_camera.DefCamera.ScreenPointToRay (Input.touches [fingerId].position);
				float dst=0;
				if (intersPlane.Raycast (ray, out dst)) {
					PlaneIntersect [1] = ray.GetPoint (dst);
				}
				
			} else if (Downed [1]) {
				delta [1] = start [1] - coord [1];
				Frame_delta [1] = coord [1] - prevframe [1];
				
				prevframe [1] = coord [1];
				
				Ray ray = H_camera.DefCamera.ScreenPointToRay (Input.touches [fingerId].position);
				float dst = 0F;
				if (intersPlane.Raycast (ray, out dst)) {
					PlaneIntersect [1] = ray.GetPoint (dst);
				}
				
				
				if (!Moving [1]) {
					if (Mathf.Abs (delta [1].x) > 0.02f || Mathf.Abs (delta [1].y) > 0.02f) {
						Moving [1] = true;
						
						
					}
				}
				
			} else if (Up [1]) {
				
				if (!Moving [1]) {
					Click [1] = true;
					final [1] = coord [1];
				}
				Moving [1] = false;
				Downed [1] = false;
				
			}
		}
			
		}
	
	// The pinch distance resets when the second finger lands, so the first pinch frame does not
	// jump. Spreading the fingers lowers Zoom: going from 0.3 to 0.4 apart with Zoom_speed 2
	// lowers Zoom by 0.3.
	if (Down [1])
		RememberTouchesDst = H_math.FindDistance2D (coord [0], coord [1]);
	if (Downed [0] && Downed [1]) {
		float RTD = H_math.FindDistance2D (coord [0], coord [1]);
		H_camera.singletone.Zoom += (RememberTouchesDst - RTD) * 1.5f * H_camera.singletone.Zoom_speed;
		RememberTouchesDst = RTD;
	}
	
	
	// Mouse delta is also in screen-width units and is computed every frame, whether or not a
	// touch is active.
	Vector2 mouse = new Vector2 (Input.mousePosition.x, Input.mousePosition.y) * DivMultiplayer;
	Mouse_Move_delta = mouse - MMcoord;
	MMcoord = mouse;
	
	if (Accelerometr) {
		// Sideways acceleration is doubled, given a 0.15 dead zone and clamped to plus or minus 1:
		// an x of 0.05 gives 0, and an x of 0.6 gives 1.
		float tilt = Input.acceleration.x * 2f;
		if (Mathf.Abs (tilt) > 0.15f) {
			Accelerometr_Tilt = Mathf.Clamp (tilt, -1, 1);
		} else {
			Accelerometr_Tilt = 0f;
		}
	}
	
}



	void OnGUI ()
	{
		// GUI space has its origin at the top, so the mouse y is flipped against Screen.height.
		if (Use_Own_Cursor && !HideCursor) {
			
			Rect RPs = new Rect (Input.mousePosition.x, Screen.height - Input.mousePosition.y, CursorTex.width, CursorTex.height);
			GUI.Label (RPs, CursorTex);
		}
	}


	
	
	
}
