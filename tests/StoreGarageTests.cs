/*
 * Drives the store and garage scripts through scene names, PlayerPrefs keys and clicks, checking
 * what each screen writes to prefs and which level it loads. Store purchases follow a fixed order:
 * a button press logs a purchase request, and the test then plays the billing manager's success or
 * inventory event so the store grants the product. Garage tests build the car models and wired
 * controls by hand, then step frames so each click is applied.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StoreGarageTests
{
	/// <summary>
	/// Each test starts here. The pro pref picks which SKU set and garage variant the scripts use.
	/// storeBuyButtonClicked is static, so it is cleared by hand or it would carry over from the
	/// previous test.
	/// </summary>
	static void Scene(string level, int pro = 0)
	{
		Host.Reset();
		PlayerPrefs.SetInt("isPro", pro);
		Application.LoadLevel(level);
		StoreButtonControl.storeBuyButtonClicked = false;
	}

	static void Store()
	{
		GameObject store = new GameObject("Store");
		store.AddComponent<StoreInApp>();
		store.AddComponent<GoogleIABEventListener>();
		// One frame lets the store's startup code run, which the inventory test reads back as the
		// init and queryInventory log lines.
		Host.Frames(1);
	}

	static GooglePurchase Purchase(string sku)
	{
		GooglePurchase p = new GooglePurchase();
		p.productId = sku;
		return p;
	}

	// A store button clicked, and the frame in which the store acts on it.
	static void Press(string button)
	{
		Host.Click(Host.Add<StoreButtonControl>(button).gameObject);
		Host.Frames(1);
	}

	// The billing service answers paid: the test plays the manager's success event for the last purchase asked.
	static void Buy(string button, string sku)
	{
		Press(button);
		// The request must name exactly this SKU and end its log line, so a longer SKU sharing the
		// prefix does not match. The flag check shows the store consumed the click within the
		// frame.
		Assert.Contains("purchaseProduct " + sku + "\n", Host.Log);
		Assert.False(StoreButtonControl.storeBuyButtonClicked);
		GoogleIABManager.purchaseSucceeded(Purchase(sku));
	}

	[Theory]
	[InlineData("btnBuy01", "20k_money")]
	[InlineData("btnBuy04", "150k_money")]
	[InlineData("btnBuyAllCar", "allcars")]
	[InlineData("btnRestoreLevel", "restorelevels")]
	[InlineData("btnNoAds", "noads")]
	public void StoreButtonsNameTheirProduct(string button, string product)
	{
		Scene("02Store");
		Host.Click(Host.Add<StoreButtonControl>(button).gameObject);
		// The recorded name is the button's product label, which need not equal the billing SKU:
		// btnBuyAllCar records allcars while the free SKU is open_allcar.
		Assert.Equal(product, StoreButtonControl.lastClickedButton);
		Assert.True(StoreButtonControl.storeBuyButtonClicked);
		Host.Click(Host.Add<StoreButtonControl>("btnBack").gameObject);
		Assert.Equal("00MainMenu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(0, "20k_money,40k_money,100k_money,150k_money,open_allcar,open_alllevel,no_ads")]
	[InlineData(1, "20k_moneyp,40k_moneyp,100k_moneyp,150k_moneyp,open_allcarp,open_alllevelp")]
	public void StoreOpensBillingAndAsksItsInventory(int pro, string skus)
	{
		// Pro players get the p-suffixed SKUs and no no_ads product; free players get seven SKUs
		// ending with no_ads.
		Scene("02Store", pro);
		Store();
		Assert.Contains("GoogleIAB.init", Host.Log);
		Assert.Contains("queryInventory " + skus, Host.Log);
	}

	[Fact]
	public void PaidMoneyPacksAddOnlyTheirAmount()
	{
		Scene("02Store");
		PlayerPrefs.SetInt("totalMoney", 500);
		Store();
		// An unpaid press of the all-cars button comes first to show that only the last requested
		// SKU is granted. The success for 20k_money adds 20000, so 500 becomes 20500, and car15
		// stays locked.
		Press("btnBuyAllCar");
		Buy("btnBuy01", "20k_money");
		Assert.Equal(20500, PlayerPrefs.GetInt("totalMoney"));
		Assert.Equal(0, PlayerPrefs.GetInt("car15"));
		// Same check with another pair: a pending no-ads press is overridden by the 100k pack, so
		// 20500 plus 100000 gives 120500 and noads stays 0.
		Press("btnNoAds");
		Buy("btnBuy03", "100k_money");
		Assert.Equal(120500, PlayerPrefs.GetInt("totalMoney"));
		Assert.Equal(0, PlayerPrefs.GetInt("noads"));
	}

	[Fact]
	public void PaidUnlocksOpenAllCarsAllLevelsAndTurnAdsOff()
	{
		Scene("02Store", 1);
		PlayerPrefs.SetInt("level2Score", 900);
		Store();
		// The pro all-cars unlock sets car15, the last of the sixteen pro models, and leaves level
		// scores alone.
		Buy("btnBuyAllCar", "open_allcarp");
		Assert.Equal(1, PlayerPrefs.GetInt("car15"));
		Assert.Equal(0, PlayerPrefs.GetInt("level1Score"));
		// The level unlock raises level13Score to 1 while keeping level2Score at 900, so an earned
		// score is not overwritten.
		Buy("btnBuyAllLevel", "open_alllevelp");
		Assert.Equal(1, PlayerPrefs.GetInt("level13Score"));
		Assert.Equal(900, PlayerPrefs.GetInt("level2Score"));
		// A free scene is loaded again because no_ads is only in the free SKU list.
		Scene("02Store");
		Store();
		Buy("btnNoAds", "no_ads");
		Assert.Equal(1, PlayerPrefs.GetInt("noads"));
		Assert.Equal(1, PlayerPrefs.GetInt("disableAds"));
		Assert.Equal(0, PlayerPrefs.GetInt("car1"));
	}

	[Fact]
	public void UnpaidPurchasesAndRestoresChangeNothing()
	{
		Scene("02Store");
		Store();
		// No success event is played. Each press must therefore end in the failure event without
		// granting money, cars, levels or the no-ads flag.
		foreach (string button in new[] { "btnBuy02", "btnBuyAllCar", "btnRestoreCar", "btnRestoreLevel", "btnNoAds" })
		{
			Press(button);
		}
		Assert.Contains("purchaseFailedEvent", Host.Log);
		Assert.Equal(0, PlayerPrefs.GetInt("totalMoney"));
		Assert.Equal(0, PlayerPrefs.GetInt("car5"));
		Assert.Equal(0, PlayerPrefs.GetInt("level3Score"));
		Assert.Equal(0, PlayerPrefs.GetInt("noads"));
	}

	[Theory]
	[InlineData(0, "btnRestoreCar", "open_allcar", "car7")]
	[InlineData(1, "btnRestoreLevel", "open_alllevelp", "level9Score")]
	public void RestoreAsksTheInventoryAndUnlocksWhatIsOwned(int pro, string button, string sku, string key)
	{
		Scene("02Store", pro);
		Store();
		Press(button);
		Assert.Contains("queryInventory " + sku + "\n", Host.Log);
		// Restore grants only after the inventory answer lists the owned purchase. The SKU info
		// list is left empty, so prices play no part in the unlock.
		GoogleIABManager.queryInventorySucceeded(new List<GooglePurchase> { Purchase(sku) }, new List<GoogleSkuInfo>());
		Assert.Equal(1, PlayerPrefs.GetInt(key));
	}

	static PlayerStats Garage(int pro, int money)
	{
		// Free and pro garages differ in scene name and model count: 14 free models placed in
		// cars, 16 pro models placed in carsPro.
		Scene(pro == 1 ? "03GaragePro" : "03Garage", pro);
		PlayerPrefs.SetInt("totalMoney", money);
		// The pro test later looks this object up by name and expects it removed once car15 is
		// owned.
		new GameObject("proIcon");
		PlayerStats stats = Host.Wire<PlayerStats>();
		GameObject[] models = new GameObject[pro == 1 ? 16 : 14];
		for (int i = 0; i < models.Length; i++) models[i] = new GameObject("car" + i);
		if (pro == 1) stats.carsPro = models; else stats.cars = models;
		return stats;
	}

	static GameObject Button(string name, PlayerStats stats)
	{
		GarageButtonControl b = Host.Wire<GarageButtonControl>(name);
		// Garage buttons share the stats object's insufficient-money menu, so opening or closing
		// it from a button shows on stats.unsificientMenu.
		b.unsificientMenu = stats.unsificientMenu;
		return b.gameObject;
	}

	[Fact]
	public void FreeGarageShowsEachCarWithItsPriceAndWraps()
	{
		PlayerStats stats = Garage(0, 1000);
		GameObject next = Button("btnNext", stats), prev = Button("btnPrev", stats);
		Button("btnPlay", stats);
		// After the first frame the free garage shows car 1 with car 0 hidden. Play is visible and
		// no price shows, since car 1 needs no purchase.
		Host.Frames(1);
		Assert.Equal(1, PlayerStats.selectedCar);
		Assert.Equal("1000", stats.lblCurrentMoney.text);
		Assert.True(stats.cars[1].activeSelf && !stats.cars[0].activeSelf);
		Assert.True(stats.btnPlay.activeSelf && !stats.btnBuy.activeSelf && !stats.lblPrice.enabled);
		Host.Click(next);
		Host.Frames(1);
		// Car 2 shows its price of 5.000, written with a dot between thousands. Buy, the coin and
		// the time background replace play.
		Assert.Equal("5.000", stats.lblPrice.text);
		Assert.True(stats.cars[2].activeSelf && !stats.cars[1].activeSelf);
		Assert.True(stats.btnBuy.activeSelf && !stats.btnPlay.activeSelf && stats.sprtCoinPrice.enabled && stats.bgTime.enabled);
		// Two presses back from car 2 go 2 → 1 → 13. Car 0 is skipped in the free garage, so
		// wrapping from car 1 lands on the last model, priced 250.000.
		Host.Click(prev);
		Host.Click(prev);
		Host.Frames(1);
		Assert.Equal(13, PlayerStats.selectedCar);
		Assert.Equal("250.000", stats.lblPrice.text);
		// Holding the N key steps forward like btnNext, wrapping 13 round to 1 again.
		Input.SetKey(KeyCode.N, true);
		Host.Frames(2);
		Assert.Equal(1, PlayerStats.selectedCar);
	}

	[Fact]
	public void ProGarageStartsAtCarZeroAndShowsTheProIconUntilOwned()
	{
		PlayerStats stats = Garage(1, 0);
		GameObject prev = Button("btnPrev", stats);
		Host.Frames(1);
		// In the pro garage one press back reaches car 0, which is playable with no money. Another
		// press wraps to car 15, priced 150.000.
		Host.Click(prev);
		Host.Frames(1);
		Assert.Equal(0, PlayerStats.selectedCar);
		Assert.True(stats.btnPlay.activeSelf);
		Host.Click(prev);
		Host.Frames(1);
		Assert.Equal(15, PlayerStats.selectedCar);
		Assert.Equal("150.000", stats.lblPrice.text);
		Assert.NotNull(GameObject.Find("proIcon"));
		PlayerPrefs.SetInt("car15", 1);
		// Clearing checkForOnce makes the next frame re-read ownership; with car15 owned, the
		// proIcon object is then removed.
		PlayerStats.checkForOnce = false;
		Host.Frames(1);
		Assert.Null(GameObject.Find("proIcon"));
	}

	[Fact]
	public void BuyingTakesThePriceOnceOrOpensTheInsufficientMenu()
	{
		PlayerStats stats = Garage(0, 11000);
		stats.unsificientMenu.SetActive(false);
		Host.MainCamera();
		GameObject next = Button("btnNext", stats), buy = Button("btnBuy", stats);
		Host.Frames(1);
		Host.Click(next);
		// Car 2 costs 5000: 11000 becomes 6000, car2 is set to 1, the money label follows and play
		// replaces buy.
		Host.Click(buy);
		Host.Frames(1);
		Assert.Equal(6000, PlayerPrefs.GetInt("totalMoney"));
		Assert.Equal(1, PlayerPrefs.GetInt("car2"));
		Assert.Equal("6000", stats.lblCurrentMoney.text);
		Assert.True(stats.btnPlay.activeSelf);
		// Buying an owned car again takes nothing and opens no menu.
		Host.Click(buy);
		Host.Frames(1);
		Assert.Equal(6000, PlayerPrefs.GetInt("totalMoney"));
		Assert.False(stats.unsificientMenu.activeSelf);
		// Car 3 costs more than the 6000 left, so buy opens the insufficient menu and leaves car3
		// locked. btnCloseUnsificient hides the menu at once, without a frame.
		Host.Click(next);
		Host.Click(buy);
		Host.Frames(1);
		Assert.True(stats.unsificientMenu.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("car3"));
		Host.Click(Button("btnCloseUnsificient", stats));
		Assert.False(stats.unsificientMenu.activeSelf);
	}

	[Theory]
	[InlineData(0, "04NewCityLow")]
	[InlineData(1, "06LevelAnimPro")]
	public void PlayLoadsTheMissionWithTheChosenCar(int pro, string level)
	{
		PlayerStats stats = Garage(pro, 0);
		// On click, play destroys the ZZMusic object, shows the loading page and saves selectedCar
		// 1 before any frame runs.
		GameObject music = new GameObject("ZZMusic");
		GarageButtonControl play = Host.Wire<GarageButtonControl>("btnPlay");
		play.loadingPage.SetActive(false);
		Host.Frames(1);
		Host.Click(play.gameObject);
		Assert.True(play.loadingPage.activeSelf);
		Assert.True(music == null);
		Assert.Equal(1, PlayerPrefs.GetInt("selectedCar"));
		Host.Frames(3);
		// After three frames the bar's right anchor has moved 60 percent of 435 up from -435, to
		// -174. The level loads on the fourth frame: 04NewCityLow for free players, 06LevelAnimPro
		// for pro players.
		Assert.Equal(-435 + 435 * 0.6f, play.loadingBar.rightAnchor.absolute, 0);
		Host.Frames(1);
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Theory]
	[InlineData("btnBack", "01LevelSelect")]
	[InlineData("btnAddMoney", "02Store")]
	public void GarageButtonsLoadTheirScreens(string button, string level)
	{
		Garage(0, 0);
		// Back and add-money load their screens on the click itself, without waiting a frame.
		Host.Click(Host.Add<GarageButtonControl>(button).gameObject);
		Assert.Equal(level, Application.loadedLevelName);
	}

	static ColorBoxButtonControl ColorBox(string name)
	{
		ColorBoxButtonControl box = Host.Wire<ColorBoxButtonControl>(name);
		// Price sections start shown and the menu hidden, so the test can see which boxes the
		// first frame hides.
		box.priceSection.SetActive(true);
		box.insuficientMenu.SetActive(false);
		return box;
	}

	[Fact]
	public void ColoursCost500OnceAndTheChoiceIsSaved()
	{
		Scene("03Garage");
		PlayerPrefs.SetInt("totalMoney", 700);
		PlayerPrefs.SetInt("color4", 1);
		ColorBoxButtonControl c1 = ColorBox("btnColor1"), c2 = ColorBox("btnColor2"), c3 = ColorBox("btnColor3"), c4 = ColorBox("btnColor4");
		Host.Frames(1);
		// Colours 2 and 3 keep their price; colour 4, owned through the color4 pref, hides it.
		Assert.True(c2.priceSection.activeSelf && c3.priceSection.activeSelf);
		Assert.False(c4.priceSection.activeSelf);
		// Colour 2 costs 500: 700 becomes 200, the box becomes owned and carColor is saved as 1,
		// the button number minus one.
		Host.Click(c2.gameObject);
		Assert.Equal(200, PlayerPrefs.GetInt("totalMoney"));
		Assert.Equal("200", c2.lblTotalMoney.text);
		Assert.False(c2.priceSection.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("carColor"));
		// A second click on an owned colour is free. Colour 3 costs 500 with only 200 left, so it
		// opens the insufficient menu instead.
		Host.Click(c2.gameObject);
		Assert.Equal(200, PlayerPrefs.GetInt("totalMoney"));
		Host.Click(c3.gameObject);
		Assert.True(c3.insuficientMenu.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("color3"));
		// Owned colours only select: colour 4 saves 3, and colour 1 sets the static carColor to 0.
		Host.Click(c4.gameObject);
		Assert.Equal(3, PlayerPrefs.GetInt("carColor"));
		Host.Click(c1.gameObject);
		Assert.Equal(0, ColorBoxButtonControl.carColor);
	}

	static CarColorControl Body(Shader reflective, Shader normal)
	{
		GameObject car = new GameObject("Body");
		car.AddComponent<Renderer>();
		CarColorControl color = car.AddComponent<CarColorControl>();
		// Four textures, one per carColor value 0 to 3, indexed directly by the colour.
		color.colorTexture = new Texture2D[] { new Texture2D(4, 4), new Texture2D(4, 4), new Texture2D(4, 4), new Texture2D(4, 4) };
		SwitchShader shader = car.AddComponent<SwitchShader>();
		shader.reflectiveShader = reflective;
		shader.normalShader = normal;
		return color;
	}

	[Fact]
	public void GarageShowsTheChosenColourWithTheReflectiveShader()
	{
		Scene("03Garage");
		Shader reflective = new Shader(), normal = new Shader();
		CarColorControl color = Body(reflective, normal);
		// In the garage the body follows the static carColor from frame to frame and uses the
		// reflective shader.
		ColorBoxButtonControl.carColor = 2;
		Host.Frames(1);
		Assert.Same(color.colorTexture[2], color.renderer.material.mainTexture);
		Assert.Same(reflective, color.renderer.material.shader);
		ColorBoxButtonControl.carColor = 1;
		Host.Frames(1);
		Assert.Same(color.colorTexture[1], color.renderer.material.mainTexture);
	}

	[Fact]
	public void CityShowsTheSavedColourOnceWithTheNormalShader()
	{
		Scene("04NewCityLow");
		PlayerPrefs.SetInt("carColor", 3);
		Shader reflective = new Shader(), normal = new Shader();
		CarColorControl color = Body(reflective, normal);
		Host.Frames(1);
		// In the city the saved carColor pref 3 is applied with the normal shader. A later change
		// to the static value is not picked up.
		ColorBoxButtonControl.carColor = 1;
		Host.Frames(1);
		Assert.Same(color.colorTexture[3], color.renderer.material.mainTexture);
		Assert.Same(normal, color.renderer.material.shader);
	}

	[Fact]
	public void GarageCameraAndPlatformTurnWhileNoButtonIsHeld()
	{
		Scene("03Garage");
		GarageCamControl cam = Host.Wire<GarageCamControl>();
		cam.transform.position = new Vector3(0, 0, -10);
		GaragePlatformControl platform = Host.Add<GaragePlatformControl>("Platform");
		platform.rotateSpeed = 20;
		// With no button held, the platform turns at rotateSpeed, 20 degrees in one second. The
		// camera orbits away from x 0 while facing lookAtObject.
		Host.Seconds(1f);
		Assert.Equal(20f, platform.transform.localEulerAngles.y, 2);
		Assert.True(cam.transform.position.x > 0.9f);
		Assert.Equal(0f, Vector3.Distance(cam.transform.forward, (cam.lookAtObject.transform.position - cam.transform.position).normalized), 1);
		// Holding mouse button 0 freezes both: the angle stays 20 and the camera keeps its
		// position.
		Input.SetMouseButton(0, true);
		Vector3 held = cam.transform.position;
		Host.Seconds(1f);
		Assert.Equal(20f, platform.transform.localEulerAngles.y, 2);
		Assert.Equal(held, cam.transform.position);
	}
}
