/*
 * Checks the main menu as GameTest opens it: the intro timeline, first-run saved defaults, the
 * camera and car intro, button presses, settings, store, sale page, the level panel and the
 * RotateUI, ScaleFonts and pop-up helpers. Waits within a test add up, so the second check of the
 * intro test happens 5 s in. State set directly on StaticVariables or PlayerPrefs before a command
 * is what the scene reads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MenuIntroFillsTheTitleThenShowsThePanelAndSlidesTheButtons()
	{
		// At 1 s only the first title image is filled and the panel is hidden. By 5 s the title is
		// filled, and the three buttons sit at x −400, 0 and 400 on y 121.
		Do("wait 1");
		Near(1, Get<Image>("Reverse").fillAmount);
		Near(0, Get<Image>("Parking").fillAmount);
		Assert.False(Find("MenuPanel").activeSelf);

		Do("wait 4");
		Near(1, Get<Image>("RP").fillAmount);
		Near(1, Get<Image>("Parking").fillAmount);
		Assert.True(Find("MenuPanel").activeSelf);
		Near(new Vector2(-400, 121), Anchored("Btn_MoreGames"));
		Near(new Vector2(0, 121), Anchored("Btn_Store"));
		Near(new Vector2(400, 121), Anchored("Btn_Settings"));
		Near(-232, Find("Btn_Play").transform.localPosition.x);
		Near(-232, Find("MenuLogo").transform.localPosition.x);
		Assert.True(Get<Animator>("Btn_Play").enabled);
		Assert.True(Get<Image>("Star_1").crossFadeAlpha > 0);
		Assert.True(Get<AudioSource>("audio_menu").isPlaying);
	}

	[Fact]
	public void FirstRunDefaultsAreWrittenAndSavedValuesKept()
	{
		// The first-run defaults are: level count 1, no coins, only car 1, three videos for the
		// ninth car button, one of 24 levels open and four video counts of 3.
		Assert.Equal(1, PlayerPrefs.GetInt(StaticVariables.sv_iprefLevels));
		Assert.Equal(0, PlayerPrefs.GetInt(StaticVariables.sv_iprefMoneyEarned));
		Assert.Equal("1000000000", PlayerPrefs.GetString(StaticVariables.sv_prefVehiclesBought));
		Assert.Equal(3, PlayerPrefs.GetInt(StaticVariables.sv_videoCount9));
		Assert.Equal("100000000000000000000000", PlayerPrefs.GetString(StaticVariables.sv_LevelSelectionArray));
		Assert.Equal("3,3,3,3,", PlayerPrefs.GetString(StaticVariables.sv_LevelSelectionWatchVideoArray));

		// Saved values are kept when the menu loads again.
		PlayerPrefs.SetInt(StaticVariables.sv_iprefLevels, 4);
		PlayerPrefs.SetInt(StaticVariables.sv_iprefMoneyEarned, 50);
		PlayerPrefs.SetString(StaticVariables.sv_prefVehiclesBought, "1100000000");
		PlayerPrefs.SetInt(StaticVariables.sv_videoCount, 1);
		PlayerPrefs.SetString(StaticVariables.sv_LevelSelectionArray, "110000000000000000000000");
		PlayerPrefs.SetString(StaticVariables.sv_LevelSelectionWatchVideoArray, "0,3,3,3,");
		Do("scene Menu");
		Assert.Equal(4, PlayerPrefs.GetInt(StaticVariables.sv_iprefLevels));
		Assert.Equal(50, PlayerPrefs.GetInt(StaticVariables.sv_iprefMoneyEarned));
		Assert.Equal("1100000000", PlayerPrefs.GetString(StaticVariables.sv_prefVehiclesBought));
		Assert.Equal(1, PlayerPrefs.GetInt(StaticVariables.sv_videoCount));
		Assert.Equal("110000000000000000000000", PlayerPrefs.GetString(StaticVariables.sv_LevelSelectionArray));
		Assert.Equal("0,3,3,3,", PlayerPrefs.GetString(StaticVariables.sv_LevelSelectionWatchVideoArray));
	}

	[Fact]
	public void MenuCameraMovesBlursAndDrivesTheCar()
	{
		// The camera has moved by 1.5 s and faces yaw 355–360 at 2.2 s. Blur is on at 2.3 s and
		// off again, with smoke, at 2.8 s. By 5.3 s the camera rests at (0, 3, −8) and the car
		// stands on DummyCube.
		Do("wait 1.5");
		Assert.NotEqual(Vector3.zero, Find("Main Camera").transform.position);
		Do("wait 0.7");
		Assert.InRange(Find("Main Camera").transform.eulerAngles.y, 355f, 360f);
		Do("wait 0.1");
		Assert.True(Get<MotionBlur>("Main Camera").enabled);
		Do("wait 0.5");
		Assert.False(Get<MotionBlur>("Main Camera").enabled);
		Assert.True(Find("Effect_Smoke").activeSelf);
		Do("wait 2.5");
		Near(new Vector3(0, 3, -8), Find("Main Camera").transform.position);
		Near(Find("DummyCube").transform.position, Find("MenuPlayerCar").transform.position);
	}

	[Fact]
	public void MenuOutHidesThePanelAndSlidesTheButtonsOffWhileTheBarsSlideIn()
	{
		// Play is pressed at 5 s. The panel is still shown 0.2 s later and gone by 3.2 s, when
		// Store is at x −2000 and the bars are at ±320.
		Do("wait 5", "click Btn_Play", "wait 0.2");
		Assert.True(Find("MenuPanel").activeSelf);
		Do("wait 3");
		Assert.False(Find("MenuPanel").activeSelf);
		Near(new Vector2(-2000, 121), Anchored("Btn_Store"));
		Near(new Vector2(0, 320), Anchored("TopBar"));
		Near(new Vector2(0, -320), Anchored("BottomBar"));
	}

	[Fact]
	public void ButtonPressBouncesFadesTheOverlayAndClicks()
	{
		// 0.3 s after the press the overlay covers the button, is mostly opaque and the click
		// sounds. By 1.3 s the button is back at scale 1 and the overlay is clear.
		Do("wait 5", "click Btn_MoreGames", "wait 0.3");
		Assert.True(Get<Image>("Overlay").color.a > 0.5f);
		Near(Anchored("Btn_MoreGames"), Anchored("Overlay"));
		Assert.True(Get<AudioSource>("audio_btn").isPlaying);
		Do("wait 1");
		Near(Vector3.one, Find("Btn_MoreGames").transform.localScale);
		Near(0, Get<Image>("Overlay").color.a);
	}

	[Fact]
	public void ButtonPressIsIgnoredInCarSelectAndADisabledButtonComesBackAtScaleOne()
	{
		// In the CarSelect state a press plays no sound and starts no tween.
		StaticVariables.enum_MenuState = e_MenuState.CarSelect;
		Do("click Btn_Store");
		Assert.False(Get<AudioSource>("audio_btn").isPlaying);
		Assert.Null(Get<iTween>("Btn_Store"));

		StaticVariables.enum_MenuState = e_MenuState.None;
		// 0.1 s into the bounce the scale is off 1. Disabling and re-enabling the button sets it
		// back to exactly one.
		Do("click Btn_MoreGames", "wait 0.1");
		Assert.NotEqual(1f, Find("Btn_MoreGames").transform.localScale.x);
		Find("Btn_MoreGames").SetActive(false);
		Find("Btn_MoreGames").SetActive(true);
		Assert.Equal(Vector3.one, Find("Btn_MoreGames").transform.localScale);
	}

	[Fact]
	public void SettingsOpenSlideAndClose()
	{
		Assert.False(Find("SettingPage").activeSelf);
		// The settings panel slides to y 0 within 1 s, and Back slides it to y 1000.
		Do("click Btn_Settings", "wait 1");
		Assert.True(Find("SettingPage").activeSelf);
		Near(0, Find("SettingsPanel").transform.localPosition.y);
		Do("click Btn_SettingsBack", "wait 1");
		Near(1000, Find("SettingsPanel").transform.localPosition.y);
		Do("click Btn_SettingsClose");
		Assert.False(Find("SettingPage").activeSelf);
	}

	[Fact]
	public void StoreShowsTheSavedMoneyWhenOpenedFromTheMenuOrTheLevelPanel()
	{
		Assert.False(Find("StorePage").activeSelf);
		PlayerPrefs.SetInt(StaticVariables.sv_iprefMoneyEarned, 250);
		Do("click Btn_Store", "wait 0.1");
		Assert.Equal("250", Get<Text>("StoreCoins").text);
		// The value is read after the click, because 300 is saved only after Btn_LevelStore is
		// pressed and still appears.
		Do("click Btn_StoreClose", "click Btn_LevelStore");
		PlayerPrefs.SetInt(StaticVariables.sv_iprefMoneyEarned, 300);
		Do("wait 0.1");
		Assert.Equal("300", Get<Text>("StoreCoins").text);
	}

	[Fact]
	public void SalePageBackHidesItAndBuyOnlyLogs()
	{
		Assert.Contains("buy", Printed("click Btn_SaleBuy"));
		Assert.True(Find("SalePage").activeSelf);
		Do("click Btn_SaleBack");
		Assert.False(Find("SalePage").activeSelf);
	}

	[Fact]
	public void LevelPanelStarsUnlockedLevelsAndPlaysOnlyThose()
	{
		// The 70 coins set before the first 0.1 s wait already show on the panel.
		PlayerPrefs.SetInt(StaticVariables.sv_iprefMoneyEarned, 70);
		Do("wait 0.1");
		// Open level 1 shows no number and a star sprite, and locked level 2 shows its number.
		Assert.Equal("", Get<Text>("Number_1").text);
		Assert.Equal("Star", Get<Image>("Lock_1").sprite.name);
		Assert.Equal("2", Get<Text>("Number_2").text);
		Assert.Equal("70", Get<Text>("LevelCoins").text);

		// Clicking a locked level stays in the menu. Level 1 goes to LoadScene with the level and
		// scene name set.
		Do("click LevelBtn_2", "wait 0.1");
		Assert.Equal("Menu", Engine.activeScene);

		Do("click LevelBtn_1", "wait 0.1");
		Assert.Equal("LoadScene", Engine.activeScene);
		Assert.Equal(1, StaticVariables.sv_ilevelSelected);
		Assert.Equal("Game_Theme_1", StaticVariables.sv_sLoadScene);
	}

	[Fact]
	public void RotateUITweensForItsAxesOnlyAndScaleFontsFollowsTheScreen()
	{
		RotateUI rotate = Get<RotateUI>("RotateElement");
		// The axis "w" starts no tween, and "z" reaches 45 within a second.
		rotate.SetRotateValue(0.5f, 0, 45, "w");
		Assert.Null(Get<iTween>("RotateElement"));
		rotate.SetRotateValue(0.5f, 0, 45, "z");
		Do("wait 1");
		Near(new Vector3(0, 0, 45), Find("RotateElement").transform.localEulerAngles);
		// A later call with 0 in the third place starts back from 45. After 0.1 s, z is still
		// between 30 and 45.
		rotate.SetRotateValue(1, 0, 0, "z");
		Do("wait 0.1");
		Assert.InRange(Find("RotateElement").transform.localEulerAngles.z, 30, 45);

		Do("wait 0.1");
		// At width 1280 the font size is 128, and at 640 it is 64, so it follows the screen width
		// divided by 10.
		Assert.Equal(128, Get<GUIText>("ScaleText").fontSize);
		Near(new Vector2(128, 36), Get<GUIText>("ScaleText").pixelOffset);
		Screen.width = 640;
		Do("wait 0.1");
		Assert.Equal(64, Get<GUIText>("ScaleText").fontSize);
	}

	[Fact]
	public void PopUpEntryScalesItemsInThenSetsTheState()
	{
		Do("wait 5");
		MenuPopUpEffects popUp = Get<MenuPopUpEffects>("MenuPanel");
		// Started at 5 s with 0.5, the state stays None at 1.5 s and changes to Gameplay by 1.7 s.
		// MenuLogo first drops to scale zero, and MenuCar is at scale 1 by 2.7 s.
		popUp.StartCoroutine(popUp.OnEntryAnimation(e_MenuState.Gameplay, 0.5f));
		Assert.Equal(e_MenuState.None, StaticVariables.enum_MenuState);
		Assert.Equal(Vector3.zero, Find("MenuLogo").transform.localScale);
		Do("wait 1.5");
		Assert.Equal(e_MenuState.None, StaticVariables.enum_MenuState);
		Do("wait 0.2");
		Assert.Equal(e_MenuState.Gameplay, StaticVariables.enum_MenuState);
		Do("wait 1");
		Near(Vector3.one, Find("MenuCar").transform.localScale);
	}
}
