/*
 * Starts Google Play billing at start and queries the SKU list that matches the saved isPro flag.
 * Pro SKUs end in p and have no no_ads item. Update waits for StoreButtonControl to raise
 * storeBuyButtonClicked. It then starts a purchase or an inventory query for lastClickedButton and
 * records on GoogleIABEventListener what that purchase is for. Finally it clears the flag, so each
 * click is handled once.
 */
using UnityEngine;

public class StoreInApp : MonoBehaviour
{
	private void Start()
	{
		string storeKey = string.Empty;
		// When isPro is 1, init receives an empty key.
		if (PlayerPrefs.GetInt("isPro") == 1)
		{
			storeKey = string.Empty;
		}
		else
		{
			storeKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		}
		GoogleIAB.init(storeKey);
		// This one-element array is always replaced by one of the two lists below.
		string[] skus = new string[1] { string.Empty };
		if (PlayerPrefs.GetInt("isPro") == 1)
		{
			skus = new string[6] { "20k_moneyp", "40k_moneyp", "100k_moneyp", "150k_moneyp", "open_allcarp", "open_alllevelp" };
		}
		else
		{
			skus = new string[7] { "20k_money", "40k_money", "100k_money", "150k_money", "open_allcar", "open_alllevel", "no_ads" };
		}
		GoogleIAB.queryInventory(skus);
	}

	private void Update()
	{
		if (!StoreButtonControl.storeBuyButtonClicked)
		{
			return;
		}
		if (StoreButtonControl.lastClickedButton == "20k_money")
		{
			if (PlayerPrefs.GetInt("isPro") == 1)
			{
				GoogleIAB.purchaseProduct("20k_moneyp");
			}
			else
			{
				GoogleIAB.purchaseProduct("20k_money");
			}
			// The money to grant is stored for the same click, for example 20000 for either 20k
			// SKU.
			GoogleIABEventListener.moneyAmount = 20000;
		}
		if (StoreButtonControl.lastClickedButton == "40k_money")
		{
			if (PlayerPrefs.GetInt("isPro") == 1)
			{
				GoogleIAB.purchaseProduct("40k_moneyp");
			}
			else
			{
				GoogleIAB.purchaseProduct("40k_money");
			}
			GoogleIABEventListener.moneyAmount = 40000;
		}
		if (StoreButtonControl.lastClickedButton == "100k_money")
		{
			if (PlayerPrefs.GetInt("isPro") == 1)
			{
				GoogleIAB.purchaseProduct("100k_moneyp");
			}
			else
			{
				GoogleIAB.purchaseProduct("100k_money");
			}
			GoogleIABEventListener.moneyAmount = 100000;
		}
		if (StoreButtonControl.lastClickedButton == "150k_money")
		{
			if (PlayerPrefs.GetInt("isPro") == 1)
			{
				GoogleIAB.purchaseProduct("150k_moneyp");
			}
			else
			{
				GoogleIAB.purchaseProduct("150k_money");
			}
			GoogleIABEventListener.moneyAmount = 150000;
		}
		if (StoreButtonControl.lastClickedButton == "allcars")
		{
			// For an unlock purchase, exactly one of the three listener flags is true and
			// moneyAmount is 0.
			GoogleIABEventListener.allCars = true;
			GoogleIABEventListener.allLevels = false;
			GoogleIABEventListener.noads = false;
			if (PlayerPrefs.GetInt("isPro") == 1)
			{
				GoogleIAB.purchaseProduct("open_allcarp");
			}
			else
			{
				GoogleIAB.purchaseProduct("open_allcar");
			}
			GoogleIABEventListener.moneyAmount = 0;
		}
		if (StoreButtonControl.lastClickedButton == "alllevels")
		{
			GoogleIABEventListener.allLevels = true;
			GoogleIABEventListener.allCars = false;
			GoogleIABEventListener.noads = false;
			if (PlayerPrefs.GetInt("isPro") == 1)
			{
				GoogleIAB.purchaseProduct("open_alllevelp");
			}
			else
			{
				GoogleIAB.purchaseProduct("open_alllevel");
			}
			GoogleIABEventListener.moneyAmount = 0;
		}
		if (StoreButtonControl.lastClickedButton == "noads")
		{
			GoogleIABEventListener.noads = true;
			GoogleIABEventListener.allLevels = false;
			GoogleIABEventListener.allCars = false;
			// no_ads has no pro variant, so the same SKU is bought in both cases.
			GoogleIAB.purchaseProduct("no_ads");
			GoogleIABEventListener.moneyAmount = 0;
		}
		// The restore buttons only query the unlock SKU again. They leave the listener's flags and
		// amount untouched.
		if (StoreButtonControl.lastClickedButton == "restorecars")
		{
			if (PlayerPrefs.GetInt("isPro") == 1)
			{
				GoogleIAB.queryInventory(new string[1] { "open_allcarp" });
			}
			else
			{
				GoogleIAB.queryInventory(new string[1] { "open_allcar" });
			}
		}
		if (StoreButtonControl.lastClickedButton == "restorelevels")
		{
			if (PlayerPrefs.GetInt("isPro") == 1)
			{
				GoogleIAB.queryInventory(new string[1] { "open_alllevelp" });
			}
			else
			{
				GoogleIAB.queryInventory(new string[1] { "open_alllevel" });
			}
		}
		// Cleared after every check, so an unmatched button name clears the flag without calling
		// billing.
		StoreButtonControl.storeBuyButtonClicked = false;
	}
}
