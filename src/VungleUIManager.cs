using UnityEngine;

public class VungleUIManager : MonoBehaviour
{
	public static bool freeMoneyPressed;
	public GameObject rewardPopup;

	void OnEnable ()
	{
		Vungle.onAdFinishedEvent += OnAdFinished;
	}

	void OnDisable ()
	{
		Vungle.onAdFinishedEvent -= OnAdFinished;
	}

	void Update ()
	{
		if (freeMoneyPressed) {
			freeMoneyPressed = false;
			Vungle.playAd ();
		}
	}

	// A watched video pays 250 and shows the popup, which counts it up.
	void OnAdFinished (AdFinishedEventArgs e)
	{
		if (!e.IsCompletedView)
			return;
		PlayerPrefs.SetInt ("totalMoney", PlayerPrefs.GetInt ("totalMoney") + 250);
		rewardPopup.SetActive (true);
	}
}
