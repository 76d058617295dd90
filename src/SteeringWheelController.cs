/*
 * Turns touch drags on an on-screen wheel into wheelAngle, clamped to plus or minus maximumAngle,
 * which springs back to zero at wheelFreeSpeed degrees per second once released. GetAngle returns
 * the negated angle, and OnGUI draws a texture chosen from the mission and saved car, rotated by
 * it.
 */
using UnityEngine;

public class SteeringWheelController : MonoBehaviour
{
    public Texture2D wheelTexture;
    public Texture2D wheelTextureAmbulance;
    public Texture2D wheelTextureOld;
    public Texture2D wheelTextureOldSahin;
    public Texture2D wheelTextureFerrari;
    private int touchId = -1;
    private float wheelAngle = 0;
    private bool wheelBeingHeld = false;
    private Rect wheelPosition;
    private Vector2 wheelCenter;
    private float wheelTempAngle;
    public float maximumAngle = 500;
    public Vector2 deltaPivot = Vector2.zero;
    public float wheelFreeSpeed = 200;
    private int wheelSize;
    public float wheelPixel=1200;

    void Start() 
    {
        wheelBeingHeld = false;
        // Scales with screen width: a 300-pixel texture against the 1200 reference takes a quarter
        // of the screen, 300 pixels on a 1200-wide screen.
        wheelSize = Mathf.FloorToInt(Screen.width * (1/(wheelPixel/wheelTexture.width)));
        // One fifth of the wheel size in from the left and bottom, in GUI space where y grows
        // downward.
        wheelPosition = new Rect(wheelSize/5, Screen.height - (wheelSize+wheelSize/5), wheelSize, wheelSize);
        // The centre is flipped back to screen space, where touches have y growing upward.
        wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
        wheelAngle = 0;
        if(PlayerPrefs.GetInt("control") !=0)
        {
            wheelTexture =null;
            wheelTextureAmbulance = null;
        }
    }

    public float GetAngle()
    {
        return -wheelAngle;
    }

    void Update()
    {
        if (wheelBeingHeld)
        {
            var touchPos = Vector2.zero;
            // Only the grabbing finger is read; if it is absent this frame, touchPos stays at
            // zero.
            foreach (var touch in Input.touches)
            {
                if (touch.fingerId != touchId) continue;
                touchPos = touch.position;
                if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                {
                    wheelBeingHeld = false;
                }
            }
            // Vector2.Angle is unsigned, from 0 to 180, so the side of the centre decides the sign
            // of the change.
            var wheelNewAngle = Vector2.Angle(Vector2.up, touchPos - wheelCenter);
            // Within 20 pixels of the centre the angle swings sharply, so such touches turn
            // nothing.
            if (Vector2.Distance(touchPos, wheelCenter) > 20)
            {
                if (touchPos.x > wheelCenter.x)
                {
                    wheelAngle -= wheelNewAngle - wheelTempAngle;
                }
                else
                {
    
                    wheelAngle += wheelNewAngle - wheelTempAngle;
                }
            }
            if (wheelAngle > maximumAngle)
            {
                wheelAngle = maximumAngle;
            }
            else if (wheelAngle < -maximumAngle)
            {
                wheelAngle = -maximumAngle;
            }
            wheelTempAngle = wheelNewAngle;
        }
        else
        {
            foreach (var touch in Input.touches)
            {
                if(touch.phase != TouchPhase.Began) continue;
                // Touch y is flipped to GUI space before testing against wheelPosition.
                if (wheelPosition.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))
                {
                    wheelBeingHeld = true;
                    wheelTempAngle = Vector2.Angle(Vector2.up, touch.position - wheelCenter);
                    touchId = touch.fingerId;
                }
            }
            // At 200 degrees per second and 0.02-second frames, each frame removes 4 degrees; a
            // smaller remainder snaps to zero.
            if (!Mathf.Approximately(0, wheelAngle))
            {
                var deltaAngle = wheelFreeSpeed * Time.deltaTime;
                if (Mathf.Abs(deltaAngle) > Mathf.Abs(wheelAngle))
                {
                    wheelAngle = 0;
                    return;
                }
                if (wheelAngle > 0)
                {
                    wheelAngle -= deltaAngle;
                }
                else
                {
                    wheelAngle += deltaAngle;
                }
            }
        }
    }

    void OnGUI()
    {
        var matrix = GUI.matrix;
        // The GUI matrix saved above is restored at the end, so later GUI drawing is not rotated.
        GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center+deltaPivot);
        // selectedCar below 4 draws an old wheel, id 1 its own variant; 12 and above the Ferrari
        // wheel.
        if (MissionSystem.moveCars && PlayerPrefs.GetInt("control")!=1)
        {
            if(MissionSystem.isAmbulance)
            {
                GUI.DrawTexture(wheelPosition, wheelTextureAmbulance);
            }
            else
            {
                if(PlayerPrefs.GetInt("selectedCar")<4)
                {
                    if(PlayerPrefs.GetInt("selectedCar")==1)
                    {
                        GUI.DrawTexture(wheelPosition, wheelTextureOldSahin);
                    }
                    else
                    {
                     GUI.DrawTexture(wheelPosition, wheelTextureOld);
                    }
                }
                else if(PlayerPrefs.GetInt("selectedCar")>=12)
                {
                    GUI.DrawTexture(wheelPosition, wheelTextureFerrari);
                }
                else
                {
                    GUI.DrawTexture(wheelPosition, wheelTexture);
                }
            }
        }
        GUI.matrix = matrix;
    }
}
