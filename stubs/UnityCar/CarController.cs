// Stand-in for UnityCar: the controller reads GetInput every FixedUpdate and applies it to a plain speed, gear and brake; CarDynamics and CarCameras.
using UnityEngine;

public abstract class CarController : MonoBehaviour
{
	protected Drivetrain drivetrain;
	public bool brakeKey;
	public float throttle, brake, steering;

	protected abstract void GetInput(out float throttleInput, out float brakeInput, out float steerInput, out float handbrakeInput, out float clutchInput, out bool startEngineInput, out int targetGear);

	void FixedUpdate()
	{
		if (drivetrain == null) drivetrain = GetComponent<Drivetrain>();
		float handbrake, clutch;
		bool startEngine;
		int gear;
		GetInput(out throttle, out brake, out steering, out handbrake, out clutch, out startEngine, out gear);
		brakeKey = brake > 0f;
		drivetrain.gear = gear;
		// Speed is a plain clamped sum, so full throttle over 0.02 s adds 20 × 0.02 = 0.4;
		// UnityCar drives its wheels through physics instead.
		drivetrain.speed = Mathf.Clamp(drivetrain.speed + (throttle * drivetrain.acceleration - brake * drivetrain.braking) * Time.deltaTime, 0f, drivetrain.maxSpeed);
	}
}

public class Drivetrain : MonoBehaviour
{
	public int gear = 2;
	public float speed, acceleration = 20f, braking = 40f, maxSpeed = 200f;

	public float GetKmh() { return speed; }
	public float GetKph() { return speed; }
}

public class CarDynamics : MonoBehaviour
{
	public enum Controller { axis, mouse, mobile, external }
	public Controller controller;
}

public class CarCameras : MonoBehaviour
{
	public Transform target, mtarget;
	public Vector3 offset = new Vector3(0f, 3f, -7f);

	void LateUpdate()
	{
		if (target == null) return;
		transform.position = target.position + target.rotation * offset;
		transform.LookAt(target.position);
	}
}
