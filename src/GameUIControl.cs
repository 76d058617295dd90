using UnityEngine;

public class GameUIControl : MonoBehaviour
{

		public GameObject target;
		public UISprite gasPedal;
		public UISprite brakePedal;
		public UISprite btnHorn;



		// Use this for initialization
		void Start ()
		{
				if (PlayerPrefs.GetInt ("control") == 0) {
						//Accelerometer
						//Do nothing , keep 3 buttons on screen
				} else {

						//steering wheel
						btnHorn.enabled = false;
						gasPedal.leftAnchor.Set (1, -140);
						gasPedal.rightAnchor.Set (1, -36);
						gasPedal.SetDimensions (102, 227);

						brakePedal.leftAnchor.Set (0, 38);
						brakePedal.rightAnchor.Set (0, 140);
						brakePedal.SetDimensions (104, 128);

				}


		}
	
		// Update is called once per frame
		void Update ()
		{
		}
}
