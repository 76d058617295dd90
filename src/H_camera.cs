/*
 * Drives a camera rig once per frame. It pans the rig's own transform, rotates the parent of the
 * first listed camera, and pulls that camera back along its local z for zoom, then layers
 * hand-held sway and shake on every listed camera. Pointer drags, mouse motion and pinch come from
 * H_input's static arrays, and gamepad values come from H_Gamepad. Input changes only the raw
 * PaningX, Rot_X, Rot_Z and Zoom values, while smoothed copies in the static *_targ fields reach
 * the transforms. The static singletone is set in Awake and must exist before ChangeCamera or
 * H_input's pinch zoom read it.
 */
using UnityEngine;

public class H_camera:MonoBehaviour
{

public Camera[] CameraList;


/// <summary>
/// Activates the game object of the camera at index, deactivates every other one, and makes the
/// chosen camera current. It reads singletone, so it works only after Awake, and an index outside
/// CameraList throws. Any index other than 0 also switches off the pan, rotate and zoom block in
/// LateUpdate, because that block runs only while ActiveCamera is 0.
/// </summary>
public static void ChangeCamera (int index)
{
	ActiveCamera=index;


	for (int a=0; a<singletone.CameraList.Length; a++) {
		singletone.CameraList[a].gameObject.SetActive(a==index);
	}
	
	Camera.SetupCurrent (singletone.CameraList [index]);
	
}



/// <summary>
/// When true, LateUpdate skips all input handling and only holds the rig at the last smoothed pan
/// position; sway and shake still run.
/// </summary>
public static bool LockCameraControl = false;

public bool Invert_X_axis = false;
public bool Invert_Y_axis = false;
public bool Smooth_Camera;
/// <summary>
/// Passed to H_math.Flow as the third argument, with itself plus one as the fourth, for pan,
/// rotation and zoom smoothing. Zoom uses it even when Smooth_Camera is off.
/// </summary>
public int SmoothPowerMin1;

public bool InHand_Mode;
public float InHand_Amplituda;

public bool Pan_2D = false;
public bool Pan_As_Align_Active = true;
public float Pan_Speed;
public Transform Pan_As_Align_To_Object;
public bool Pan_By_LMB_or_Finger;
public bool Pan_By_RMB_or_TwoFingers = false;
public bool Pan_By_Gamepad_Arrows = false;
public bool Pan_By_Gamepad_LStick = false;
public bool Pan_By_Gamepad_RStick = false;
public bool Pan_By_Keyboard = false;
public KeyCode Pan_key_Up;
public KeyCode Pan_key_Down;
public KeyCode Pan_key_Left;
public KeyCode Pan_key_Right;
public bool Pan_Limit = false;
public Vector2 Pan_Limit_X_min_max;
public Vector2 Pan_Limit_Y_min_max;
public Vector2 Pan_Limit_Z_min_max;
public float Rot_Speed;
public Transform Rot_As_Fallow_object;
public bool Rot_As_Fallow_Active=true;
public bool Rot_Limited_X = false;
/// <summary>
/// Centre angle in degrees of the allowed pitch window; Rot_Limit_X_value is the half-width added
/// and subtracted on each side.
/// </summary>
public float Rot_Limit_X_direction = 0f;
public float Rot_Limit_X_value;
public bool Rot_Limited_Z = false;
public float Rot_Limit_Z_direction = 0f;
public float Rot_Limit_Z_value;
public bool Rot_By_MouseMove = false;
public bool Rot_By_LMB_or_Finger;
public bool Rot_By_RMB_or_TwoFingers = false;
public bool Rot_By_Gamepad_Arrows = false;
public bool Rot_By_Gamepad_LStick = false;
public bool Rot_By_Gamepad_RStick =false;
public bool Rot_By_Keyboard = false ; 
public KeyCode Rot_key_Up;
public KeyCode Rot_key_Down;
public KeyCode Rot_key_Left;
public KeyCode Rot_key_Right;
public bool Zoom_By_Keyboard = false ; 
public KeyCode ZoomIn_key;
public KeyCode ZoomOut_key;
public bool Zoom_Gamepad_Arrows = false ; 
public bool Zoom_Gamepad_Left_Stick = false ;
public bool Zoom_Gamepad_Right_Stick = false ;
public float Zoom;
public float Zoom_speed;
public float Zoom_min;
public float Zoom_max;
/// <summary>
/// Floor for shake strength: each frame uses the larger of this and the decaying CamShk, so a
/// non-zero value keeps the cameras shaking steadily.
/// </summary>
public float RegularCameraShakingPower = 0f;
/// <summary>
/// Cap on CamShk, so repeated ShakeOnce calls stack only up to this value; ShakingFalloffSpeed then
/// removes that many units per second.
/// </summary>
public float MaximalShakingAccumulation = 80;
public float ShakingFalloffSpeed = 50f;
public float ShakingAmplitude=5f;
/// <summary>
/// Range of the CamShkCnt countdown between new random shake directions. The countdown drops by 8
/// per second, so 0.025 to 0.3 means a new direction roughly every 0.003 to 0.0375 seconds.
/// </summary>
public float ShakingFrequencyMin = 0.025f;
public float ShakingFrequencyMax = 0.3f;
public static int ActiveCamera=0;
/// <summary>
/// Raw pan position in world space, moved by input each frame; the rig transform follows the
/// smoothed PaningX_targ, PaningY_targ and PaningZ_targ copies instead.
/// </summary>
[HideInInspector]public float PaningX,PaningY=0f,PaningZ;
/// <summary>
/// Raw pitch (Rot_X) and yaw (Rot_Z) in degrees; they become the x and y Euler angles of the
/// camera's parent, with Rot_Y passed as z.
/// </summary>
[HideInInspector]public float Rot_X, Rot_Z = 0, Rot_Y = 0;
[HideInInspector]public static Camera DefCamera;
//====
[HideInInspector]public static float Zoom_targ = 0f;
private static float PaningX_targ=0f,PaningY_targ=0f,PaningZ_targ=0f;
private static float CalcValue;
/// <summary>
/// Hand-held sway: TARGposOfs* is a random goal re-rolled every 0.2 to 0.7 seconds, and posOfs* is
/// the offset H_math.Flow updates from it each frame.
/// </summary>
private static float TARGposOfsX=0,TARGposOfsY=0,TARGposOfsZ=0;
private static float posOfsX = 0, posOfsY = 0, posOfsZ = 0;
/// <summary>
/// Accumulated one-off shake strength, raised by ShakeOnce and ShakeRegular and decayed in
/// LateUpdate.
/// </summary>
private static float CamShk = 0f;
private static float CamShkCnt = 0f;
private static float randYkeep;
private static float randXkeep;
private static float randZkeep;
/// <summary>
/// Current shake rotation offsets in degrees; only their change since the last frame is applied to
/// the cameras.
/// </summary>
private static float YrotOfs = 0;
private static float XrotOfs = 0;
private static float  ZrotOfs=0;
/// <summary>
/// Smoothed pitch and yaw written to the parent rotation while Smooth_Camera is on.
/// </summary>
private static float Targ_Rot_X,Targ_Rot_Z,Targ_Rot_Y;


/// <summary>
/// Seeds both raw and smoothed pan values from the rig's position, so the first frame does not
/// jump. singletone is assigned before ChangeCamera(0) because ChangeCamera reads it. CameraList
/// needs at least one entry, or both ChangeCamera and DefCamera throw.
/// </summary>
void Awake ()
{
	PaningX_targ = PaningX=this.transform.position.x;
	PaningY_targ = PaningY=this.transform.position.y;
	PaningZ_targ = PaningZ=this.transform.position.z;
	
	singletone = this;
	

	ChangeCamera (0);
	DefCamera=CameraList[0];
	Zoom_targ=Zoom;
	
	for (int c=0; c<CameraList.Length; c++) {
		CameraList[c].transparencySortMode=TransparencySortMode.Orthographic;
	}
}
/// <summary>
/// Adds to the decaying shake strength, so calls stack until LateUpdate caps them at
/// MaximalShakingAccumulation. Example: two calls of 30 give 60, and with ShakingFalloffSpeed 50
/// that reaches zero after 1.2 seconds.
/// </summary>
public static void ShakeOnce (float power = 30)
{
	CamShk += power;
}
/// <summary>
/// Raises the shake strength to power only if it is lower, so calling it every frame holds the
/// strength at power instead of stacking.
/// </summary>
public static void ShakeRegular (float power = 20)
{
	if (CamShk<power) {
		CamShk = power;
	}
}
public static H_camera singletone=null;

/// <summary>
/// Runs three stages in order: hand-held sway, shake, then pan, rotate and zoom when control is
/// allowed. Sway and shake move each camera's local transform by deltas, so they add to whatever
/// the control stage sets.
/// </summary>
void LateUpdate ()
{
	//==========In Hand camera===================
if (InHand_Mode) {
		// CalcValue counts down in seconds. When it passes zero, a new random goal within plus or
		// minus InHand_Amplituda is picked, and the next pick is 0.2 to 0.7 seconds away.
		CalcValue -= Time.deltaTime;
		if (CalcValue < 0) {
			CalcValue = Random.Range (0.2f, 0.7f);
			TARGposOfsX = Random.Range (-InHand_Amplituda, InHand_Amplituda);
			TARGposOfsY = Random.Range (-InHand_Amplituda, InHand_Amplituda);
			TARGposOfsZ = Random.Range (-InHand_Amplituda, InHand_Amplituda);
		}
		// The cameras get the old offset minus the new one, a delta, so their net shift stays at
		// minus posOfs and earlier sway is not compounded. Example: posOfsX goes from 0 to 0.1,
		// then to 0.15; the cameras move by -0.1, then by -0.05, for a total of -0.15.
		float remem1 = posOfsX;
		float remem2 = posOfsY;
		float remem3 = posOfsZ;
		H_math.Flow (ref posOfsX, TARGposOfsX, 99, 100);
		H_math.Flow (ref posOfsY, TARGposOfsY, 99, 100);
		H_math.Flow (ref posOfsZ, TARGposOfsZ, 99, 100);
		remem1 = remem1 - posOfsX;
		remem2 = remem2 - posOfsY;
		remem3 = remem3 - posOfsZ;
		for (int c=0; c<CameraList.Length; c++) {
		
			CameraList [c].transform.localPosition +=new Vector3 (remem1, remem2, remem3);
		}
	}
	
	//=============Camera Shaking========================
	float remX = XrotOfs;
	// The same delta scheme applies to shake: these keep the offsets from before this frame's
	// update.
	float remY = YrotOfs;
	float remZ = ZrotOfs;
	// Shake strength this frame is the larger of the decaying CamShk and the steady
	// RegularCameraShakingPower; only CamShk is capped and decays.
	float CamShkAdv = CamShk;
			if (RegularCameraShakingPower > CamShkAdv) {
				CamShkAdv = RegularCameraShakingPower;
			}
	if (CamShkAdv > 0) {
		if (CamShk > MaximalShakingAccumulation) {
			CamShk = MaximalShakingAccumulation;
		}
		if (CamShk > 0) {
			CamShk -= ShakingFalloffSpeed * Time.deltaTime;
			
			
			if (CamShk < 0)
				CamShk = 0;
		}

		// CamShkCnt drops by 8 per second. When it expires, a new random rotation speed is drawn
		// for each axis, up to ShakingAmplitude times strength times 0.3 degrees per second either
		// way. Example: amplitude 5 and strength 30 give up to 45 degrees per second either way.
		CamShkCnt -= 8 * Time.deltaTime;
		
		if (CamShkCnt < 0) {
			
			CamShkCnt = Random.Range(ShakingFrequencyMin, ShakingFrequencyMax);
			randYkeep = Random.Range(-ShakingAmplitude, ShakingAmplitude) * CamShkAdv * 0.3f;
			randXkeep = Random.Range(-ShakingAmplitude, ShakingAmplitude) * CamShkAdv * 0.3f;
			randZkeep = Random.Range(-ShakingAmplitude, ShakingAmplitude) * CamShkAdv * 0.3f;
			
		}
		
		XrotOfs += randXkeep * Time.deltaTime;
		YrotOfs += randYkeep * Time.deltaTime;
		ZrotOfs += randZkeep * Time.deltaTime;

		
	}
		// These run every frame, shaking or not, passing zero as the target for each rotation
		// offset.
		H_math.Flow(ref XrotOfs,0,4,5);
		H_math.Flow(ref YrotOfs,0,4,5);
		H_math.Flow(ref ZrotOfs,0,4,5);
		remX -= XrotOfs;
		remY -= YrotOfs;
		remZ -= ZrotOfs;
		
		for (int c=0; c<CameraList.Length; c++) {
			// Shake also nudges position by a hundredth of the rotation change, with the x and y
			// rotation deltas swapped between the position axes.
			CameraList[c].transform.localPosition +=new Vector3 (remY*0.01f, remX*0.01f, remZ*0.01f);
			CameraList[c].transform.localRotation =Quaternion.Euler(CameraList[c].transform.localRotation.eulerAngles.x+remX,CameraList[c].transform.localRotation.eulerAngles.y+remY,CameraList[c].transform.localRotation.eulerAngles.z+remZ);
		}
	
	//===============
	//1 camera control
	if (!LockCameraControl && ActiveCamera == 0) {
			//====Pan
			
			float AngZsinus=-H_math.GRADsin(Rot_Z) ,AngZcosinus=-H_math.GRADcos(Rot_Z);
			
			// Align mode overwrites the raw pan with the target's position every frame. The input
			// below still adds to it, and the limit and smoothing still apply, but the next
			// frame's overwrite discards that input.
			if (Pan_As_Align_To_Object!=null &&Pan_As_Align_Active) {
				PaningX=Pan_As_Align_To_Object.position.x;
				PaningY=Pan_As_Align_To_Object.position.y;
				PaningZ=Pan_As_Align_To_Object.position.z;
			}
			// Acts on a one-pointer drag only, so a two-finger gesture does not also pan through
			// slot 0. In 3D mode the screen drag is rotated by the raw yaw Rot_Z and applied to
			// world X and Z.
			if (Pan_By_LMB_or_Finger && H_input.Moving [0]&&!H_input.Moving[1]) {
				if (Pan_2D) {
					PaningX -= H_input.Frame_delta [0].x * Pan_Speed;
					PaningY -= H_input.Frame_delta [0].y * Pan_Speed;
				} else {
					PaningX += H_input.Frame_delta [0].y * Pan_Speed * AngZsinus + H_input.Frame_delta [0].x * Pan_Speed * AngZcosinus;
					PaningZ -= H_input.Frame_delta [0].x * Pan_Speed * AngZsinus - H_input.Frame_delta [0].y * Pan_Speed * AngZcosinus;
				}
			}
			if (Pan_By_RMB_or_TwoFingers && H_input.Moving [1]) {
				if (Pan_2D) {
					PaningX -= H_input.Frame_delta [1].x * Pan_Speed;
					PaningY -= H_input.Frame_delta [1].y * Pan_Speed;
				} else {
					PaningX += H_input.Frame_delta [1].y * Pan_Speed * AngZsinus + H_input.Frame_delta [1].x * Pan_Speed * AngZcosinus;
					PaningZ -= H_input.Frame_delta [1].x * Pan_Speed * AngZsinus - H_input.Frame_delta [1].y * Pan_Speed * AngZcosinus;
				}
			}
			// Opposite keys do not cancel: the later check wins, so Down beats Up and Right beats
			// Left. Diagonals are scaled by 0.75, giving 0.015 per axis per frame, about 0.021 in
			// total instead of 0.02.
			if (Pan_By_Keyboard) {
				float kforx = 0, kfory = 0;
				if (Input.GetKey (Pan_key_Up))
					kfory = 0.02f;
				if (Input.GetKey (Pan_key_Down))
					kfory = -0.02f;
				if (Input.GetKey (Pan_key_Left))
					kforx = -0.02f;
				if (Input.GetKey (Pan_key_Right))
					kforx = 0.02f;
					
				if (kforx != 0 && kfory != 0) {
					kfory *= 0.75f;
					kforx *= 0.75f;
				}
				if (Pan_2D) {
					PaningX += kforx * Pan_Speed;
					PaningY += kfory * Pan_Speed;
				} else {
					PaningX -= kfory * Pan_Speed * AngZsinus + kforx * Pan_Speed * AngZcosinus;
					PaningZ += kforx * Pan_Speed * AngZsinus - kfory * Pan_Speed * AngZcosinus;
				}
			}
			
			// The left stick takes priority; the right stick is read only when the left one gave
			// exactly zero on both axes. Gamepad arrows then override the stick values axis by
			// axis.
			float GkarrowPanX = 0, GkarrowPanY = 0;
			if (Pan_By_Gamepad_LStick) {
				GkarrowPanX = H_Gamepad.Input_LStick_X * 0.025f;
				GkarrowPanY = -H_Gamepad.Input_LStick_Y * 0.025f;
			}
			if (Pan_By_Gamepad_RStick &&GkarrowPanX==0&&GkarrowPanY==0) {
				GkarrowPanX = H_Gamepad.Input_RStick_X * 0.025f;
				GkarrowPanY = -H_Gamepad.Input_RStick_Y * 0.025f;
			}
			if (Pan_By_Gamepad_Arrows) {
				if (H_Gamepad.L_Up_KeyDowned)
					GkarrowPanY = 0.02f;
				if (H_Gamepad.L_Down_KeyDowned)
					GkarrowPanY = -0.02f;
				if (H_Gamepad.L_Left_KeyDowned)
					GkarrowPanX = -0.02f;
				if (H_Gamepad.L_Right_KeyDowned)
					GkarrowPanX = 0.02f;
					
				if (GkarrowPanX != 0 && GkarrowPanY != 0) {
					GkarrowPanY *= 0.75f;
					GkarrowPanX *= 0.75f;
				}
			}
			if (Pan_2D) {
				PaningX += GkarrowPanX * Pan_Speed;
				PaningY += GkarrowPanY * Pan_Speed;
			} else {
				
				PaningX -= GkarrowPanY * Pan_Speed * AngZsinus + GkarrowPanX * Pan_Speed * AngZcosinus;
				PaningZ += GkarrowPanX * Pan_Speed * AngZsinus - GkarrowPanY * Pan_Speed * AngZcosinus;
			}
			
			
			// Clamping works on the raw values before smoothing, passing each Vector2's x and y as
			// the lower and upper arguments.
			if (Pan_Limit) {
				H_math.Limit (ref PaningX, Pan_Limit_X_min_max.x, Pan_Limit_X_min_max.y);
				
				H_math.Limit (ref PaningY, Pan_Limit_Y_min_max.x, Pan_Limit_Y_min_max.y);
				H_math.Limit (ref PaningZ, Pan_Limit_Z_min_max.x, Pan_Limit_Z_min_max.y);
			}
			
			// Without smoothing, the *_targ copies snap to the raw values, so turning
			// Smooth_Camera on later starts from the current position rather than a stale one.
			if (Smooth_Camera) {
				H_math.Flow (ref PaningX_targ, PaningX, SmoothPowerMin1, SmoothPowerMin1 + 1);
				H_math.Flow (ref PaningY_targ, PaningY, SmoothPowerMin1, SmoothPowerMin1 + 1);
				H_math.Flow (ref PaningZ_targ, PaningZ, SmoothPowerMin1, SmoothPowerMin1 + 1);
				
				H_math.Flow (ref PaningX_targ, PaningX, SmoothPowerMin1, SmoothPowerMin1 + 1);
				H_math.Flow (ref PaningY_targ, PaningY, SmoothPowerMin1, SmoothPowerMin1 + 1);
				H_math.Flow (ref PaningZ_targ, PaningZ, SmoothPowerMin1, SmoothPowerMin1 + 1);
				this.transform.position = new Vector3 (PaningX_targ, PaningY_targ, PaningZ_targ);
			} else {
				PaningX_targ = PaningX;
				PaningY_targ = PaningY;
				PaningZ_targ = PaningZ;
				this.transform.position = new Vector3 (PaningX_targ, PaningY_targ, PaningZ_targ);
			}
			
			//===Rot
			if (Rot_As_Fallow_object != null&&Rot_As_Fallow_Active) {
				// Follow mode derives pitch and yaw from the direction to the target, using the
				// rig position just written above; input below can add to them for this frame
				// only.
				var rotation = Quaternion.LookRotation (Rot_As_Fallow_object.position - this.transform.position);
				Rot_X = rotation.eulerAngles.x;
				Rot_Z = rotation.eulerAngles.y;
				
			}
			
			
			// Mouse and drag deltas arrive in screen-width units from H_input, so Rot_Speed is
			// degrees per full screen width. Without inversion, moving up lowers Rot_X and moving
			// right raises Rot_Z.
			if (Rot_By_MouseMove) {
				
				if (Invert_Y_axis)
					Rot_X += H_input.Mouse_Move_delta.y * Rot_Speed; 
				else
					Rot_X -= H_input.Mouse_Move_delta.y * Rot_Speed; 
					
				
				
				if (Invert_X_axis)
					Rot_Z -= H_input.Mouse_Move_delta.x * Rot_Speed; 
				else
					Rot_Z += H_input.Mouse_Move_delta.x * Rot_Speed; 
				
			}
			if (Rot_By_LMB_or_Finger && H_input.Moving [0]&&!H_input.Moving[1]) {
				if (Invert_Y_axis)
					Rot_X += H_input.Frame_delta [0].y * Rot_Speed; 
				else
					Rot_X -= H_input.Frame_delta [0].y * Rot_Speed; 
					
				
				
				if (Invert_X_axis)
					Rot_Z -= H_input.Frame_delta [0].x * Rot_Speed; 
				else
					Rot_Z += H_input.Frame_delta [0].x * Rot_Speed; 
				
			}
			if (Rot_By_RMB_or_TwoFingers && H_input.Moving [1]) {
				if (Invert_Y_axis)
					Rot_X += H_input.Frame_delta [1].y * Rot_Speed; 
				else
					Rot_X -= H_input.Frame_delta [1].y * Rot_Speed; 
				
				if (Invert_X_axis)
					Rot_Z -= H_input.Frame_delta [1].x * Rot_Speed; 
				else
					Rot_Z += H_input.Frame_delta [1].x * Rot_Speed; 
			}
			
			float kForX = 0, kForY = 0;
			// Key values are per frame. The sticks are read only if the keys gave nothing, and
			// gamepad arrows override both axis by axis before the shared inversion below.
			if (Rot_By_Keyboard) {
				if (Input.GetKey (Rot_key_Up))
					kForY = -0.015f;
				if (Input.GetKey (Rot_key_Down))
					kForY = 0.015f;
				if (Input.GetKey (Rot_key_Left))
					kForX = 0.015f;
				if (Input.GetKey (Rot_key_Right))
					kForX = -0.015f;
					
				if (kForX != 0 && kForY != 0) {
					kForY *= 0.75f;
					kForX *= 0.75f;
				}
			}
			
			if (Rot_By_Gamepad_LStick && kForX == 0 && kForY == 0) {
				kForX = -H_Gamepad.Input_LStick_X * 0.015f;
				kForY = H_Gamepad.Input_LStick_Y * 0.015f;
			}
			if (Rot_By_Gamepad_RStick && kForX == 0 && kForY == 0) {
				kForX = -H_Gamepad.Input_RStick_X * 0.015f;
				kForY = H_Gamepad.Input_RStick_Y * 0.015f;
			}
			if (Rot_By_Gamepad_Arrows) {
				if (H_Gamepad.L_Up_KeyDowned)
					kForY = -0.015f;
				if (H_Gamepad.L_Down_KeyDowned)
					kForY = 0.015f;
				if (H_Gamepad.L_Left_KeyDowned)
					kForX = 0.015f;
				if (H_Gamepad.L_Right_KeyDowned)
					kForX = -0.015f;
					
				if (kForX != 0 && kForY != 0) {
					kForY *= 0.75f;
					kForX *= 0.75f;
				}
			}
				if (Invert_Y_axis)
					Rot_X += kForY * Rot_Speed;
				else
					Rot_X -= kForY * Rot_Speed;
						
				if (Invert_X_axis)
					Rot_Z -= kForX * Rot_Speed;
				else
					Rot_Z += kForX * Rot_Speed;
						
				
				// TargRot is raised to at least 360, and Rot_X is unwrapped until it is no more
				// than 180 below TargRot, so the window TargRot plus or minus Rot_Limit_X_value
				// compares like angles. Example: a direction of 30 gives a TargRot of 390, and a
				// Rot_X of 20 becomes 380, inside 370 to 410. Targ_Rot_X gets the same window so
				// the smoothed value keeps that unwrapped form.
				if (Rot_Limited_X) {
					float TargRot=Rot_Limit_X_direction;
					while(TargRot<360)TargRot+=360;
					while(Rot_X>360)Rot_X-=360;
					while(TargRot-Rot_X>180)Rot_X+=360;
					H_math.Limit (ref Rot_X, TargRot - Rot_Limit_X_value, TargRot + Rot_Limit_X_value);
					H_math.Limit (ref Targ_Rot_X, TargRot - Rot_Limit_X_value, TargRot + Rot_Limit_X_value);
				}
				if (Rot_Limited_Z) {
					float TargRot=Rot_Limit_Z_direction;
					while(TargRot<360)TargRot+=360;
					while(Rot_Z>360)Rot_Z-=360;
					while(TargRot-Rot_Z>180)Rot_Z+=360;
					H_math.Limit (ref Rot_Z, TargRot - Rot_Limit_Z_value, TargRot + Rot_Limit_Z_value);
					
					H_math.Limit (ref Targ_Rot_Z, TargRot - Rot_Limit_Z_value, TargRot + Rot_Limit_Z_value);
				}else{
					// Without a limit, yaw is wrapped into 0 to 360 by a single step per frame.
					if(Rot_Z>360)Rot_Z-=360;
					else if(Rot_Z<0)Rot_Z+=360;
				}
				// Wrapped yaw is smoothed with AngularFlow_GRAD, while limited yaw stays in one
				// unwrapped window and uses plain Flow. The result goes to DefCamera's parent,
				// which must exist.
				if (Smooth_Camera) {
					if (Rot_Limited_Z) {
						H_math.Flow (ref Targ_Rot_Z, Rot_Z, SmoothPowerMin1, SmoothPowerMin1 + 1);
					} else {
						H_math.AngularFlow_GRAD (ref Targ_Rot_Z, Rot_Z, SmoothPowerMin1, SmoothPowerMin1 + 1);
					}
					
					H_math.Flow (ref Targ_Rot_X, Rot_X, SmoothPowerMin1, SmoothPowerMin1 + 1);
					if (Rot_Limited_Z) {
						H_math.Flow (ref Targ_Rot_Z, Rot_Z, SmoothPowerMin1, SmoothPowerMin1 + 1);
					} else {
						H_math.AngularFlow_GRAD (ref Targ_Rot_Z, Rot_Z, SmoothPowerMin1, SmoothPowerMin1 + 1);
					}
					
					H_math.Flow (ref Targ_Rot_X, Rot_X, SmoothPowerMin1, SmoothPowerMin1 + 1);
					DefCamera.transform.parent.rotation = Quaternion.Euler (Targ_Rot_X, Targ_Rot_Z, Rot_Y);
				} else {
					Targ_Rot_Z = Rot_Z;
					Targ_Rot_X = Rot_X;
					DefCamera.transform.parent.rotation = Quaternion.Euler (Rot_X, Rot_Z, Rot_Y);
				}
				
			
			//====ZOOM
			if (Zoom_By_Keyboard) {
				// Zoom steps are per frame, and a lower Zoom brings the camera closer because it
				// is applied as negative local z. H_input's pinch also changes Zoom, and the clamp
				// below covers that too.
				if (Input.GetKey (ZoomIn_key))
					Zoom -= 0.03f * Zoom_speed; 
				if (Input.GetKey (ZoomOut_key)) 
					Zoom += 0.03f * Zoom_speed;
				
			}
			
			if (Zoom_Gamepad_Arrows) {
				if (H_Gamepad.L_Up_KeyDowned)
					Zoom -= 0.03f * Zoom_speed; 
				if (H_Gamepad.L_Down_KeyDowned) 
					Zoom += 0.03f * Zoom_speed;
				
			}
			if (Zoom_Gamepad_Left_Stick) {
				Zoom += H_Gamepad.Input_LStick_Y * 0.04f * Zoom_speed; 
			}
			if (Zoom_Gamepad_Right_Stick) {
				Zoom += H_Gamepad.Input_RStick_Y * 0.04f * Zoom_speed; 
			}
			
			//=====
			H_math.Limit (ref Zoom, Zoom_min, Zoom_max);
			// Zoom is smoothed whatever Smooth_Camera says, and posOfsZ from hand-held sway is
			// added on top.
			H_math.Flow (ref Zoom_targ, Zoom, SmoothPowerMin1, SmoothPowerMin1 + 1);
			H_math.Flow (ref Zoom_targ, Zoom, SmoothPowerMin1, SmoothPowerMin1 + 1);
			
			Vector3 camPos = DefCamera.transform.localPosition;
			camPos.z = -Zoom_targ + posOfsZ;
			DefCamera.transform.localPosition = camPos;
			
			
			
			
			
			
	}else{
		// With control locked or another camera active, the rig is held at the last smoothed pan,
		// so pan input and the align target are ignored.
		this.transform.position = new Vector3(PaningX_targ,PaningY_targ,PaningZ_targ);
	}
	
	
	
	
}


};
