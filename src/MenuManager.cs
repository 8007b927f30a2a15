/*
 * Plays the main menu's entry sequence and fills in first-run saved preferences. On enable it
 * takes the shared static instance if none is set and seeds any missing PlayerPrefs keys. Start
 * then runs MenuIn: after its delay this starts the title fill chain, and 1.5 s later it activates
 * the menu panel and slides its buttons in. MenuOut plays the panel's exit animation and slides
 * the buttons back out. BarOut schedules MenuOut 0.25 s ahead through a by-name Invoke.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour {
	#region GameObjects

	/// <summary>
	/// Set by the first MenuManager to be enabled and cleared when any MenuManager is disabled;
	/// other scripts reach the menu through it.
	/// </summary>
	public static MenuManager staticscript;

	[Header("PopEffect GameObjects")]
	public MenuPopUpEffects script_menuUI,script_settingsUI,script_storeUI;

	[Header("SlideEffect GameObject")]
	public SlideUI script_settingsPanel,script_store,script_topBar,script_btmBar,script_dailyBonus,script_storeItems;
	[Header ("Slide Effect Positions")]
	public Vector3 mv_settingPanelSlide, mv_storePanelSlide,mv_topBarSlide, mv_btmBarSlide,mv_dailyBonus,mv_storeItems;
 
	public Image mImg_alpha, mImg_aboutInfo, mImg_integerInfo;

	public GameObject salePage;

	#endregion

	#region Delegates
	
	private delegate void CallFunction ();

	CallFunction callBack;

	#endregion

	[HideInInspector] public bool b_about;

	void OnEnable(){
		if (staticscript == null) {
			staticscript = this;	
		}
		// This runs on every enable, but each key is written only when it is absent, so saved
		// progress is never reset.
		PlayerPrefsSet ();
	}

	void OnDisable(){
		if (staticscript != null) {
			staticscript=null;
		}
	}

	void Start (){
		CallMenuUI ();
	}

	void Update(){
	}

	#region Menu UI FX
	public void CallMenuUI(){
		StartCoroutine (MenuIn (0f));
	}

	public void BarIn(){
		// Both bars slide to their inspector-set positions over 1 s, with no delay.
		script_topBar.SetSlideValue (1f, 0f, mv_topBarSlide);
		script_btmBar.SetSlideValue (1f, 0f, mv_btmBarSlide);
	}

	public void BarOut(){
		// MenuOut is looked up by name, so renaming it breaks this call without a compile error.
		Invoke ("MenuOut", 0.25f);
	}

	public IEnumerator MenuIn(float _delay){
		yield return new WaitForSeconds (_delay);
		// The title fill chain runs through TitleAnimationHandler's shared instance, so that
		// handler must be enabled and started before this line runs.
		TitleAnimationHandler.staticscript.ReverseCall ();
		StartCoroutine (MenuUIBtn (1.5f));
	}

	public void MenuOut(){
		StartCoroutine (script_menuUI.OnExitAnimation (0.15f));
		MenuButtonSlideHandler.staticscript.OutMenuButton (0.6f, 0.45f, 0.3f, 0.15f);
	}

	public IEnumerator MenuUIBtn(float _delay){
		yield return new WaitForSeconds (_delay);
		script_menuUI.gameObject.SetActive (true);
		MenuButtonSlideHandler.staticscript.CallMenuButtonSlide (1.5f, 0.3f, 0.6f, 0.9f);
	}
	#endregion

	#region Settings From Pause
	public IEnumerator SettingsIn(float _delay){
		yield return new WaitForSeconds (_delay);
		Fade (0f, 0.75f);
	}

	public void SettingsOut(){
	}

	void Fade(float _fromvalue, float _toValue){
		// Tweens from _fromvalue to _toValue over 0.35 s after a 0.12 s delay, passing the current
		// value to FadeValue on this object every frame.
		iTween.ValueTo(gameObject, iTween.Hash ( "from" , _fromvalue ,"to" , _toValue, "time" , 0.35f ,"delay" , 0.12f, "onupdatetarget" , gameObject ,"onupdate" , "FadeValue", "easeType", iTween.EaseType.linear));
	}

	public void FadeValue(float _value){
	}

	void SlideInSettings(){
	}

	void SlideOutSettings(){
	}

	#endregion

	#region AboutInfo
	public void AboutInfoIn(){
		if (mImg_integerInfo.GetComponent<iTween> () == null && mImg_aboutInfo.GetComponent<iTween> () == null) {
		}
	}

	public void AboutInfoOut(){
	}

	void Fade(string _functCall, float _fromvalue, float _toValue){

	}
	 
	public void IntergerInfo(float _value){
	}

	public void AboutInfo(float _value){
	}
	#endregion

	#region StoreUI
	public IEnumerator StoreIn(float _delay){
		
		yield return new WaitForSeconds (_delay);
	}

	void SlideInStore(){
	}

	public void StoreOut(){
	}

	public void SlideOutStore(){
	}
	#endregion

	#region DailyBonus UI
	public void DailyBonusIn(){
	}

	public void DailyBonusOut(){
	}
	#endregion

	#region PlayerPrefs
	void PlayerPrefsSet(){
		if (!PlayerPrefs.HasKey (StaticVariables.sv_iprefLevels)) {
			// Level progress starts at 1 and earned money at 0.
			PlayerPrefs.SetInt (StaticVariables.sv_iprefLevels,1);
		}

		if (!PlayerPrefs.HasKey (StaticVariables.sv_iprefMoneyEarned)) {
			PlayerPrefs.SetInt (StaticVariables.sv_iprefMoneyEarned,0);
		}

		if (!PlayerPrefs.HasKey (StaticVariables.sv_prefVehiclesBought)) {
			// This is a ten-character flag string with only the first position set.
			PlayerPrefs.SetString (StaticVariables.sv_prefVehiclesBought,"1000000000");
		}

		// Each car's watch-video button starts at three videos.
		string[] videoCounts = { StaticVariables.sv_videoCount, StaticVariables.sv_videoCount2, StaticVariables.sv_videoCount3,
			StaticVariables.sv_videoCount4, StaticVariables.sv_videoCount5, StaticVariables.sv_videoCount6,
			StaticVariables.sv_videoCount7, StaticVariables.sv_videoCount8, StaticVariables.sv_videoCount9 };
		// Keys that already exist keep their remaining count, and only missing keys get 3.
		foreach (string key in videoCounts) {
			if (!PlayerPrefs.HasKey (key)) {
				PlayerPrefs.SetInt (key, 3);
			}
		}

		if (!PlayerPrefs.HasKey (StaticVariables.sv_LevelSelectionArray)) {
			// One character per level of the 3D level selection; only the first starts open.
			PlayerPrefs.SetString (StaticVariables.sv_LevelSelectionArray,"100000000000000000000000");
		}

		if (!PlayerPrefs.HasKey (StaticVariables.sv_LevelSelectionWatchVideoArray)) {
			// Three videos for each of the four level video buttons.
			PlayerPrefs.SetString (StaticVariables.sv_LevelSelectionWatchVideoArray,"3,3,3,3,");
		}
	}
	#endregion

	public void onDailyBonusClaim(){
	}

}
