/*
 * Demo input loop: keys 1 to 4 pick H_camera cameras 0 to 3, Q toggles its control lock, Space
 * shakes once while holding E calls ShakeRegular every frame, device tilt turns the camera when
 * supported, the cursor follows the plane hit under camera 0, and a truck rocks from side to side.
 */
using UnityEngine;
using Lanrotec.Utilities;

public class Sample : MonoBehaviour 
{
	public GameObject Cursor3D;
	public GameObject DriftingTruck;
	float DriftTimer = 0;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Alpha1)) H_camera.ChangeCamera(0);
		if (Input.GetKeyDown(KeyCode.Alpha2)) H_camera.ChangeCamera(1);
		if (Input.GetKeyDown(KeyCode.Alpha3)) H_camera.ChangeCamera(2);
		if (Input.GetKeyDown(KeyCode.Alpha4)) H_camera.ChangeCamera(3);
	    if (Input.GetKeyDown(KeyCode.Q)) H_camera.LockCameraControl = !H_camera.LockCameraControl;
		if (Input.GetKeyDown(KeyCode.Space)) H_camera.ShakeOnce(60);
		if (Input.GetKey(KeyCode.E)) H_camera.ShakeRegular(30);

		if (H_input.Support_Accelerometr())
			H_camera.singletone.Rot_Y += - H_input.GetAcceleromerTilt() * 2;

		if (H_camera.ActiveCamera == 0)
			Cursor3D.transform.position = H_input.PlaneIntersect[0];

		// The yaw is (sin − 0.4)·15, so the truck swings between −21 and 9 degrees.
		DriftTimer += Time.deltaTime * 1.7f;
		DriftingTruck.transform.rotation = Quaternion.Euler(270.0f, (Mathf.Sin(DriftTimer) - 0.4f) * 15.0f,0.0f );
	}
}
