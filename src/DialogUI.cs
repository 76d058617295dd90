using UnityEngine;

public class DialogUI : MonoBehaviour
{
	// False while the dialog panel is shown; MouseLook waits for it.
	public static bool ended;

	void OnEnable ()
	{
		ended = false;
	}

	void OnClick ()
	{
		ended = true;
		gameObject.SetActive (false);
	}
}
