/*
 * Copies the pad's axes from Input into static fields each frame, so other scripts read one shared
 * snapshot. The axis names are per-instance fields, and the two D-pad axes become four booleans.
 */
using UnityEngine;

public class H_Gamepad : MonoBehaviour
{
	public static float Input_LStick_X, Input_LStick_Y;
	public static float Input_RStick_X, Input_RStick_Y;
	public static bool L_Up_KeyDowned, L_Down_KeyDowned, L_Left_KeyDowned, L_Right_KeyDowned;

	public string LStick_X_Axis = "Horizontal";
	public string LStick_Y_Axis = "Vertical";
	public string RStick_X_Axis = "RStick X";
	public string RStick_Y_Axis = "RStick Y";
	public string DPad_X_Axis = "DPad X";
	public string DPad_Y_Axis = "DPad Y";

	// Reads the pad each frame, before the camera's LateUpdate uses it.
	void Update ()
	{
		Input_LStick_X = Input.GetAxis (LStick_X_Axis);
		Input_LStick_Y = Input.GetAxis (LStick_Y_Axis);
		Input_RStick_X = Input.GetAxis (RStick_X_Axis);
		Input_RStick_Y = Input.GetAxis (RStick_Y_Axis);
		float padX = Input.GetAxis (DPad_X_Axis);
		float padY = Input.GetAxis (DPad_Y_Axis);
		// A direction counts only beyond ±0.5: padY 0.7 sets Up, and −0.3 sets neither.
		L_Up_KeyDowned = padY > 0.5f;
		L_Down_KeyDowned = padY < -0.5f;
		L_Left_KeyDowned = padX < -0.5f;
		L_Right_KeyDowned = padX > 0.5f;
	}
}
