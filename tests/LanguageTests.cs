/*
 * Checks that the localized screens choose a language from the device culture or the "assetString"
 * pref and fill their labels. Expected texts are either literals or read through Host.Text from
 * Resources/<language>.json. Host.Wire creates a label object for every empty public field, so
 * each screen's labels exist before its first frame. Every test calls Host.Reset first, which
 * clears prefs and sets the culture.
 */
using UnityEngine;
using Xunit;

public class LanguageTests
{
	[Theory]
	[InlineData("en-US", "English")]
	[InlineData("tr-TR", "Turkish")]
	[InlineData("zh-CN", "Chinese")]
	[InlineData("ro-RO", "Romanian")]
	[InlineData("ar-SA", "Arabic")]
	[InlineData("ru-RU", "Russian")]
	[InlineData("es-ES", "Spanish")]
	[InlineData("ja-JP", "Japanese")]
	[InlineData("fr-FR", "French")]
	[InlineData("de-DE", "German")]
	[InlineData("it-IT", "Italian")]
	[InlineData("pt-BR", "Portuguese")]
	[InlineData("nl-NL", "English")]
	public void SplashPicksTheDeviceLanguageAndShowsItsLoadingText(string culture, string language)
	{
		// Each culture should map to its language name. nl-NL has no row of its own, so it falls
		// back to English.
		Host.Reset(culture);
		SplashLanguage splash = Host.Wire<SplashLanguage>();
		Host.Frames(1);
		Assert.Equal(language, PlayerPrefs.GetString("assetString"));
		Assert.Equal(Host.Text(language, "General", "loading"), splash.lblLoading.text);
	}

	[Fact]
	public void MainMenuFillsItsLabelsAndFallsBackToTheDefaultUsername()
	{
		Host.Reset("de-DE");
		PlayerPrefs.SetString("assetString", "German");
		MainMenuLanguage menu = Host.Wire<MainMenuLanguage>();
		MainMenuControl control = Host.Wire<MainMenuControl>();
		Host.Frames(1);
		Assert.Equal("SPIELEN", menu.lbl_play.text);
		Assert.Equal(Host.Text("German", "MainMenu", "settings"), menu.lbl_settings.text);
		Assert.Equal(Host.Text("German", "LevelSelect", "free_money"), menu.lblFreeMoney.text);
		// The pro label is "PRO " followed by the garage's buy_static text.
		Assert.Equal("PRO " + Host.Text("German", "Garage", "buy_static"), menu.lbl_pro.text);
		// Reset removed any saved username, so the default name from the language file is shown.
		Assert.Equal(Host.Text("German", "General", "username_default"), control.lblUsername.text);
	}

	[Fact]
	public void LevelSelectFillsItsLabelsTitlesAndFreeMoney()
	{
		Host.Reset();
		PlayerPrefs.SetString("assetString", "Turkish");
		// This label sits outside the wired fields, under the name lblMissionTitle. The
		// special-titles test reads its text.
		Host.Label("lblMissionTitle");
		LevelSelectLanguage screen = Host.Wire<LevelSelectLanguage>();
		FreeMoneyControl free = Host.Wire<FreeMoneyControl>();
		LevelSelectControl.currentMission = 3;
		Host.Frames(1);
		Assert.Equal(Host.Text("Turkish", "LevelSelect", "select_mission"), screen.lblSelectMission.text);
		Assert.Equal(Host.Text("Turkish", "General", "username_default"), screen.lblUsername.text);
		Assert.Equal(Host.Text("Turkish", "General", "username_static"), LevelSelectLanguage.username);
		Assert.Equal("Hemen Bedava İndir", screen.lblDownloadGame1.text);
		// currentMission 3 shows as "LEVEL 4", so the title counts from one.
		Assert.Equal("LEVEL 4", screen.lblLevelTitle.text);
		Assert.Equal(Host.Text("Turkish", "LevelSelect", "watch_video_static"), free.lblWatchVideo.text);
		LevelSelectControl.currentMission = 12;
		Host.Frames(1);
		// Mission 12 replaces the numbered title with a named mission title on the next frame.
		Assert.Equal("TAKSİ GÖREVİ", screen.levelTitle.text);
	}

	[Theory]
	[InlineData(1, "English", 10, "BUS MISSION")]
	[InlineData(1, "English", 11, "CHASE MISSION")]
	[InlineData(0, "English", 10, "CITY DRIVING : FREE ROAM")]
	[InlineData(0, "Turkish", 11, "TRAFFIC RACER : BÜYÜK PATLAMA")]
	public void LevelSelectSpecialTitlesFollowProAndLanguage(int pro, string language, int mission, string title)
	{
		Host.Reset();
		PlayerPrefs.SetInt("isPro", pro);
		PlayerPrefs.SetString("assetString", language);
		UILabel missionTitle = Host.Label("lblMissionTitle");
		Host.Wire<LevelSelectLanguage>();
		LevelSelectControl.currentMission = mission;
		Host.Frames(1);
		Assert.Equal(title, missionTitle.text);
	}

	[Fact]
	public void GarageFillsItsLabelsAndTheSavedUsername()
	{
		Host.Reset();
		PlayerPrefs.SetString("assetString", "English");
		PlayerPrefs.SetString("username", "Ayse");
		GarageLanguage garage = Host.Wire<GarageLanguage>();
		Host.Frames(1);
		Assert.Equal("Color Settings", garage.lblColorSettings.text);
		// A saved username is shown instead of the default.
		Assert.Equal("Ayse", garage.lblUsernameMenu.text);
		Assert.Equal(Host.Text("English", "Garage", "unsificient_fund"), garage.lblUnsificient.text);
		Assert.Equal(Host.Text("English", "StoreMenu", "allCars"), garage.lblOpenAllCars.text);
	}

	[Fact]
	public void StoreFillsItsLabels()
	{
		Host.Reset();
		PlayerPrefs.SetString("assetString", "Turkish");
		StoreMenuLanguage store = Host.Wire<StoreMenuLanguage>();
		Host.Frames(1);
		Assert.Equal("REKLAMLARI KALDIR", store.lbl_noads.text);
		Assert.Equal(Host.Text("Turkish", "StoreMenu", "150kMoney"), store.lbl_150kMoney.text);
		Assert.Equal(Host.Text("Turkish", "StoreMenu", "restore_static"), store.lbl_restore2.text);
	}

	[Fact]
	public void SettingsLabelsFollowTheSavedValuesEveryFrame()
	{
		Host.Reset();
		PlayerPrefs.SetString("assetString", "English");
		SettingsMenuControl settings = Host.Wire<SettingsMenuControl>();
		// The button object is named btnGraphic, and a quality pref set before the first frame
		// shows as LOW.
		SettingsMenuButtonControl graphic = Host.Wire<SettingsMenuButtonControl>("btnGraphic");
		PlayerPrefs.SetInt("qualityLow", 1);
		Host.Frames(1);
		Assert.Equal("CONTROL", settings.lbl_control_static.text);
		Assert.Equal("STEERING WHEEL", settings.lbl_control.text);
		Assert.Equal("ON", settings.lbl_music.text);
		Assert.Equal("GRAPHIC", graphic.lblGraphicStatic.text);
		Assert.Equal("LOW", graphic.lblGraphicDynamic.text);
		PlayerPrefs.SetInt("control", 1);
		// The prefs change after the first frame. The labels should follow on the very next frame,
		// so they are reread every frame; sound 1 reads as OFF.
		PlayerPrefs.SetInt("sound", 1);
		Host.Frames(1);
		Assert.Equal("TILT", settings.lbl_control.text);
		Assert.True(settings.sprtControlAcc.activeSelf);
		Assert.Equal("OFF", settings.lbl_sound.text);
	}

	[Fact]
	public void GamePlayFillsAllFourteenLabels()
	{
		Host.Reset();
		PlayerPrefs.SetString("assetString", "French");
		GamePlayLanguage game = Host.Wire<GamePlayLanguage>();
		Host.Frames(1);
		Assert.Equal("REJOUER", game.lblrestartPause.text);
		Assert.Equal(Host.Text("French", "GamePlay", "mission_failed"), game.lblMissionFailed.text);
		Assert.Equal(Host.Text("French", "GamePlay", "total_money"), game.lblTotalMoney.text);
		// Every public field of GamePlayLanguage is cast to UILabel, and each must end up with
		// non-empty text.
		foreach (System.Reflection.FieldInfo f in typeof(GamePlayLanguage).GetFields())
			Assert.NotEqual("", ((UILabel)f.GetValue(game)).text);
	}

	[Fact]
	public void FacebookLabelInTurkishOrEnglish()
	{
		Host.Reset();
		PlayerPrefs.SetString("assetString", "Turkish");
		FBLikeButtonControl like = Host.Wire<FBLikeButtonControl>();
		Host.Frames(1);
		Assert.Equal("Facebook'ta Beğen", like.lblFbLike.text);
	}

	[Fact]
	public void LowQualityScreensSetQualityLevelOne()
	{
		Host.Reset();
		PlayerPrefs.SetString("assetString", "English");
		PlayerPrefs.SetInt("qualityLow", 1);
		Host.Label("lblMissionTitle");
		Host.Wire<GarageLanguage>();
		Host.Wire<LevelSelectLanguage>();
		Host.Wire<StoreMenuLanguage>();
		Host.Wire<SettingsMenuLanguage>();
		Host.Frames(1);
		// With qualityLow set to 1, each of the four wired screens should log SetQualityLevel 1
		// once.
		Assert.Equal(4, System.Text.RegularExpressions.Regex.Matches(Host.Log, "SetQualityLevel 1").Count);
	}
}
