using UnityEngine;

public class LevelHelperControl : MonoBehaviour
{

		public GameObject hospitalBuilding;
		private int currentLevel;

		// Use this for initialization
		void Start ()
		{

				currentLevel = PlayerPrefs.GetInt ("currentLevel");
		
				if (currentLevel == 0) {
						//Do nothing

				} else if (currentLevel == 1) {
						//Ambulance - hospitalBuilding
						hospitalBuilding.SetActive (true);

				} else if (currentLevel == 2) {
						//Do nothing

				} else if (currentLevel == 3) {
						//Ambulance - hospitalBuilding
						hospitalBuilding.SetActive (true);


				} else if (currentLevel == 4) {
						//Do nothing

				} else if (currentLevel == 5) {
						//Do nothing
			

				} else if (currentLevel == 6) {
						//Do nothing
				} else if (currentLevel == 7) {
						//Do nothing

				} else if (currentLevel == 8) {
						//Ambulance - hospitalBuilding
						hospitalBuilding.SetActive (true);

				} else if (currentLevel == 9) {
						//Do nothing

				}
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
