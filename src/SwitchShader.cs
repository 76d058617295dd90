using UnityEngine;

public class SwitchShader : MonoBehaviour
{

		public Shader reflectiveShader;
		public Shader normalShader;
		// Use this for initialization
		void Start ()
		{
				if (Application.loadedLevelName == "03Garage") {
						gameObject.renderer.material.shader = reflectiveShader;
				} else if (Application.loadedLevelName == "04NewCityLow" || Application.loadedLevelName == "04NewCityLowPro") {
						gameObject.renderer.material.shader = normalShader;			
				}
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
