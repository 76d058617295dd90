/*
 * Places the camera a fixed distance behind the object tagged car, using angles taken from its own
 * starting rotation with the pitch clamped.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Orbit")]
public class MouseOrbit : MonoBehaviour
{
    public Transform target;

    private float x = 0.0f;
    private float y = 0.0f;
    public float distance = 10.0f;
    public float xSpeed = 250.0f;
    public float ySpeed = 120.0f;
    public float yMinLimit = -20f;
    public float yMaxLimit = 80f;

    void Start() 
    {
        // An object tagged car must exist when Start runs, or this throws.
        target = GameObject.FindGameObjectWithTag("car").transform;

        Vector3 angles = transform.eulerAngles;
        x = angles.y;
        y = angles.x;

        // Make the rigid body not change rotation
        if (rigidbody)
            rigidbody.freezeRotation = true;
    }

    void LateUpdate ()
    {
        if (target)
        {
            y = ClampAngle(y, yMinLimit, yMaxLimit);
            Quaternion rotation = Quaternion.Euler(y, x, 0);

            // Offsets backwards along the rotated forward axis, so distance 10 puts the camera 10
            // units behind the target.
            Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;

            transform.rotation = rotation;
            transform.position = position;
        }
    }

    static float ClampAngle (float angle, float min, float max)
    {
        // Wraps angles beyond one turn once before clamping; 370 becomes 10, then is clamped to
        // the range.
        if (angle < -360) angle += 360;
        if (angle > 360) angle -= 360;
        return Mathf.Clamp (angle, min, max);
    }
}
