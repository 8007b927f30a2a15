/*
 * Tracks, for nine vehicle slots, how many rewarded videos remain before each unlocks, stored
 * under nine PlayerPrefs keys. Start hides the watch-video button of every slot whose count is
 * already at or below zero. A click on an object with a matching name records its slot in
 * VideoRewardInt and requests a rewarded video, and each static videoCountN lowers its slot's
 * count by one, shows it, and at zero or below hides the button and buys the car CameraHandler has
 * selected with videounlock raised.
 */
using UnityEngine;

public class VehicleVideoManager : MonoBehaviour {
	/// <summary>
	/// Last value each videoCountN saved for its slot; every call reloads it from PlayerPrefs, so
	/// these only mirror the stored counts.
	/// </summary>
	public static int count, count2, count3, count4, count5, count6, count7, count8, count9;
	public static VehicleVideoManager _instance;
	/// <summary>
	/// Slot 1 to 9 of the last clicked watch button, set before the video is requested and left as
	/// is afterwards.
	/// </summary>
	public static int VideoRewardInt;
	/// <summary>
	/// Raised right before each BuyVehicle call in this class and in FBShare and lowered right
	/// after; Start resets it to false.
	/// </summary>
	public static bool videounlock;
	void Start(){
		videounlock = false;
		// CarSelectionUIHandler.staticscript must already be set when this Start runs, since the
		// check reads its buttons.
		_instance = this;
		CheckPlayerPrefss();
	}

	void CheckPlayerPrefss(){
		// GetInt yields 0 for a key never saved, so a slot with no stored count also has its
		// button hidden.
		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn1.SetActive(false);
		}

		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount2) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn2.SetActive(false);
		}

		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount3) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn3.SetActive(false);
		}

		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount4) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn4.SetActive(false);
		}

		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount5) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn5.SetActive(false);
		}

		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount6) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn6.SetActive(false);
		}

		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount7) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn7.SetActive(false);
		}

		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount8) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn8.SetActive(false);
		}

		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount9) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn9.SetActive(false);
		}
	}

	/// <summary>
	/// Reads, decrements and saves the count, then shows it: stored 2 becomes 1 and the button
	/// stays; the next call saves 0, hides the button and buys the car. Called again at 0, it saves
	/// -1 and repeats the unlock steps.
	/// </summary>
	public static void videoCountOne(){
		count = PlayerPrefs.GetInt(StaticVariables.sv_videoCount) - 1;
		PlayerPrefs.SetInt(StaticVariables.sv_videoCount,count);
		CarSelectionUIHandler.staticscript.countText.text =""+count;
		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn1.SetActive(false);
			videounlock = true;
			// The car bought is whichever CameraHandler has selected now, turned from one-based to
			// the index BuyVehicle takes; the slot number plays no part.
			CarSelectionUIHandler.staticscript.BuyVehicle(CameraHandler.staticscript.CarSelected()-1);
			videounlock = false;

		}
	}

	/// <summary>
	/// Same steps for slot two, plus a log; slot one shows its count in countText and each later
	/// slot N in countText with suffix N-1, here countText1.
	/// </summary>
	public static void videoCountTwo(){
		count2 = PlayerPrefs.GetInt(StaticVariables.sv_videoCount2) - 1;
		PlayerPrefs.SetInt(StaticVariables.sv_videoCount2,count2);
		Debug.Log("countis: video button 2:"+count2);
		CarSelectionUIHandler.staticscript.countText1.text =""+count2;
		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount2) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn2.SetActive(false);
			videounlock = true;
			CarSelectionUIHandler.staticscript.BuyVehicle(CameraHandler.staticscript.CarSelected()-1);
			videounlock = false;
		}
	}

	/// <summary>
	/// Slot three also hides shareBtn1 on unlock and, while videos remain, toasts the new count, so
	/// stored 3 gives "Watch 2 Videos".
	/// </summary>
	public static void videoCountThree(){
		count3 = PlayerPrefs.GetInt(StaticVariables.sv_videoCount3)- 1;
		PlayerPrefs.SetInt(StaticVariables.sv_videoCount3,count3);
		CarSelectionUIHandler.staticscript.countText2.text =""+count3;
		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount3) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn3.SetActive(false);
			videounlock = true;
			CarSelectionUIHandler.staticscript.BuyVehicle(CameraHandler.staticscript.CarSelected()-1);
			videounlock = false;
			CameraHandler.staticscript.shareBtn1.SetActive(false);//to disable the fb button if the car was unlocked by other way
		}else{
			GirlGameConfigs.jarToast("Watch "+count3+" Videos \n   To Unlock");
		}
	}

	public static void videoCountFour(){
		count4 = PlayerPrefs.GetInt(StaticVariables.sv_videoCount4) - 1;
		PlayerPrefs.SetInt(StaticVariables.sv_videoCount4,count4);
		CarSelectionUIHandler.staticscript.countText3.text =""+count4;
		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount4) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn4.SetActive(false);
			videounlock = true;
			CarSelectionUIHandler.staticscript.BuyVehicle(CameraHandler.staticscript.CarSelected()-1);
			videounlock = false;
		}
	}

	/// <summary>
	/// Slot five also hides shareBtn2 on unlock.
	/// </summary>
	public static void videoCountFive(){
		count5 = PlayerPrefs.GetInt(StaticVariables.sv_videoCount5) - 1;
		PlayerPrefs.SetInt(StaticVariables.sv_videoCount5,count5);
		CarSelectionUIHandler.staticscript.countText4.text =""+count5;
		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount5) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn5.SetActive(false);
			videounlock = true;
			CarSelectionUIHandler.staticscript.BuyVehicle(CameraHandler.staticscript.CarSelected()-1);
			videounlock = false;
			CameraHandler.staticscript.shareBtn2.SetActive(false);//to disable the watsapp button if the car was unlocked by other way
		}
	}

	/// <summary>
	/// Slots six to nine repeat slot four's steps with their own key, text field and button.
	/// </summary>
	public static void videoCountSix(){
		count6 = PlayerPrefs.GetInt(StaticVariables.sv_videoCount6) - 1;
		PlayerPrefs.SetInt(StaticVariables.sv_videoCount6,count6);
		CarSelectionUIHandler.staticscript.countText5.text =""+count6;
		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount6) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn6.SetActive(false);
			videounlock = true;
			CarSelectionUIHandler.staticscript.BuyVehicle(CameraHandler.staticscript.CarSelected()-1);
			videounlock = false;
		}
	}

	public static void videoCountSeven(){
		count7 = PlayerPrefs.GetInt(StaticVariables.sv_videoCount7) - 1;
		PlayerPrefs.SetInt(StaticVariables.sv_videoCount7,count7);
		CarSelectionUIHandler.staticscript.countText6.text =""+count7;
		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount7) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn7.SetActive(false);
			videounlock = true;
			CarSelectionUIHandler.staticscript.BuyVehicle(CameraHandler.staticscript.CarSelected()-1);
			videounlock = false;
		}
	}

	public static void videoCountEight(){
		count8 = PlayerPrefs.GetInt(StaticVariables.sv_videoCount8) - 1;
		PlayerPrefs.SetInt(StaticVariables.sv_videoCount8,count8);
		CarSelectionUIHandler.staticscript.countText7.text =""+count8;
		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount8) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn8.SetActive(false);
			videounlock = true;
			CarSelectionUIHandler.staticscript.BuyVehicle(CameraHandler.staticscript.CarSelected()-1);
			videounlock = false;
		}
	}

	public static void videoCountNine(){
		count9 = PlayerPrefs.GetInt(StaticVariables.sv_videoCount9) - 1;
		PlayerPrefs.SetInt(StaticVariables.sv_videoCount9,count9);
		CarSelectionUIHandler.staticscript.countText8.text =""+count9;
		if(PlayerPrefs.GetInt(StaticVariables.sv_videoCount9) <= 0){
			CarSelectionUIHandler.staticscript.watchVideoBtn9.SetActive(false);
			videounlock = true;
			CarSelectionUIHandler.staticscript.BuyVehicle(CameraHandler.staticscript.CarSelected()-1);
			videounlock = false;
		}
	}

	/// <summary>
	/// The reward slot comes from the object's exact name; each slot asks for a video.
	/// </summary>
	void OnMouseDown(){
		// Names are compared exactly and each check runs; an object with any other name does
		// nothing on click.
		if(this.gameObject.name == "watchvideotounlock1"){
			VideoRewardInt = 1;
			// Every slot asks for the same reward type, so only VideoRewardInt tells slots apart.
			GirlGameConfigs.mee.showAnyRewardedVideo (GTARewardType.unlockWeapon);
		}
		if(this.gameObject.name == "watchvideotounlock2"){
			VideoRewardInt = 2;
			GirlGameConfigs.mee.showAnyRewardedVideo (GTARewardType.unlockWeapon);
		}
		if(this.gameObject.name == "watchvideotounlock3"){
			VideoRewardInt = 3;
			GirlGameConfigs.mee.showAnyRewardedVideo (GTARewardType.unlockWeapon);
		}
		if(this.gameObject.name == "watchvideotounlock4"){
			VideoRewardInt = 4;
			GirlGameConfigs.mee.showAnyRewardedVideo (GTARewardType.unlockWeapon);
		}	
		if(this.gameObject.name == "watchvideotounlock5"){
			VideoRewardInt = 5;
			GirlGameConfigs.mee.showAnyRewardedVideo (GTARewardType.unlockWeapon);
		}
		if(this.gameObject.name == "watchvideotounlock6"){
			VideoRewardInt = 6;
			GirlGameConfigs.mee.showAnyRewardedVideo (GTARewardType.unlockWeapon);
		}
		if(this.gameObject.name == "watchvideotounlock7"){
			VideoRewardInt = 7;
			GirlGameConfigs.mee.showAnyRewardedVideo (GTARewardType.unlockWeapon);
		}
		if(this.gameObject.name == "watchvideotounlock8"){
			VideoRewardInt = 8;
			GirlGameConfigs.mee.showAnyRewardedVideo (GTARewardType.unlockWeapon);
		}
		if(this.gameObject.name == "watchvideotounlock9"){
			VideoRewardInt = 9;
			GirlGameConfigs.mee.showAnyRewardedVideo (GTARewardType.unlockWeapon);
		}
	}
}
