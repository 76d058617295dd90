using UnityEngine;

public class DisableObjectIfLow : MonoBehaviour {
	public GameObject[] objectsToDisable;
	// Use this for initialization
	void Start () {
	if(PlayerPrefs.GetInt("qualityLow")==1)
		{
			for(int i=0; i<objectsToDisable.Length; i++)
				{
				objectsToDisable[i].SetActive(false);
				}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
