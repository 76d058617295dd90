/*
 * Drives the level-select screen each frame from the static currentMission and currentAvatar
 * indices, which LevelSelectButtonControl changes on clicks. Start loads the saved avatar,
 * username and money, resets the mission index to 0 and seeds some scores. Update picks the
 * mission image, shows that mission's saved score and locks or unlocks it, writing the result to
 * the static canGoMission that the select button checks. A mission unlocks when the previous
 * mission's saved score is above 0. Update handles indices 0–12 in pro builds and 0–9 otherwise,
 * and then maps the avatar index to its sprite.
 */
using UnityEngine;

public class LevelSelectControl : MonoBehaviour {

	public UISprite missionImage, avatarImage, avatarImageInSetting;
	public UILabel lblScoreStatic, lblScoreDynamic, lblMoneyDynamic, lblMissionTitle, lblUsername;
	public UISprite stars;
	public GameObject sprtLock;
	
	/// <summary>
	/// Zero-based shared mission index: index n shows sprite Bölüm-(n+1) and the score key
	/// level(n+1)Score.
	/// </summary>
	public static int currentMission;
	/// <summary>
	/// Shared avatar index 0–11, loaded from PlayerPrefs in Start and stepped by
	/// LevelSelectButtonControl.
	/// </summary>
	public static int currentAvatar;
	
	public UIButton selectMission;
	/// <summary>
	/// Static so LevelSelectButtonControl can read it; Update rewrites it every frame for the
	/// mission shown.
	/// </summary>
	public static bool canGoMission;
	public UISprite sprtSelectMission;
	public GameObject btnFreeRoam;
	public GameObject btnTrafficRacer;
	
	
	// Use this for initialization
	void Start () {
		// The screen always opens on the first mission, and Start also writes currentLevel 0 to
		// match.
		currentMission = 0;
		
		// A missing avatar key reads as 0, the first avatar.
		currentAvatar = PlayerPrefs.GetInt("avatar");
		
		// An empty or missing saved name falls back to LevelSelectLanguage.username.
		if(PlayerPrefs.GetString("username").Length <= 0)
		{
			lblUsername.text = LevelSelectLanguage.username;
		}
		else
		{
			lblUsername.text = PlayerPrefs.GetString("username");
		}
		
		
		// Scores of 0 or below for keys level10Score to level13Score are raised to 1. Because a
		// mission opens when the previous key is above 0, pro indices 10, 11 and 12 are always
		// unlocked, and their labels show 1 on a fresh save.
		if(PlayerPrefs.GetInt("level10Score") <= 0)
		{
			PlayerPrefs.SetInt("level10Score",      1);
		}
		
		if(PlayerPrefs.GetInt("level11Score") <= 0)
		{
			PlayerPrefs.SetInt("level11Score",      1);
		}
		
		if(PlayerPrefs.GetInt("level12Score") <= 0)
		{
			PlayerPrefs.SetInt("level12Score",      1);
		}
		
		if(PlayerPrefs.GetInt("level13Score") <= 0)
		{
			PlayerPrefs.SetInt("level13Score",      1);
		}

		// Keeps the saved level index in step with currentMission being reset to 0.
		PlayerPrefs.SetInt("currentLevel", 0);

		
		// Money is read only here, so a change to totalMoney does not update the label while this
		// screen stays open.
		lblMoneyDynamic.text = "" + PlayerPrefs.GetInt("totalMoney");
		
	}
	
	
	// Update is called once per frame
	void Update () {
		
		// Runs every frame so the view follows clicks. Each branch sets the image, score label,
		// lock sprite, button enabled state and canGoMission together.
		if(PlayerPrefs.GetInt("isPro") == 1)
		{
		
		// Pro 
			if(currentMission == 0)
			{
				missionImage.spriteName = "Bölüm-1";
				canGoMission = true;
				selectMission.enabled = true;
				sprtLock.SetActive(false);
				// Concatenating with "" just yields the text; a missing score key shows 0.
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level1Score").ToString();


				sprtSelectMission.spriteName = "Görevi-Seç";
				
			}
			else if(currentMission == 1)
			{
				missionImage.spriteName = "Bölüm-2";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level2Score").ToString();

				// Unlock rule for every later mission: open when the previous mission's score is
				// above 0, e.g. mission 1 opens once level1Score is 1 or more. Otherwise the
				// select button is disabled, the lock shown and canGoMission cleared.
				if(PlayerPrefs.GetInt("level1Score") > 0)
				{
					selectMission.enabled = true;
					canGoMission = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					// The locked state puts a different sprite on the select button than the open
					// state does.
					sprtSelectMission.spriteName = "Ayarlar";
				}
			}
			else if(currentMission == 2)
			{
				missionImage.spriteName = "Bölüm-3";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level3Score").ToString();

				if(PlayerPrefs.GetInt("level2Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
			}
			else if(currentMission == 3)
			{
				missionImage.spriteName = "Bölüm-4";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level4Score").ToString();

				if(PlayerPrefs.GetInt("level3Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
			}
			else if(currentMission == 4)
			{
				missionImage.spriteName = "Bölüm-5";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level5Score").ToString();


				if(PlayerPrefs.GetInt("level4Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
			}
			else if(currentMission == 5)
			{
				missionImage.spriteName = "Bölüm-6";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level6Score").ToString();

				if(PlayerPrefs.GetInt("level5Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
			}
			else if(currentMission == 6)
			{
				missionImage.spriteName = "Bölüm-7";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level7Score").ToString();

				if(PlayerPrefs.GetInt("level6Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
			}
			else if(currentMission == 7)
			{
				missionImage.spriteName = "Bölüm-8";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level8Score").ToString();

				if(PlayerPrefs.GetInt("level7Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
			}
			else if(currentMission == 8)
			{
				missionImage.spriteName = "Bölüm-9";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level9Score").ToString();

				if(PlayerPrefs.GetInt("level8Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
			}
			else if(currentMission == 9)
			{
				missionImage.spriteName = "Bölüm-10";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level10Score").ToString();

				if(PlayerPrefs.GetInt("level9Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
			}
			else if(currentMission == 10)
			{
				// Pro index 10 unlocks on level10Score, which Start seeds to 1, so it is open even
				// on a fresh save.
				missionImage.spriteName = "Bölüm-11";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level11Score").ToString();

				if(PlayerPrefs.GetInt("level10Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
			}
			else if(currentMission == 11)
			{
				// Index 11 likewise unlocks on the seeded level11Score.
				missionImage.spriteName = "Bölüm-12";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level12Score").ToString();

				if(PlayerPrefs.GetInt("level11Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
			}
			else if(currentMission == 12)
			{
				// Last pro mission; its label reads level13Score and it unlocks on level12Score,
				// both seeded to 1 in Start.
				missionImage.spriteName = "Bölüm-13";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level13Score").ToString();

				if(PlayerPrefs.GetInt("level12Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
				
			}
		}
		else
		{
			// Non-pro list with the same rules for indices 0–9. For an index that matches no
			// branch, the image, score, lock state and canGoMission keep their values from the
			// previous frame.
			if(currentMission == 0)
			{
				missionImage.spriteName = "Bölüm-1";
				canGoMission = true;
				selectMission.enabled = true;
				sprtLock.SetActive(false);
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level1Score").ToString();
				sprtSelectMission.spriteName = "Görevi-Seç";
				
			}
			else if(currentMission == 1)
			{
				// From here each case repeats the pro branch's unlock test and lock display for
				// the same index.
				missionImage.spriteName = "Bölüm-2";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level2Score").ToString();

				if(PlayerPrefs.GetInt("level1Score") > 0)
				{
					selectMission.enabled = true;
					canGoMission = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}

			}
			else if(currentMission == 2)
			{
				missionImage.spriteName = "Bölüm-3";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level3Score").ToString();

				if(PlayerPrefs.GetInt("level2Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
			
			}
			else if(currentMission == 3)
			{
				missionImage.spriteName = "Bölüm-4";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level4Score").ToString();

				if(PlayerPrefs.GetInt("level3Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}

			}
			else if(currentMission == 4)
			{
				missionImage.spriteName = "Bölüm-5";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level5Score").ToString();

				if(PlayerPrefs.GetInt("level4Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
			}
			else if(currentMission == 5)
			{
				missionImage.spriteName = "Bölüm-6";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level6Score").ToString();

				if(PlayerPrefs.GetInt("level5Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
				
			}
			else if(currentMission == 6)
			{
				
				missionImage.spriteName = "Bölüm-7";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level7Score").ToString();

				if(PlayerPrefs.GetInt("level6Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
			}
			else if(currentMission == 7)
			{
				missionImage.spriteName = "Bölüm-8";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level8Score").ToString();

				if(PlayerPrefs.GetInt("level7Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
			}
			else if(currentMission == 8)
			{
				missionImage.spriteName = "Bölüm-9";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level9Score").ToString();

				if(PlayerPrefs.GetInt("level8Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
			}
			else if(currentMission == 9)
			{
				// Index 9 shows level10Score, which Start seeds to 1, and unlocks on level9Score.
				missionImage.spriteName = "Bölüm-10";
				lblScoreDynamic.text = "" + PlayerPrefs.GetInt("level10Score").ToString();

				if(PlayerPrefs.GetInt("level9Score") > 0)
				{
					canGoMission = true;
					selectMission.enabled = true;
					sprtLock.SetActive(false);
					sprtSelectMission.spriteName = "Görevi-Seç";
				}
				else
				{
					canGoMission = false;
					selectMission.enabled = false;
					sprtLock.SetActive(true);
					sprtSelectMission.spriteName = "Ayarlar";
				}
			}
			
			// This code only ever hides the two link buttons: free roam on each frame whose index
			// is not 10, traffic racer on each frame whose index is not 11. Since Start sets the
			// index to 0, both are hidden on the first non-pro frame, and pro builds leave them
			// alone.
			if(currentMission != 10)
			{
				btnFreeRoam.SetActive(false);
			}
			
			if(currentMission != 11)
			{
				btnTrafficRacer.SetActive(false);
			}
	
		}
		
		
		
		// Avatar index n shows sprite Avatar-(n+1) in both the header and the settings image. An
		// index outside 0–11 leaves both sprites unchanged.
		if(currentAvatar == 0)
		{
			avatarImage.spriteName = "Avatar-1";
			avatarImageInSetting.spriteName = "Avatar-1";
		}
		else if(currentAvatar == 1)
		{
			avatarImage.spriteName = "Avatar-2";
			avatarImageInSetting.spriteName = "Avatar-2";
		}
		else if(currentAvatar == 2)
		{
			avatarImage.spriteName = "Avatar-3";
			avatarImageInSetting.spriteName = "Avatar-3";
		}
		else if(currentAvatar == 3)
		{
			avatarImage.spriteName = "Avatar-4";
			avatarImageInSetting.spriteName = "Avatar-4";
		}
		else if(currentAvatar == 4)
		{
			avatarImage.spriteName = "Avatar-5";
			avatarImageInSetting.spriteName = "Avatar-5";
		}	
		else if(currentAvatar == 5)
		{
			avatarImage.spriteName = "Avatar-6";
			avatarImageInSetting.spriteName = "Avatar-6";
		}
		else if(currentAvatar == 6)
		{
			avatarImage.spriteName = "Avatar-7";
			avatarImageInSetting.spriteName = "Avatar-7";
		}
		else if(currentAvatar == 7)
		{
			avatarImage.spriteName = "Avatar-8";
			avatarImageInSetting.spriteName = "Avatar-8";
		}
		else if(currentAvatar == 8)
		{
			avatarImage.spriteName = "Avatar-9";
			avatarImageInSetting.spriteName = "Avatar-9";
		}
		else if(currentAvatar == 9)
		{
			avatarImage.spriteName = "Avatar-10";
			avatarImageInSetting.spriteName = "Avatar-10";
		}
		else if(currentAvatar == 10)
		{
			avatarImage.spriteName = "Avatar-11";
			avatarImageInSetting.spriteName = "Avatar-11";
		}
		else if(currentAvatar == 11)
		{
			// Highest avatar index; the avatar button wraps 11 back to 0.
			avatarImage.spriteName = "Avatar-12";
			avatarImageInSetting.spriteName = "Avatar-12";
		}
		
		
		
	}//update_end
}
