using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene controller for the 3D level selection: starts the chosen level and shows the medals of the
/// level in the centre once a swipe settles.
/// </summary>
public class LevelSelectionManager : MonoBehaviour {

	public static LevelSelectionManager staticscript;

	[Header("Bronze, silver, gold")]
	public GameObject[] mg_medals;

	[HideInInspector] public bool mb_userLevelSwipe;

	void OnEnable(){
		if (staticscript == null) {
			staticscript = this;
		}
	}

	void OnDisable(){
		if (staticscript != null) {
			staticscript = null;
		}
	}

	/// <summary>
	/// Plays the level SelectedLevel chose, through the loading scene.
	/// </summary>
	public void ThemeLoad(){
		StaticVariables.sv_ilevelSelected = StaticVariables.sv_iInitialLevel;
		StaticVariables.sv_sLoadScene = "Game_Theme_1";
		SceneManager.LoadScene ("LoadScene");
	}

	/// <summary>
	/// One medal per badge kept for the centred level, and its video button where it has one.
	/// </summary>
	public void MedalDisplay(){
		mb_userLevelSwipe = false;
		int level = Example3DObjectCharacter.mee.swipeCtrl.currentValue + 1;
		int badges = PlayerPrefs.GetInt (StaticVariables._levelStarsData + level);
		for (int i = 0; i < mg_medals.Length; i++) {
			mg_medals [i].SetActive (i < badges);
		}
		if (WatchVideoLSHandlerNew._instance != null) {
			WatchVideoLSHandlerNew._instance.SwitchMasterInt (level);
		}
	}
}
