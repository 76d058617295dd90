/*
 * Converts on-screen touch controls into the inputs the inherited car model asks for each update.
 * GetInput first finds any unassigned controls by scene object name, keeping the two gear buttons
 * in static fields that every instance shares. It then reads steering from either an on-screen
 * wheel or device tilt, depending on the saved "control" preference, and reads throttle and brake
 * from pad presses or the W key. The two gear buttons work as a toggle: a tap sets the target
 * gear, swaps which button is visible and turns the rear camera on or off. The static canThrottle
 * flag gates only the throttle pad.
 */
using UnityEngine;

public class MobileCarController : CarController
{
    public Press throttleButton;
    public Press brakeButton;
    public Press handbrakeButton;

    public Press gearUpButton;
    public Press gearDownButton;

    public SteeringWheelController steeringWheel;
    static GameObject gearUp;
    static GameObject gearDown;
    public Camera rearCam;
    public GameObject wheelLeft, wheelRight;
    public static bool canThrottle;

    void Awake()
    {
        // Because canThrottle is static, any instance's Awake resets it to true for every
        // controller.
        canThrottle = true;
    }

    protected override void GetInput(out float throttleInput, out float brakeInput, out float steerInput, out float handbrakeInput, out float clutchInput, out bool startEngineInput, out int targetGear)
    {
        clutchInput = 0f;

        // An engine start is requested on every call, so the engine never waits for a key press.
        startEngineInput = true;

        if(gearUp == null)
        {
            gearUp = GameObject.Find("GearUp");
        }
        if(gearDown == null)
        {
            gearDown = GameObject.Find("GearDown");
            // GameObject.Find never returns inactive objects, so GearDown is looked up first and
            // only then hidden; the cached reference, shared by every controller, is what lets it
            // be shown again later.
            gearDown.SetActive(false);
        }
        if (brakeButton == null)
        {
            brakeButton = GameObject.Find("Brake Pad").GetComponent<Press>();
        }

        if(throttleButton == null)
        {
            throttleButton = GameObject.Find("Gas Pad").GetComponent<Press>();
        }

        if(steeringWheel == null)
        {
            steeringWheel = GameObject.Find("SteeringWheel").GetComponent<SteeringWheelController>();
        }

        if(gearUpButton == null)
        {
            // This relies on gearUp having been found above by name; the button component is read
            // from that cached object.
            gearUpButton = gearUp.GetComponent<Press>();
        }

        if(gearDownButton == null)
        {
            gearDownButton = gearDown.GetComponent<Press>();
        }

      
          if (PlayerPrefs.GetInt("control") == 0 && steeringWheel != null)
          {
            // Normalises the wheel angle by its maximum, so 225 degrees with a maximum of 450
            // gives 0.5.
            steerInput = steeringWheel.GetAngle() / steeringWheel.maximumAngle;

            if (wheelLeft == null && wheelRight == null)
            {
            }
            else
            {
                if (MissionSystem.isAmbulance)
                {
                    // The visible wheels turn by a tenth of the steering wheel angle, so 200
                    // degrees gives a 20 degree yaw.
                    wheelLeft.transform.localEulerAngles = new Vector3(0, steeringWheel.GetAngle() / 10, 0);
                    wheelRight.transform.localEulerAngles = new Vector3(0, steeringWheel.GetAngle() / 10, 0);
                }
                else
                {
                    // A saved selectedCar of 0 or 2 adds a 90 degree base yaw, 1 leaves the wheel
                    // models untouched, and 3 or more uses no offset.
                    if (PlayerPrefs.GetInt("selectedCar") < 3)
                    {
                        if (PlayerPrefs.GetInt("selectedCar") != 1)
                        {
                            wheelLeft.transform.localEulerAngles = new Vector3(0, 90 + (steeringWheel.GetAngle() / 10), 0);
                            wheelRight.transform.localEulerAngles = new Vector3(0, 90 + (steeringWheel.GetAngle() / 10), 0);
                        }
                    }
                    else
                    {
                        wheelLeft.transform.localEulerAngles = new Vector3(0, steeringWheel.GetAngle() / 10, 0);
                        wheelRight.transform.localEulerAngles = new Vector3(0, steeringWheel.GetAngle() / 10, 0);
                    }
                }
            }

        }
        else
        {
            // Negating both the input and the clamp gives the tilt itself, limited to -1..1: 0.3
            // stays 0.3 and 1.4 becomes 1.
            steerInput = -Mathf.Clamp(-Input.acceleration.x, -1, 1);
        }

        throttleInput = 0f;
        brakeInput = 0f;
        handbrakeInput = 0f;

        // The W key sets full throttle even while canThrottle is false; only the pad is gated.
        if (Input.GetKey("w"))
        {
            throttleInput= 1;
        }

        if (throttleButton != null)
        {
            if (throttleButton.isPress && canThrottle)
            {
                throttleInput = 1f;
            }
        }

        if (brakeButton != null)
        {
            if (brakeButton.isPress)
            {
                brakeInput = 1f;
            }
        }

        //manual gear

        targetGear = drivetrain.gear;

        // With no gear tap, targetGear keeps the drivetrain's current gear.
        if(gearUpButton != null)
        {
            if(gearUpButton.isPress)
            {
                targetGear = 0;
                gearUp.SetActive(false);
                gearDown.SetActive(true);

                // Clearing the press makes one tap shift once instead of on every frame while
                // held.
                gearUpButton.isPress = false;

                rearCam.enabled = true;
            }
        }

        if(gearDownButton != null)
        {
            if(gearDownButton.isPress)
            {
                // The opposite tap sets gear 2, restores the up button and switches the rear
                // camera off again.
                targetGear = 2;
                gearUp.SetActive(true);
                gearDown.SetActive(false);

                gearDownButton.isPress = false;

                rearCam.enabled = false;
            }
        }
    }
}
