using UnityEngine;

public class GarageCamControl : MonoBehaviour
{
		public GameObject lookAtObject;
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				transform.LookAt (lookAtObject.transform.position);
				if (Input.GetMouseButton (0)) {

				} else {
						transform.Translate (Vector3.right * Time.smoothDeltaTime);
				}
		}
}
