/*
 * Checks the 3D level-selection scene, which the constructor opens after GameTest's menu, so each
 * test starts half a second into it. Locked tiles are grey and have no collider, and open tiles
 * load their level through LoadScene. Swiping centres another level and shows its saved medals.
 * The video buttons count down a comma-separated array before opening a level.
 */
using UnityEngine;
using Xunit;

public class LevelSelection3DTests : GameTest
{
	public LevelSelection3DTests()
	{
		Do("scene LevelSelection", "wait 0.5");
	}

	[Fact]
	public void SwipeMovesTheTilesAndShowsTheCentredLevelsMedals()
	{
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1).ToString(), Get<SpriteRenderer>("Level_3").color.ToString());
		Assert.Equal(Color.white.ToString(), Get<SpriteRenderer>("Level_1").color.ToString());
		PlayerPrefs.SetInt(StaticVariables._levelStarsData + 2, 2);
		// A −60 swipe centres the second level, so its two saved stars show bronze and silver
		// only.
		Do("swipe -60", "wait 1");
		Assert.Equal(1, Get<SwipeControl>("Levels").currentValue);
		Near(-1, Find("Level_2").transform.localPosition.x);
		Assert.True(Find("Medal_Bronze").activeSelf);
		Assert.True(Find("Medal_Silver").activeSelf);
		Assert.False(Find("Medal_Gold").activeSelf);
		Assert.Equal(Vector3.one, Find("lvl_2").transform.localScale);
		Assert.False(LevelSelectionManager.staticscript.mb_userLevelSwipe);
	}

	[Fact]
	public void OpenTilesPlayTheirLevelAndClosedOnesHaveNoCollider()
	{
		Assert.True(Get<BoxCollider>("Level_1").enabled);
		Assert.False(Get<BoxCollider>("Level_3").enabled);
		Assert.Equal(0, Get<SpriteRenderer>("Sprite_3").color.a);
		Assert.Equal(0.5f, Get<TextMesh>("Label_3").color.r);

		// A '1' in the third place opens level 3 and raises the saved level count to 3.
		PlayerPrefs.SetString(StaticVariables.sv_LevelSelectionArray, "101000000000000000000000");
		Do("scene LevelSelection", "wait 0.5");
		Assert.True(Get<BoxCollider>("Level_3").enabled);
		Assert.Equal(3, PlayerPrefs.GetInt(StaticVariables.sv_iprefLevels));
		Do("click Level_3", "wait 0.1");
		Assert.Equal("LoadScene", Engine.activeScene);
		// Clicking goes to LoadScene first, and 3.1 s later the game scene is running level 3.
		Do("wait 3");
		Assert.Equal("Game_Theme_1", Engine.activeScene);
		Assert.Equal(3, StaticVariables.sv_ilevelSelected);
	}

	[Fact]
	public void WatchingVideosOpensTheLevelAndKeepsAHigherCount()
	{
		PlayerPrefs.SetInt(StaticVariables.sv_iprefLevels, 8);
		// Each click lowers lvl_2's count from 3, and the first entry of the array follows it. At
		// 0 the button hides, the tile's collider is enabled and the second level opens. The saved
		// count stays at 8 because it is already higher.
		Do("click lvl_2");
		Assert.Contains("Watch  2  Videos", Get<TextMesh>("lvl_2_Text").text);
		Do("click lvl_2");
		Assert.Contains("Watch  1  Videos", Get<TextMesh>("lvl_2_Text").text);
		Assert.Equal("1,3,3,3,", PlayerPrefs.GetString(StaticVariables.sv_LevelSelectionWatchVideoArray));
		Assert.False(Get<BoxCollider>("Level_2").enabled);
		Do("click lvl_2");
		Assert.Contains("Watch  0  Videos", Get<TextMesh>("lvl_2_Text").text);
		Assert.False(Find("lvl_2").activeSelf);
		Assert.True(Get<BoxCollider>("Level_2").enabled);
		Assert.Equal("110000000000000000000000", PlayerPrefs.GetString(StaticVariables.sv_LevelSelectionArray));
		Assert.Equal("0,3,3,3,", PlayerPrefs.GetString(StaticVariables.sv_LevelSelectionWatchVideoArray));
		Assert.Equal(8, PlayerPrefs.GetInt(StaticVariables.sv_iprefLevels));
	}

	[Fact]
	public void VideoHandlerShowsEvenLevelsButtonsAndMarksLevels()
	{
		WatchVideoLSHandlerNew handler = WatchVideoLSHandlerNew._instance;
		handler.SwitchMasterInt(3);
		handler.SwitchMasterInt(4);
		Assert.Equal(Vector3.zero, Find("lvl_2").transform.localScale);
		Assert.Equal(Vector3.one, Find("lvl_4").transform.localScale);
		Assert.True(handler.SwitchMaster(3));
		Assert.False(handler.SwitchMaster(4));
		// Level 2 stays closed while lvl_4 is active. It opens once lvl_4 is inactive.
		handler.UpdateStatusOfUnlock(2);
		Assert.Equal("100000000000000000000000", PlayerPrefs.GetString(StaticVariables.sv_LevelSelectionArray));
		Assert.Contains("Watch  3  Videos", Get<TextMesh>("lvl_4_Text").text);
		Find("lvl_4").SetActive(false);
		handler.UpdateStatusOfUnlock(2);
		Assert.Equal("110000000000000000000000", PlayerPrefs.GetString(StaticVariables.sv_LevelSelectionArray));
	}
}
