/*
 * Keeps one music object alive across scene loads: it removes itself when another object tagged
 * ZZMusic exists or the saved music value is 1, and again once the city scene is loaded.
 */
using UnityEngine;

public class DontDestroyObjectOnLoad : MonoBehaviour {
	void Start () 
	{
		if(GameObject.FindGameObjectsWithTag("ZZMusic").Length>1)
			{
			Destroy(gameObject);
			}
		if(PlayerPrefs.GetInt("music")==1)
			{
			Destroy(gameObject);
			}

		DontDestroyOnLoad (gameObject);
	}
	void Update()
	{
	if(Application.loadedLevelName=="04NewCityLow")
		{
			Destroy(gameObject);
		}
	}
}
