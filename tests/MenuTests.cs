/*
 * Exercises the menu side of the game: main menu, level select, store and settings buttons, reward
 * popups, music that persists across loads, quality detection and ad calls. Each test starts from
 * Scene, which resets the Host harness, writes the asset language and loads a named level. It then
 * wires or adds a component, sets PlayerPrefs, steps frames or seconds, and asserts on PlayerPrefs
 * keys, object activity, label text, the loaded level and strings in Host.Log. PlayerPrefs and the
 * static fields of LevelSelectControl and VungleUIManager are shared between components, so every
 * test calls Scene first and only then sets the values it relies on.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	static void Scene(string level)
	{
		Host.Reset();
		// The language key is written after Reset and before LoadLevel, so it is already stored
		// when the loaded scene's components start.
		PlayerPrefs.SetString("assetString", "English");
		Application.LoadLevel(level);
	}

	static MainMenuControl MainMenu()
	{
		// The three objects are switched off before any frame runs, so a test can see whether the
		// menu's own code turns them back on. The first-run and pro tests below depend on that.
		MainMenuControl menu = Host.Wire<MainMenuControl>();
		menu.proButton.SetActive(false);
		menu.layer7Pro.SetActive(false);
		menu.rewardMoney.SetActive(false);
		return menu;
	}

	/// <summary>
	/// On a free first run with no keys set, one frame sets control and firstTimeControl to 1 and
	/// leaves isPro at 0. The pro upsell objects show, ads stay on, audio is unpaused, the reward
	/// money stays hidden and the name label reads Player.
	/// </summary>
	[Fact]
	public void MainMenuFirstRunOfTheFreeGame()
	{
		Scene("00MainMenu");
		MainMenuControl menu = MainMenu();
		Host.Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("control"));
		Assert.Equal(1, PlayerPrefs.GetInt("firstTimeControl"));
		Assert.Equal(0, PlayerPrefs.GetInt("isPro"));
		Assert.True(menu.proButton.activeSelf && menu.layer7Pro.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("disableAds"));
		Assert.False(AudioListener.pause);
		Assert.False(menu.rewardMoney.activeSelf);
		Assert.Equal("Player", menu.lblUsername.text);
	}

	/// <summary>
	/// Preset keys stand for a returning pro player: firstTimeControl 1 leaves control at 0, noads
	/// 1 becomes disableAds 1 and sound 1 pauses AudioListener. Setting isPro on the component
	/// writes isPro 1, hides the pro button and shows the reward money, and the stored username
	/// replaces the default label.
	/// </summary>
	[Fact]
	public void MainMenuProWithNoAdsAndSoundOff()
	{
		Scene("00MainMenu");
		PlayerPrefs.SetInt("firstTimeControl", 1);
		PlayerPrefs.SetInt("noads", 1);
		PlayerPrefs.SetInt("sound", 1);
		PlayerPrefs.SetString("username", "Deniz");
		MainMenuControl menu = MainMenu();
		menu.isPro = true;
		Host.Frames(1);
		Assert.Equal(0, PlayerPrefs.GetInt("control"));
		Assert.Equal(1, PlayerPrefs.GetInt("isPro"));
		Assert.False(menu.proButton.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("disableAds"));
		Assert.True(AudioListener.pause);
		Assert.True(menu.rewardMoney.activeSelf);
		Assert.Equal("Deniz", menu.lblUsername.text);
	}

	/// <summary>
	/// The public disableAds field alone, with no noads key, is enough to store disableAds 1.
	/// </summary>
	[Fact]
	public void MainMenuDisableAdsFieldTurnsAdsOff()
	{
		Scene("00MainMenu");
		MainMenu().disableAds = true;
		Host.Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("disableAds"));
	}

	/// <summary>
	/// The reward needs five touches held for more than ten seconds without a break. The frame with
	/// four touches restarts the count, so 9 s and then 9.5 s pay nothing. The extra 0.6 s, 10.1 s
	/// in one hold, pays 1000000 into totalMoney.
	/// </summary>
	[Fact]
	public void FiveTouchesHeldTenSecondsGiveAMillion()
	{
		Scene("00MainMenu");
		MainMenu();
		Input.touches = new Touch[5];
		Host.Seconds(9f);
		Input.touches = new Touch[4];
		Host.Frames(1);
		Input.touches = new Touch[5];
		Host.Seconds(9.5f);
		Assert.Equal(0, PlayerPrefs.GetInt("totalMoney"));
		Host.Seconds(0.6f);
		Assert.Equal(1000000, PlayerPrefs.GetInt("totalMoney"));
	}

	/// <summary>
	/// For a pro player, 45 frames count the label up to 50000 before anything is saved. One more
	/// second saves the proGetFirstCoins flag and the coins, and popup == null then holds because
	/// Unity's equality reports the object destroyed by the scene reload as null.
	/// </summary>
	[Fact]
	public void ProFirstCoinsPopupCountsTo50000SavesAndReloads()
	{
		Scene("00MainMenu");
		PlayerPrefs.SetInt("isPro", 1);
		VunglePopupControl popup = Host.Wire<VunglePopupControl>();
		Host.Frames(45);
		Assert.Equal("50000", popup.lblCoins.text);
		Assert.Equal(0, PlayerPrefs.GetInt("proGetFirstCoins"));
		Host.Seconds(1f);
		Assert.Equal(1, PlayerPrefs.GetInt("proGetFirstCoins"));
		Assert.Equal(50000, PlayerPrefs.GetInt("totalMoney"));
		Assert.True(popup == null);
	}

	/// <summary>
	/// The popup counts to 250 in both rows. After 1.1 s it reloads the current level in level
	/// select, destroying itself, but in the city it only deactivates itself; either way the same
	/// level name stays loaded.
	/// </summary>
	[Theory]
	[InlineData("01LevelSelect", true)]
	[InlineData("04NewCityLow", false)]
	public void RewardPopupCountsTo250ThenHidesAndReloadsOutsideTheCity(string level, bool reloads)
	{
		Scene(level);
		VunglePopupControl popup = Host.Wire<VunglePopupControl>();
		Host.Frames(45);
		Assert.Equal("250", popup.lblCoins.text);
		Host.Seconds(1.1f);
		Assert.Equal(reloads, popup == null);
		Assert.Equal(level, Application.loadedLevelName);
		if (!reloads) Assert.False(popup.gameObject.activeSelf);
	}

	/// <summary>
	/// The interstitial is requested on the first frame in both rows but displayed only for the
	/// free player with ads on. The pro row loads the Pro variant of level select.
	/// </summary>
	[Theory]
	[InlineData(0, 0, "01LevelSelect", true)]
	[InlineData(1, 1, "01LevelSelectPro", false)]
	public void StartButtonLoadsLevelSelectAndShowsTheInterstitial(int pro, int disableAds, string level, bool interstitial)
	{
		Scene("00MainMenu");
		PlayerPrefs.SetInt("isPro", pro);
		PlayerPrefs.SetInt("disableAds", disableAds);
		MainMenuButtonControl start = Host.Add<MainMenuButtonControl>("btnStart");
		Host.Frames(1);
		Assert.Contains("requestInterstital", Host.Log);
		Host.Click(start.gameObject);
		Host.Frames(5);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(interstitial, Host.Log.Contains("displayInterstital"));
	}

	/// <summary>
	/// Store and settings buttons load their scenes on the click itself, with no frames stepped.
	/// </summary>
	[Theory]
	[InlineData("btnStore", "02Store")]
	[InlineData("btnSettings", "05Settings")]
	public void MainMenuButtonsLoadTheirScreens(string button, string level)
	{
		Scene("00MainMenu");
		Host.Click(Host.Add<MainMenuButtonControl>(button).gameObject);
		Assert.Equal(level, Application.loadedLevelName);
	}

	/// <summary>
	/// Avatar 11 shows Avatar-12, so the sprite number is the index plus one. Two clicks from 11
	/// end at 1; with one step per click, as the level select test shows from a fresh save, the
	/// index wraps from 11 to 0. The new choice goes to the avatar key and to both the menu and the
	/// settings image.
	/// </summary>
	[Fact]
	public void AvatarButtonCyclesTheMainMenuAvatarAndShowsMoney()
	{
		Scene("00MainMenu");
		PlayerPrefs.SetInt("avatar", 11);
		PlayerPrefs.SetInt("totalMoney", 700);
		MainMenuAvatarControl avatar = Host.Wire<MainMenuAvatarControl>();
		GameObject button = Host.Wire<LevelSelectButtonControl>("btnSelectAvatar").gameObject;
		Host.Frames(1);
		Assert.Equal("Avatar-12", avatar.avatarImage.spriteName);
		Assert.Equal("700", avatar.lblMoney.text);
		Host.Click(button);
		Host.Click(button);
		Host.Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("avatar"));
		Assert.Equal("Avatar-2", avatar.avatarImage.spriteName);
		Assert.Equal("Avatar-2", avatar.avatarImageInSetting.spriteName);
	}

	[Fact]
	public void AvatarButtonCyclesTheLevelSelectAvatar()
	{
		Scene("01LevelSelect");
		LevelSelectControl select = Host.Wire<LevelSelectControl>();
		GameObject button = Host.Wire<LevelSelectButtonControl>("btnSelectAvatar").gameObject;
		Host.Frames(1);
		Host.Click(button);
		Host.Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("avatar"));
		Assert.Equal("Avatar-2", select.avatarImageInSetting.spriteName);
	}

	/// <summary>
	/// Closing with an empty input leaves the shown name unchanged and writes no username key. Only
	/// a typed name is saved and copied to the label, and after the second close the avatar menu,
	/// shared by both buttons here, is hidden.
	/// </summary>
	[Fact]
	public void AvatarMenuOpensAndSavesOnlyATypedName()
	{
		Scene("00MainMenu");
		LevelSelectButtonControl open = Host.Wire<LevelSelectButtonControl>("btnAvatarMenu");
		open.avatarMenu.SetActive(false);
		LevelSelectButtonControl close = Host.Wire<LevelSelectButtonControl>("btnClose");
		close.avatarMenu = open.avatarMenu;
		close.lblUsername.text = "Old";
		Host.Click(open.gameObject);
		Assert.True(open.avatarMenu.activeSelf);
		Host.Click(close.gameObject);
		Assert.Equal("Old", close.lblUsername.text);
		Assert.False(PlayerPrefs.HasKey("username"));
		close.lblUsernameInput.text = "Mert";
		Host.Click(close.gameObject);
		Assert.Equal("Mert", PlayerPrefs.GetString("username"));
		Assert.Equal("Mert", close.lblUsername.text);
		Assert.False(open.avatarMenu.activeSelf);
	}

	/// <summary>
	/// Start resets both the static mission and currentLevel to 0, whatever they held (4 and 5
	/// here). It reads the avatar and money, takes the name from LevelSelectLanguage.username,
	/// marks levels 10 to 13 with a score of 1 and hides the free roam and traffic racer buttons.
	/// </summary>
	[Fact]
	public void LevelSelectStartsAtMissionZeroAndOpensTheBonusLevels()
	{
		Scene("01LevelSelect");
		PlayerPrefs.SetInt("currentLevel", 5);
		PlayerPrefs.SetInt("totalMoney", 1200);
		PlayerPrefs.SetInt("avatar", 3);
		LevelSelectControl.currentMission = 4;
		LevelSelectLanguage.username = "USERNAME";
		LevelSelectControl select = Host.Wire<LevelSelectControl>();
		Host.Frames(1);
		Assert.Equal(0, LevelSelectControl.currentMission);
		Assert.Equal(0, PlayerPrefs.GetInt("currentLevel"));
		Assert.Equal(3, LevelSelectControl.currentAvatar);
		Assert.Equal("1200", select.lblMoneyDynamic.text);
		Assert.Equal("USERNAME", select.lblUsername.text);
		for (int i = 10; i <= 13; i++) Assert.Equal(1, PlayerPrefs.GetInt("level" + i + "Score"));
		Assert.False(select.btnFreeRoam.activeSelf || select.btnTrafficRacer.activeSelf);
	}

	/// <summary>
	/// Mission 6 in the free game and 9 in the pro game are locked on a fresh save: the lock shows,
	/// the select button is disabled and its sprite changes, while mission 0 is open. Writing
	/// scores under the mission's index and the next one unlocks it. The score label shows the
	/// value stored under mission + 1, so mission 6 shows level7Score (450).
	/// </summary>
	[Theory]
	[InlineData(0, 6)]
	[InlineData(1, 9)]
	public void MissionsStayLockedUntilThePreviousHasAScore(int pro, int mission)
	{
		Scene("01LevelSelect");
		PlayerPrefs.SetInt("isPro", pro);
		LevelSelectControl select = Host.Wire<LevelSelectControl>();
		Host.Frames(1);
		LevelSelectControl.currentMission = mission;
		Host.Frames(1);
		Assert.Equal("Bölüm-" + (mission + 1), select.missionImage.spriteName);
		Assert.False(LevelSelectControl.canGoMission);
		Assert.True(select.sprtLock.activeSelf);
		Assert.False(select.selectMission.enabled);
		Assert.Equal("Ayarlar", select.sprtSelectMission.spriteName);
		LevelSelectControl.currentMission = 0;
		Host.Frames(1);
		Assert.True(LevelSelectControl.canGoMission && select.selectMission.enabled);
		LevelSelectControl.currentMission = mission;
		PlayerPrefs.SetInt("level" + mission + "Score", 300);
		PlayerPrefs.SetInt("level" + (mission + 1) + "Score", 450);
		Host.Frames(1);
		Assert.True(LevelSelectControl.canGoMission);
		Assert.False(select.sprtLock.activeSelf);
		Assert.Equal("450", select.lblScoreDynamic.text);
	}

	/// <summary>
	/// The last mission is 6 in the free game and 12 in the pro game. A click from last − 1 moves
	/// to last and stores it in currentLevel; the next click wraps both the static mission and
	/// currentLevel to 0.
	/// </summary>
	[Theory]
	[InlineData(0, 6)]
	[InlineData(1, 12)]
	public void NextMissionWrapsAfterTheLast(int pro, int last)
	{
		Scene("01LevelSelect");
		PlayerPrefs.SetInt("isPro", pro);
		LevelSelectControl.currentMission = last - 1;
		GameObject next = Host.Add<LevelSelectButtonControl>("btnNextMission").gameObject;
		Host.Click(next);
		Assert.Equal(last, PlayerPrefs.GetInt("currentLevel"));
		Host.Click(next);
		Assert.Equal(0, LevelSelectControl.currentMission);
		Assert.Equal(0, PlayerPrefs.GetInt("currentLevel"));
	}

	/// <summary>
	/// Missions 2 (free) and 4 (pro) open the garage and the others listed open the cut scene, each
	/// in its Pro variant for pro players. The click shows the loading page and destroys the
	/// banner. After two frames the bar's right anchor is −435 + 435 × 0.3 = −304.5, and two more
	/// frames load the target.
	/// </summary>
	[Theory]
	[InlineData(0, 2, "03Garage")]
	[InlineData(1, 4, "03GaragePro")]
	[InlineData(0, 1, "06LevelAnim")]
	[InlineData(0, 8, "06LevelAnim")]
	[InlineData(1, 12, "06LevelAnimPro")]
	public void SelectMissionLoadsTheGarageOrTheCutScene(int pro, int mission, string level)
	{
		Scene("01LevelSelect");
		PlayerPrefs.SetInt("isPro", pro);
		LevelSelectButtonControl select = Host.Wire<LevelSelectButtonControl>("btnSelectMission");
		select.loadingPage.SetActive(false);
		LevelSelectControl.currentMission = mission;
		LevelSelectControl.canGoMission = true;
		Host.Click(select.gameObject);
		Assert.True(select.loadingPage.activeSelf);
		Assert.Contains("destroyBanner", Host.Log);
		Host.Frames(2);
		Assert.Equal(-435 + 435 * 0.3f, select.loadingBar.rightAnchor.absolute, 0);
		Host.Frames(2);
		Assert.Equal(level, Application.loadedLevelName);
	}

	/// <summary>
	/// With canGoMission false the click changes nothing, even after five frames.
	/// </summary>
	[Fact]
	public void LockedMissionIsNotLoaded()
	{
		Scene("01LevelSelect");
		LevelSelectButtonControl select = Host.Wire<LevelSelectButtonControl>("btnSelectMission");
		LevelSelectControl.canGoMission = false;
		Host.Click(select.gameObject);
		Host.Frames(5);
		Assert.Equal("01LevelSelect", Application.loadedLevelName);
	}

	/// <summary>
	/// Back and add-money load another scene. Free roam and traffic racer stay in level select and
	/// only log a string containing the row's text.
	/// </summary>
	[Theory]
	[InlineData("btnBack", "Splash", null)]
	[InlineData("btnAddMoney", "02Store", null)]
	[InlineData("btnSelectFreeRoam", "01LevelSelect", "free.roam")]
	[InlineData("btnSelectTrafficRacer", "01LevelSelect", "traffic.racer")]
	public void LevelSelectButtonsLoadOrOpenTheirPages(string button, string level, string url)
	{
		Scene("01LevelSelect");
		Host.Click(Host.Add<LevelSelectButtonControl>(button).gameObject);
		Assert.Equal(level, Application.loadedLevelName);
		if (url != null) Assert.Contains(url, Host.Log);
	}

	/// <summary>
	/// Within one frame the button logs a Vungle play, adds 250 to the stored 100 and shows the
	/// reward popup. After two seconds the manager has been destroyed by the reload in level select
	/// but survives in the city, and the pressed flag is cleared in both.
	/// </summary>
	[Theory]
	[InlineData("01LevelSelect", true)]
	[InlineData("04NewCityLow", false)]
	public void FreeMoneyPlaysAVideoAndPays250WithThePopup(string level, bool reloads)
	{
		Scene(level);
		PlayerPrefs.SetInt("totalMoney", 100);
		VungleUIManager vungle = Host.Add<VungleUIManager>("VungleUIManager");
		vungle.rewardPopup = Host.Wire<VunglePopupControl>("RewardPopup").gameObject;
		vungle.rewardPopup.SetActive(false);
		Host.Click(Host.Add<LevelSelectButtonControl>("btnFreeMoney").gameObject);
		Host.Frames(1);
		Assert.Contains("Vungle.playAd", Host.Log);
		Assert.Equal(350, PlayerPrefs.GetInt("totalMoney"));
		Assert.True(vungle.rewardPopup.activeSelf);
		Host.Seconds(2f);
		Assert.Equal(reloads, vungle == null);
		Assert.False(VungleUIManager.freeMoneyPressed);
	}

	/// <summary>
	/// The loading screen moves on to build index 2 after one frame.
	/// </summary>
	[Fact]
	public void LoadingScreenLoadsLevelSelect()
	{
		Scene("00MainMenu");
		Host.Add<LoadingScreenControl>("Loading");
		Host.Frames(1);
		Assert.Equal(2, Application.loadedLevel);
	}

	/// <summary>
	/// The second clicks on control and sound go through UICamera.hoveredObject, so the assertions
	/// rely on it still being the button just clicked. Music off destroys the object named ZZMusic.
	/// Graphic clicks alternate LOW and HIGH; the first stores qualityLow 1 and marks
	/// userGraphicSwithed, and back loads build index 1.
	/// </summary>
	[Fact]
	public void SettingsButtonsToggleControlMusicSoundAndGraphics()
	{
		Scene("05Settings");
		GameObject music = new GameObject("ZZMusic");
		SettingsMenuButtonControl graphic = Host.Wire<SettingsMenuButtonControl>("btnGraphic");
		Host.Frames(1);
		Host.Click(Host.Add<SettingsMenuButtonControl>("btnControl").gameObject);
		Assert.Equal(1, PlayerPrefs.GetInt("control"));
		Host.Click(UICamera.hoveredObject);
		Assert.Equal(0, PlayerPrefs.GetInt("control"));
		Host.Click(Host.Add<SettingsMenuButtonControl>("btnMusic").gameObject);
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.True(music == null);
		Host.Click(Host.Add<SettingsMenuButtonControl>("btnSound").gameObject);
		Assert.True(AudioListener.pause);
		Host.Click(UICamera.hoveredObject);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.False(AudioListener.pause);
		Host.Click(graphic.gameObject);
		Assert.Equal(1, PlayerPrefs.GetInt("qualityLow"));
		Assert.Equal(1, PlayerPrefs.GetInt("userGraphicSwithed"));
		Assert.Equal("LOW", graphic.lblGraphicDynamic.text);
		Host.Click(graphic.gameObject);
		Assert.Equal("HIGH", graphic.lblGraphicDynamic.text);
		Host.Click(Host.Add<SettingsMenuButtonControl>("btnBack").gameObject);
		Assert.Equal(1, Application.loadedLevel);
	}

	static GameObject Music()
	{
		// The object carries the ZZMusic tag that FindGameObjectsWithTag counts below, plus the
		// component that keeps it across loads.
		GameObject music = Host.Other("ZZMusic", "ZZMusic");
		music.AddComponent<DontDestroyObjectOnLoad>();
		return music;
	}

	/// <summary>
	/// Two copies across a scene change leave exactly one tagged object, and loading the city
	/// removes it, so the music only plays through the menus.
	/// </summary>
	[Fact]
	public void MusicSurvivesLoadsAsOneCopyAndLeavesTheCity()
	{
		Scene("00MainMenu");
		GameObject first = Music();
		Host.Frames(1);
		Application.LoadLevel("05Settings");
		GameObject second = Music();
		Host.Frames(1);
		Assert.Single(GameObject.FindGameObjectsWithTag("ZZMusic"));
		Application.LoadLevel("04NewCityLow");
		Host.Frames(1);
		Assert.Empty(GameObject.FindGameObjectsWithTag("ZZMusic"));
	}

	/// <summary>
	/// With music stored as 1, the object is gone after its first frame.
	/// </summary>
	[Fact]
	public void MusicOffRemovesTheMusic()
	{
		Scene("00MainMenu");
		PlayerPrefs.SetInt("music", 1);
		GameObject music = Music();
		Host.Frames(1);
		Assert.True(music == null);
	}

	/// <summary>
	/// Each weak value alone (1024 MB of memory, 2 cores or 180 MB of video memory) sets qualityLow
	/// to 1, while 4096/8/512 keeps it 0. The level logged is 2 − expected, so 2 for normal and 1
	/// for low. Once userGraphicSwithed is 1 the device is not checked: even the weakest row leaves
	/// qualityLow at 0 and logs no level.
	/// </summary>
	[Theory]
	[InlineData(0, 4096, 8, 512, 0)]
	[InlineData(0, 1024, 8, 512, 1)]
	[InlineData(0, 4096, 2, 512, 1)]
	[InlineData(0, 4096, 8, 180, 1)]
	[InlineData(1, 512, 1, 64, 0)]
	public void WeakDevicesGetQualityLow(int switched, int memory, int processors, int graphics, int expected)
	{
		Scene("Splash");
		PlayerPrefs.SetInt("userGraphicSwithed", switched);
		SystemInfo.systemMemorySize = memory;
		SystemInfo.processorCount = processors;
		SystemInfo.graphicsMemorySize = graphics;
		Host.Add<QualitySettingsControl>("Quality");
		Host.Frames(1);
		Assert.Equal(expected, PlayerPrefs.GetInt("qualityLow"));
		Assert.Equal(switched == 0, Host.Log.Contains("SetQualityLevel " + (2 - expected)));
	}

	/// <summary>
	/// The bottom banner and the interstitial request are both logged only when disableAds is 0.
	/// </summary>
	[Theory]
	[InlineData(0, true)]
	[InlineData(1, false)]
	public void BannerAndInterstitialOnlyWhileAdsAreOn(int disableAds, bool shown)
	{
		Scene("01LevelSelect");
		PlayerPrefs.SetInt("disableAds", disableAds);
		Host.Add<LevelSelectAdmob>("Admob");
		Host.Add<AdmobAndVungleControl>("Interstitial");
		Host.Frames(1);
		Assert.Equal(shown, Host.Log.Contains("createBanner YOUR_ADMOB_BANNER_UNIT_ID BANNER BOTTOM_CENTER"));
		Assert.Equal(shown, Host.Log.Contains("requestInterstital"));
	}
}
