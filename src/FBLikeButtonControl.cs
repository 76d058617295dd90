using UnityEngine;

public class FBLikeButtonControl : MonoBehaviour {

	public UILabel lblFbLike;
	// Use this for initialization
	void Start ()
	{
		if(PlayerPrefs.GetString("assetString")== "Turkish")
		{lblFbLike.text = "Facebook'ta Beğen";}
		else
		{lblFbLike.text = "Like Us on Facebook";}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick () {
	Application.OpenURL("fb://page/000000000000000");
	}
}
