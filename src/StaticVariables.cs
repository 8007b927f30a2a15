/*
 * Global state with no instance: PlayerPrefs key names, the selected level and car, the current
 * game, menu and scene states, and a few general settings. These values last only for the app
 * session, while MenuManager seeds the stored keys on first run.
 */
using UnityEngine;

public class StaticVariables{
	#region STRING

	public static string 
	sv_prefVehiclesBought="sv_prefVehiclesBought",
	 
	sv_iprefLevels = "sv_iprefLevels",
	sv_prefBadgeWon = "sv_prefBadgeWon",
    sv_iprefMoneyEarned = "sv_iprefMoneyEarned",
	_levelStarsData = "Game_LevelStars_",

	sv_videoCount = "sv_videoCount",
	sv_videoCount2 = "sv_videoCount2",
	sv_videoCount3 = "sv_videoCount3",
	sv_videoCount4 = "sv_videoCount4",
	sv_videoCount5 = "sv_videoCount5",
	sv_videoCount6 = "sv_videoCount6",
	sv_videoCount7 = "sv_videoCount7",
	sv_videoCount8 = "sv_videoCount8",
	sv_videoCount9 =  "sv_videoCount9",
		
	sv_LevelSelectionArray = "LevelSelectionStringArray",
	sv_LevelSelectionWatchVideoArray = "LevelSelectionWatchVideoArray",
	sv_helpShow =  "sv_helpShow",
	sv_shareBtn1 = "sv_shareBtn1",
	sv_shareBtn2 = "sv_shareBtn2"
,
	sv_ipreftutorial = "sv_ipreftutorial";

	#endregion

	#region INT

	/// <summary>
	/// Both default to 1 until a selection is made.
	/// </summary>
	public static int
	sv_ilevelSelected = 1,
	sv_iselectedCar  = 1;

	#endregion

	#region StaicVariables

	public static e_GameState enum_GameState;
	 
	/// <summary>
	/// Pop-up and pause animations set this to None while they run, or set it when they finish.
	/// </summary>
	public static e_MenuState enum_MenuState;

	#endregion


	public static e_SCENE_STATE mCurrentScene;

	#region General variables
	public static int
		sv_iInitialLevel,
	sv_iThemeNumber;

	public static string sv_sLoadScene;

	public static bool sv_bsound;

	#endregion

}
