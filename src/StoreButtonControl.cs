/*
 * Turns store clicks into a product key in the static lastClickedButton and raises the static
 * storeBuyButtonClicked flag; nothing in this class reads or clears either value. btnBack leaves
 * the store instead.
 */
using UnityEngine;

public class StoreButtonControl : MonoBehaviour {

	/// <summary>
	/// Static, so every button instance writes the same slot and the latest click wins; for
	/// example, btnBuy01 followed by btnNoAds leaves "noads".
	/// </summary>
	public static string lastClickedButton;
	public static bool storeBuyButtonClicked;

	void Start () {
	
	}

	void Update () {
	
	}
	
	void OnClick() {
		
		if (UICamera.hoveredObject.name == "btnBack") {
			
			// Loads the main menu by scene name, while the other menu controls load scenes by
			// index.
			Application.LoadLevel("00MainMenu");
			
		}
		
		if (UICamera.hoveredObject.name == "btnBuy01"){
			lastClickedButton = "20k_money";
			storeBuyButtonClicked = true;
		}
		
		if (UICamera.hoveredObject.name == "btnBuy02"){
			lastClickedButton = "40k_money";
			storeBuyButtonClicked = true;
		}
		
		if (UICamera.hoveredObject.name == "btnBuy03"){
			lastClickedButton = "100k_money";
			storeBuyButtonClicked = true;
		}
		
		if (UICamera.hoveredObject.name == "btnBuy04"){
			lastClickedButton = "150k_money";
			storeBuyButtonClicked = true;
		}

		if (UICamera.hoveredObject.name == "btnBuyAllCar"){
			lastClickedButton = "allcars";
			storeBuyButtonClicked = true;
		}

		if (UICamera.hoveredObject.name == "btnBuyAllLevel"){
			lastClickedButton = "alllevels";
			storeBuyButtonClicked = true;
		}

		// Restore actions raise the same flag as purchases and are told apart only by their key.
		if (UICamera.hoveredObject.name == "btnRestoreCar"){
			lastClickedButton = "restorecars";
			storeBuyButtonClicked = true;
		}

		if (UICamera.hoveredObject.name == "btnRestoreLevel"){
			lastClickedButton = "restorelevels";
			storeBuyButtonClicked = true;
		}

		if (UICamera.hoveredObject.name == "btnNoAds"){
			lastClickedButton = "noads";
			storeBuyButtonClicked = true;
		}


		
	}
}
