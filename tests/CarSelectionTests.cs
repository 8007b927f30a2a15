/*
 * Drives the menu's car-selection screen with scripted clicks and waits, then reads the result
 * from the camera handler, scene objects and saved preferences. Each test starts from the fresh
 * menu GameTest opens, with car 1 selected and the bought string "1000000000". In that string
 * character n stands for car n and '1' marks it owned: buying car 2 turns it into "1100000000".
 * Browsing, video and share unlocks, buying and the unlock-all buttons are each checked against
 * this string, the camera position and which buttons are shown. The last test calls the iTween
 * stub directly.
 */
using UnityEngine;
using Xunit;

public class CarSelectionTests : GameTest
{
	static CameraHandler Cars => CameraHandler.staticscript;

	/// <summary>
	/// Ten characters, one per car, matching the ten cars that browsing reaches.
	/// </summary>
	static string Bought => PlayerPrefs.GetString(StaticVariables.sv_prefVehiclesBought);

	[Fact]
	public void BrowsingStepsTheCarSlidesTheCameraAndBringsTheButtonsBack()
	{
		// Stepping to car 2 hides ChangeGroup and starts the click sound at once. The group is
		// shown again only once the camera has finished sliding.
		Do("click Btn_NextCar");
		Assert.Equal(2, Cars.CarSelected());
		Assert.False(Find("ChangeGroup").activeSelf);
		Assert.True(Get<AudioSource>("audio_nextCarClick").isPlaying);
		Do("wait 1");
		// Car 2 sits at x 10 and, in the next test, car 10 at x 90, so car n sits at 10 × (n − 1).
		Near(10, Find("CarSelectCamera").transform.position.x);
		Assert.True(Find("ChangeGroup").activeSelf);
	}

	[Fact]
	public void BrowsingStaysWithinTheCars()
	{
		// Going back from car 1 leaves the selection at 1 and hides nothing. Ten Next clicks from
		// car 1 then stop at car 10 instead of reaching 11.
		Do("click Btn_PreviousCar");
		Assert.Equal(1, Cars.CarSelected());
		Assert.True(Find("ChangeGroup").activeSelf);
		for (int i = 0; i < 10; i++) {
			Do("click Btn_NextCar", "wait 1");
		}
		Assert.Equal(10, Cars.CarSelected());
		Near(90, Find("CarSelectCamera").transform.position.x);
	}

	[Fact]
	public void WatchingVideosCountsDownAndUnlocksTheCarOnShowAndTheLabelKeepsTheCount()
	{
		// The first video button is a child of Car_2, so its count unlocks car 2.
		Assert.Same(Find("Car_2").transform, Find("watchvideotounlock1").transform.parent);
		// The count drops from the default 3 to 2 and survives reloading the Menu scene.
		Do("click Btn_NextCar", "wait 1", "click watchvideotounlock1", "scene Menu");
		Assert.Equal("2", Get<TextMesh>("VideoCount_1").text);
		Do("click Btn_NextCar", "wait 1", "click watchvideotounlock1");
		Assert.Equal("1", Get<TextMesh>("VideoCount_1").text);
		// With one video still owed, car 2 is not yet bought.
		Assert.Equal("1000000000", Bought);
		Do("click watchvideotounlock1");
		Assert.Equal("0", Get<TextMesh>("VideoCount_1").text);
		Assert.False(Find("watchvideotounlock1").activeSelf);
		// The third video brings the count to 0, hides the button and sets the second character.
		Assert.Equal("1100000000", Bought);
		Assert.Equal(0, PlayerPrefs.GetInt(StaticVariables.sv_videoCount));
	}

	[Fact]
	public void VideoRulesToastAndHideSpentButtons()
	{
		// Button 3 needs two videos, so a click with none watched only prints a toast.
		Assert.Contains("Toast: Watch 2 Videos", Printed("click watchvideotounlock3"));

		// A saved count of 0 hides button 4 when the scene loads, while button 5 keeps its own
		// count and stays shown.
		PlayerPrefs.SetInt(StaticVariables.sv_videoCount4, 0);
		Do("scene Menu");
		Assert.False(Find("watchvideotounlock4").activeSelf);
		Assert.True(Find("watchvideotounlock5").activeSelf);
	}

	[Fact]
	public void SharingUnlocksTheCarOnShowThreeSecondsLaterAndAUsedButtonStaysHidden()
	{
		// Three Next clicks show car 4. At 2.9 s after the share nothing is unlocked yet, and by
		// 3.1 s the fourth character is set.
		Do("click Btn_NextCar", "wait 1", "click Btn_NextCar", "wait 1", "click Btn_NextCar", "wait 1", "click Btn_FBShare", "wait 2.9");
		Assert.Equal("1000000000", Bought);
		Do("wait 0.2");
		Assert.Equal("1001000000", Bought);
		Assert.False(Find("Btn_FBShare").activeSelf);
		Assert.Equal("true", PlayerPrefs.GetString(StaticVariables.sv_shareBtn1));
		Assert.Equal("", PlayerPrefs.GetString(StaticVariables.sv_shareBtn2));

		// Two more steps reach car 6, and the WhatsApp share sets the sixth character and its own
		// saved flag.
		Do("click Btn_NextCar", "wait 1", "click Btn_NextCar", "wait 1", "click Btn_WhatsappShare", "wait 3.1");
		Assert.Equal("1001010000", Bought);
		Assert.Equal("true", PlayerPrefs.GetString(StaticVariables.sv_shareBtn2));
		Do("scene Menu");
		Assert.False(Find("Btn_FBShare").activeSelf);
		Assert.False(Find("Btn_WhatsappShare").activeSelf);
	}

	[Fact]
	public void BuyingTakesThePriceAndOnlyABoughtCarIsSelected()
	{
		// Car 2 costs 500, so 600 coins leave 100. The second round shows car 3, which 100 coins
		// cannot buy; selecting it then changes nothing.
		PlayerPrefs.SetInt(StaticVariables.sv_iprefMoneyEarned, 600);
		Do("click Btn_NextCar", "wait 1", "click Btn_BuyCar", "click Btn_SelectCar");
		Assert.Equal(100, PlayerPrefs.GetInt(StaticVariables.sv_iprefMoneyEarned));
		Assert.Equal("1100000000", Bought);
		Assert.Equal(2, StaticVariables.sv_iselectedCar);

		Do("click Btn_NextCar", "wait 1", "click Btn_BuyCar", "click Btn_SelectCar");
		Assert.Equal(100, PlayerPrefs.GetInt(StaticVariables.sv_iprefMoneyEarned));
		Assert.Equal("1100000000", Bought);
		Assert.Equal(2, StaticVariables.sv_iselectedCar);
	}

	[Fact]
	public void BuyingABoughtCarCostsNothing()
	{
		PlayerPrefs.SetInt(StaticVariables.sv_iprefMoneyEarned, 600);
		// Index 0 is car 1, which the default string already marks as owned.
		CarSelectionUIHandler.staticscript.BuyVehicle(0);
		Assert.Equal(600, PlayerPrefs.GetInt(StaticVariables.sv_iprefMoneyEarned));
	}

	[Fact]
	public void UnlockAllButtonsHideOnlyWhenEverythingIsUnlocked()
	{
		// Nine of ten cars and 23 levels keep both buttons. Only all ten cars and 24 levels, the
		// length of the level string, hide them.
		PlayerPrefs.SetString(StaticVariables.sv_prefVehiclesBought, "1111111110");
		PlayerPrefs.SetInt(StaticVariables.sv_iprefLevels, 23);
		Do("click Btn_UnlockAllCars", "click Btn_UnlockAllLevels");
		Assert.True(Find("Btn_UnlockAllCars").activeSelf);
		Assert.True(Find("Btn_UnlockAllLevels").activeSelf);

		PlayerPrefs.SetString(StaticVariables.sv_prefVehiclesBought, "1111111111");
		PlayerPrefs.SetInt(StaticVariables.sv_iprefLevels, 24);
		Do("click Btn_UnlockAllCars", "click Btn_UnlockAllLevels");
		Assert.False(Find("Btn_UnlockAllCars").activeSelf);
		Assert.False(Find("Btn_UnlockAllLevels").activeSelf);
	}

	[Fact]
	public void UnlockButtonStopsItsTweenWhenDisabled()
	{
		// Its click animation drops one tween as well, so two run.
		for (int i = 0; i < 2; i++) {
			iTween.ScaleTo(Find("Btn_UnlockAllCars"), iTween.Hash("scale", Vector3.zero, "time", 1, "looptype", iTween.LoopType.pingPong));
		}
		Find("Btn_UnlockAllCars").SetActive(false);
		// GetComponent returns the first iTween it finds, so null means no tween component is left
		// after disabling.
		Assert.Null(Get<iTween>("Btn_UnlockAllCars"));
	}
}
