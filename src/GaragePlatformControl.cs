using UnityEngine;

public class GaragePlatformControl : MonoBehaviour
{
		public int rotateSpeed;
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (Input.GetMouseButton (0)) {

				} else {
						gameObject.transform.localEulerAngles += new Vector3 (0, Time.deltaTime * rotateSpeed, 0);
				}
		}
}
