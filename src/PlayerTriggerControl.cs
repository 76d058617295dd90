/*
 * Reacts to the player's trigger overlaps. Crash, traffic and level-end triggers set static flags
 * on MissionSystem. Point triggers add a 20-point bonus and show a coin for one second. Movement
 * zones show a turn sprite and a distance label while the player stays inside them. Start finds
 * all the UI objects by name and hides the menus and the coin, so it has to run before any trigger
 * callback uses them. bonusAmount is static, so every instance shares it, and any instance that
 * starts resets it to 0.
 */
using UnityEngine;

public class PlayerTriggerControl : MonoBehaviour
{
	public AudioClip pointSound;

	public GameObject turningSpriteObject;

	public UISprite sprtTurning;

	public GameObject levelEnd;

	public GameObject gameOver;

	public UILabel lblTurnMeter;

	public GameObject bonusCoin;

	public static int bonusAmount;

	/// <summary>
	/// Seconds left before the bonus coin hides again. It only counts down while isBonus is true.
	/// </summary>
	private float bonusTimer;

	private bool isBonus;

	private void Start()
	{
		bonusAmount = 0;
		bonusTimer = 1f;
		// GameObject.Find returns only active objects, so these objects must be active in the
		// scene when Start runs. They are deactivated a few lines later.
		bonusCoin = GameObject.Find("BonusCoin");
		bonusCoin.SetActive(false);
		turningSpriteObject = GameObject.Find("sprtTurning");
		sprtTurning = turningSpriteObject.GetComponent<UISprite>();
		levelEnd = GameObject.Find("LevelEndMenu");
		gameOver = GameObject.Find("LevelGameOverMenu");
		lblTurnMeter = GameObject.Find("lblTurnMeter").GetComponent<UILabel>();
		levelEnd.SetActive(false);
		gameOver.SetActive(false);
	}

	private void Update()
	{
		if (isBonus)
		{
			bonusTimer -= Time.deltaTime;
			if (bonusTimer <= 0f)
			{
				bonusCoin.SetActive(false);
				isBonus = false;
			}
		}
	}

	private void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.tag == "ZZCar")
		{
			MissionSystem.isCrashed = true;
		}
		// Deactivating the trigger after its first hit means it sets setTraffic only once.
		if (c.gameObject.name == "SetTrafficTrigger")
		{
			MissionSystem.setTraffic = true;
			c.gameObject.SetActive(false);
		}
		if (c.gameObject.name == "LevelEndTrigger")
		{
			// Each entry into this trigger advances the phase by one and clears updateOnce.
			MissionSystem.currentLevelPhase++;
			MissionSystem.updateOnce = false;
			Debug.Log("LVL END TRIG");
		}
		if (c.gameObject.name == "PointTrigger")
		{
			Camera.main.audio.PlayOneShot(pointSound);
			bonusCoin.SetActive(true);
			bonusAmount += 20;
			// Hitting another point trigger while the coin is shown adds 20 more and restarts the
			// one-second countdown. For example, two quick hits give a total of 40.
			bonusTimer = 1f;
			isBonus = true;
		}
	}

	/// <summary>
	/// Runs on every physics step of the overlap. The direction checks and the distance chain are
	/// separate, so a collider's name changes either the sprite or the label text, never both.
	/// </summary>
	private void OnTriggerStay(Collider c)
	{
		if (c.gameObject.name == "ZZMovementRight")
		{
			sprtTurning.enabled = true;
			sprtTurning.spriteName = "sag-don";
			lblTurnMeter.enabled = true;
		}
		if (c.gameObject.name == "ZZMovementStraight")
		{
			sprtTurning.enabled = true;
			sprtTurning.spriteName = "duz";
		}
		if (c.gameObject.name == "ZZMovementLeft")
		{
			sprtTurning.enabled = true;
			sprtTurning.spriteName = "sol-don";
			lblTurnMeter.enabled = true;
		}
		if (c.gameObject.name == "ZZMovementBackLeft")
		{
			sprtTurning.enabled = true;
			sprtTurning.spriteName = "sol-u-cekme";
			lblTurnMeter.enabled = true;
		}
		if (c.gameObject.name == "ZZMovementBackRight")
		{
			sprtTurning.enabled = true;
			sprtTurning.spriteName = "sag-u-cekme";
			lblTurnMeter.enabled = true;
		}
		if (c.gameObject.name == "ZZMovementPark")
		{
			sprtTurning.enabled = true;
			sprtTurning.spriteName = "parking";
		}
		// ZZMovement0 empties the label. ZZMovement10 to ZZMovement50 write that distance in
		// metres.
		if (c.gameObject.name == "ZZMovement0")
		{
			Debug.Log("0 Meter Right");
			lblTurnMeter.text = string.Empty;
		}
		else if (c.gameObject.name == "ZZMovement10")
		{
			Debug.Log("10 Meter Right");
			lblTurnMeter.text = "10 m";
		}
		else if (c.gameObject.name == "ZZMovement20")
		{
			Debug.Log("20 Meter Right");
			lblTurnMeter.text = "20 m";
		}
		else if (c.gameObject.name == "ZZMovement30")
		{
			Debug.Log("30 Meter Right");
			lblTurnMeter.text = "30 m";
		}
		else if (c.gameObject.name == "ZZMovement40")
		{
			Debug.Log("40 Meter Right");
			lblTurnMeter.text = "40 m";
		}
		else if (c.gameObject.name == "ZZMovement50")
		{
			Debug.Log("50 Meter Right");
			lblTurnMeter.text = "50 m";
		}
	}

	private void OnTriggerExit(Collider c)
	{
		// Leaving any of the six direction zones hides both the sprite and the label. Leaving a
		// distance zone changes nothing.
		if (c.gameObject.name == "ZZMovementRight" || c.gameObject.name == "ZZMovementLeft" || c.gameObject.name == "ZZMovementBackLeft" || c.gameObject.name == "ZZMovementBackRight" || c.gameObject.name == "ZZMovementPark" || c.gameObject.name == "ZZMovementStraight")
		{
			sprtTurning.enabled = false;
			lblTurnMeter.enabled = false;
		}
	}
}
