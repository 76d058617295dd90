/*
 * Fades in two sets of end-screen buttons. While neither menu is active, the alphas are zeroed and
 * a 3-second delay is armed. Once either menu shows, the delay counts down, then alpha rises by
 * deltaTime each frame, reaching full after about one more second.
 */
using UnityEngine;

public class MissionFailedControl : MonoBehaviour {

	public GameObject missionFailMenu;
	public GameObject levelEndMenu;

	public UISprite btnMainMenu;
	public UISprite btnSelectMission;
	public UISprite btnMainPlayAgain;

	public UISprite btnMainMenuEnd;
	public UISprite btnSelectMissionEnd;
	public UISprite btnMainPlayAgainEnd;

	private float timer;
	private bool once = false;

	void Start () {
	
	}

	void Update () {
	
		if (missionFailMenu.activeSelf || levelEndMenu.activeSelf) {
			timer -= Time.deltaTime;
			if (timer <= 0) 
			{
				btnMainMenu.alpha += Time.deltaTime;
				btnSelectMission.alpha += Time.deltaTime;
				btnMainPlayAgain.alpha += Time.deltaTime;

				btnMainMenuEnd.alpha += Time.deltaTime;
				btnSelectMissionEnd.alpha += Time.deltaTime;
				btnMainPlayAgainEnd.alpha += Time.deltaTime;

			}
		}
		else if(!once)
		{
			btnMainMenu.alpha = 0f;
			btnSelectMission.alpha = 0f;
			btnMainPlayAgain.alpha = 0f;

			btnMainMenuEnd.alpha = 0f;
			btnSelectMissionEnd.alpha = 0f;
			btnMainPlayAgainEnd.alpha = 0f;

			timer = 3f;
			once = true;
		}

	}
}
