using UnityEngine;

public class LevelAnimMoveCars : MonoBehaviour
{
		public int moveDir;
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (moveDir == 1) {
						gameObject.transform.position += new Vector3 (0, 0, Time.deltaTime * 3f);
				} else if (moveDir == -1) {
						gameObject.transform.position -= new Vector3 (0, 0, Time.deltaTime * 3f);
				}
		}
}
