/*
 * Runs one color button in the garage: Start hides the price tag of a paid color already unlocked,
 * and a click either selects that color or buys it for 500 from the saved money, then saves the
 * carColor index.
 */
using UnityEngine;

public class ColorBoxButtonControl : MonoBehaviour {
	
	/// <summary>
	/// Static, so every button instance and the garage preview in CarColorControl share one
	/// selection; values 0 to 3 belong to btnColor1 to btnColor4.
	/// </summary>
	public static int carColor;
	int totalMoney;
	public GameObject priceSection;
	public GameObject insuficientMenu;
	public UILabel lblTotalMoney;
	// Use this for initialization
	void Start () 
	{
	totalMoney = PlayerPrefs.GetInt("totalMoney");
	carColor = PlayerPrefs.GetInt("carColor");
	
		// Only buttons 2 to 4 have an unlock key and a price; btnColor1 is selected at no cost.
		if(gameObject.name=="btnColor2")
			{
				if(PlayerPrefs.GetInt("color2")==1)
				{
					priceSection.SetActive(false);					
				}
				else
				{
					priceSection.SetActive(true);					
				}
			}
		if(gameObject.name=="btnColor3")
			{
				if(PlayerPrefs.GetInt("color3")==1)
				{
					priceSection.SetActive(false);					
				}
				else
				{
				priceSection.SetActive(true);					
				}
			}
		if(gameObject.name=="btnColor4")
			{
				if(PlayerPrefs.GetInt("color4")==1)
				{
					priceSection.SetActive(false);					
				}
				else
				{
				priceSection.SetActive(true);					
				}
			}

	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnClick () {
	// Money is read again on each click, since another button instance may have spent some after
	// this one's Start.
	totalMoney = PlayerPrefs.GetInt("totalMoney");
		if(UICamera.hoveredObject.name=="btnColor1")
			{
				carColor=0;	
			}
		if(UICamera.hoveredObject.name=="btnColor2")
			{
				if(PlayerPrefs.GetInt("color2")==1)
				{
					carColor=1;					
				}
				else
				{
					// Example: with 700 saved, buying leaves 200, marks color2 owned and selects
					// it; with 499 only the insufficient-funds menu opens and carColor keeps its
					// earlier value.
					if(totalMoney >=500)
					{
					totalMoney -=500;
					PlayerPrefs.SetInt("totalMoney", totalMoney);
					lblTotalMoney.text = ""+ totalMoney.ToString();
					PlayerPrefs.SetInt("color2", 1);
					carColor=1;
					priceSection.SetActive(false);					
					}
					else
					{
					insuficientMenu.SetActive(true);
					}
				}
			}
		if(UICamera.hoveredObject.name=="btnColor3")
			{
				
				if(PlayerPrefs.GetInt("color3")==1)
				{
					carColor=2;					
				}
				else
				{
					if(totalMoney >=500)
					{
						totalMoney -=500;
						PlayerPrefs.SetInt("totalMoney", totalMoney);
						lblTotalMoney.text = ""+ totalMoney.ToString();
						PlayerPrefs.SetInt("color3", 1);
						carColor=2;
						priceSection.SetActive(false);					
					}
					else
					{
						insuficientMenu.SetActive(true);
					}
				}
			}
		if(UICamera.hoveredObject.name=="btnColor4")
			{
				
				if(PlayerPrefs.GetInt("color4")==1)
				{
					carColor=3;					
				}
				else
				{
					if(totalMoney >=500)
					{
						totalMoney -=500;
						PlayerPrefs.SetInt("totalMoney", totalMoney);
						lblTotalMoney.text = ""+ totalMoney.ToString();
						PlayerPrefs.SetInt("color4", 1);
						carColor=3;
						priceSection.SetActive(false);					
					}
					else
					{
						insuficientMenu.SetActive(true);	
					}
				}
			}
		// Saved on every click, so a failed purchase writes back the previous selection unchanged.
		PlayerPrefs.SetInt("carColor", carColor);
	}
}
