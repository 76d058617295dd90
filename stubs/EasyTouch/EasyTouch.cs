// Stand-in for EasyTouch: the touch and button events as static delegates the host invokes, the gesture and a joystick fed by hand.
using UnityEngine;

public class Gesture
{
	public GameObject pickObject;
}

public class EasyTouch : MonoBehaviour
{
	public delegate void TouchStartHandler(Gesture gesture);
	public static TouchStartHandler On_TouchStart;
}

public class EasyButton : MonoBehaviour
{
	public delegate void ButtonUpHandler(string buttonName);
	public static ButtonUpHandler On_ButtonUp;
}

public class EasyJoystick : MonoBehaviour
{
	public bool visible = true;
	public Vector2 JoystickAxis;

	// Moves the joystick by hand, as its touch would.
	public void On_Manual(Vector2 movement) { JoystickAxis = movement; }
}
