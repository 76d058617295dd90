/*
 * Turns the object from mouse movement, but only once DialogUI.ended is true and more than two
 * seconds have passed since the level loaded. Pitch is kept in rotationY and clamped, while yaw is
 * read back from the current transform each frame.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour {
						public enum RotationAxes { MouseXAndY = 0, MouseX = 1, MouseY = 2 }
						public RotationAxes axes = RotationAxes.MouseXAndY;
						public float sensitivityX = 15F;
						public float sensitivityY = 15F;

						public float minimumX = -360F;
						public float maximumX = 360F;

						public float minimumY = -60F;
						public float maximumY = 60F;

						/// <summary>
						/// Pitch is summed here rather than read from the transform so it can be
						/// clamped, e.g. 55 plus a 10 degree step clamps to 60.
						/// </summary>
						float rotationY = 0F;

						void Update ()
						{
							if (DialogUI.ended == true && Time.timeSinceLevelLoad > 2.0f) {
									if (axes == RotationAxes.MouseXAndY) {
											float rotationX = transform.localEulerAngles.y + Input.GetAxis ("Mouse X") * sensitivityX;
											
											rotationY += Input.GetAxis ("Mouse Y") * sensitivityY;
											rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
											
											// Pitch is negated so moving the mouse up tilts the
											// view upward, and roll is forced to 0.
											transform.localEulerAngles = new Vector3 (-rotationY, rotationX, 0);
									}else if (axes == RotationAxes.MouseX) {
											transform.Rotate (0, Input.GetAxis ("Mouse X") * sensitivityX, 0);
									}else {
											rotationY += Input.GetAxis ("Mouse Y") * sensitivityY;
											rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
											
											transform.localEulerAngles = new Vector3 (-rotationY, transform.localEulerAngles.y, 0);
									}
							}
						}
		
		/// <summary>
		/// Without this, collisions could spin the body and undo the rotation set in Update.
		/// </summary>
		void Start ()
						{
							// Make the rigid body not change rotation
							if (rigidbody)
									rigidbody.freezeRotation = true;
						}
}
