using UnityEngine;

public class LevelAnimCamControl : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
		Camera.main.animation.wrapMode = WrapMode.Once;
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

}
