// Stand-in for Prime31's Google Play billing: always unpaid (a purchase fails, the inventory is empty); the manager's events are raised through its static methods.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
}

public class GoogleSkuInfo
{
	public string productId;
}

public static class GoogleIAB
{
	public static void init(string publicKey) { Debug.Log("GoogleIAB.init"); }

	public static void queryInventory(string[] skus)
	{
		Debug.Log("GoogleIAB.queryInventory " + string.Join(",", skus));
		// Answers at once with an empty inventory; the plugin answers later from Google Play.
		GoogleIABManager.queryInventorySucceeded(new List<GooglePurchase>(), new List<GoogleSkuInfo>());
	}

	public static void purchaseProduct(string sku)
	{
		Debug.Log("GoogleIAB.purchaseProduct " + sku);
		// Always fails; the plugin opens Play's purchase flow.
		GoogleIABManager.purchaseFailed("unpaid: " + sku);
	}
}

public class GoogleIABManager : MonoBehaviour
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;

	public static void purchaseSucceeded(GooglePurchase purchase) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(purchase); }
	public static void purchaseFailed(string error) { if (purchaseFailedEvent != null) purchaseFailedEvent(error); }
	public static void queryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, skus); }
}
