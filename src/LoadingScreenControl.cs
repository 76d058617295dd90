using UnityEngine;

public class LoadingScreenControl : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
				Application.LoadLevel (2);
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
