/*
 * Resets the saved unityad value to 0 in Awake, which runs before any Start in the scene.
 */
using UnityEngine;

public class SplashControl : MonoBehaviour
{
	private void Awake()
	{
		PlayerPrefs.SetInt("unityad", 0);
	}

	private void Update()
	{
	}
}
