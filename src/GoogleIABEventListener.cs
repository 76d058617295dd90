/*
 * Turns Google Play billing results into PlayerPrefs writes: while enabled it listens to the
 * billing manager's static events, adds bought money to totalMoney and writes unlock keys. The
 * static fields describe the pending purchase and are read only when its success event arrives.
 */
using UnityEngine;
using System.Collections.Generic;

public class GoogleIABEventListener : MonoBehaviour
{
	// Set by StoreInApp before each purchase.
	public static int moneyAmount;
	public static bool allCars;
	public static bool allLevels;
	public static bool noads;

	void OnEnable ()
	{
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
	}

	/// <summary>
	/// Removing the handlers matters, because the static events would otherwise keep calling a
	/// disabled or destroyed listener.
	/// </summary>
	void OnDisable ()
	{
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
	}

	void purchaseSucceededEvent (GooglePurchase purchase)
	{
		Debug.Log ("purchaseSucceededEvent: " + purchase.productId);
		// A money pack gives its money only; an unlock has no money amount.
		PlayerPrefs.SetInt ("totalMoney", PlayerPrefs.GetInt ("totalMoney") + moneyAmount);
		// For example, a moneyAmount of 500 adds 500 and stops here; at 0 the add changes nothing
		// and the flags decide.
		if (moneyAmount > 0)
			return;
		if (allCars)
			OpenAllCars ();
		if (allLevels)
			OpenAllLevels ();
		if (noads)
			DisableAds ();
	}

	void purchaseFailedEvent (string error)
	{
		Debug.Log ("purchaseFailedEvent: " + error);
	}

	// Unlocks what the inventory says is owned.
	void queryInventorySucceededEvent (List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		// Running this again just rewrites the same keys.
		foreach (GooglePurchase p in purchases) {
			if (p.productId == "open_allcar" || p.productId == "open_allcarp")
				OpenAllCars ();
			if (p.productId == "open_alllevel" || p.productId == "open_alllevelp")
				OpenAllLevels ();
			if (p.productId == "no_ads")
				DisableAds ();
		}
	}

	void OpenAllCars ()
	{
		for (int i = 1; i <= 15; i++)
			PlayerPrefs.SetInt ("car" + i, 1);
	}

	void OpenAllLevels ()
	{
		// This only raises a score: a stored 0 becomes 1, and a stored 3 stays 3.
		for (int i = 1; i <= 13; i++)
			if (PlayerPrefs.GetInt ("level" + i + "Score") < 1)
				PlayerPrefs.SetInt ("level" + i + "Score", 1);
	}

	void DisableAds ()
	{
		PlayerPrefs.SetInt ("noads", 1);
		PlayerPrefs.SetInt ("disableAds", 1);
	}
}
