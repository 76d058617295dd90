using UnityEngine;

public class Press : MonoBehaviour
{
	/// <summary>
	/// Contains whether the button is pressed
	/// </summary>
	public bool isPress = false;

	/// <summary>
	/// Handles when a button has been pressed or released
	/// </summary>
	/// <param name="isDown">true if the button has been pressed</param>
	void OnPress (bool isDown)
	{
		// True from NGUI's press event until its matching release event.
		isPress = isDown;
	}
}
