using UnityEngine;

/// <summary>
/// Scene controller for the gameplay scene: shows the selected car at the level's start, saves the
/// progress and shows the win screen on a level complete, and pauses and resumes the game.
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager staticscript;

	[Header("Player cars, one per vehicle")]
	public GameObject[] mg_playerCarArray;

	[Header("Money given for a level complete")]
	public int mi_levelReward;

	[HideInInspector] public bool isPreLevelFail;

	/// <summary>
	/// The selected car is switched on here, so its PlayerManager claims its static slot.
	/// </summary>
	void OnEnable(){
		if (staticscript == null) {
			staticscript = this;
		}
		mg_playerCarArray [StaticVariables.sv_iselectedCar - 1].SetActive (true);
	}

	void OnDisable(){
		if (staticscript != null) {
			staticscript = null;
		}
	}

	/// <summary>
	/// The level's root marks its start: the selected car is put at its position and rotation.
	/// </summary>
	public void SetLevelData(GameObject _level){
		Transform car = mg_playerCarArray [StaticVariables.sv_iselectedCar - 1].transform;
		car.position = _level.transform.position;
		car.rotation = _level.transform.rotation;
	}

	/// <summary>
	/// Three badges when the level has no route or every checkpoint was crossed, else one.
	/// </summary>
	public void LevelComplete(){
		PlayerManager.staticscript.StopCar ();
		SoundManager.staticscript.StopIngameSound ();
		SoundManager.staticscript.LevelWin ();

		int level = StaticVariables.sv_ilevelSelected;
		int badges = (PathIndicator.staticscript == null || PathIndicator.staticscript.CheckIfAllPathSCrossed ()) ? 3 : 1;
		if (PlayerPrefs.GetInt (StaticVariables.sv_iprefLevels) == level) {
			PlayerPrefs.SetInt (StaticVariables.sv_iprefLevels, level + 1);
		}
		// The 3D level selection reads one character per level; index level is the next one.
		string levels = PlayerPrefs.GetString (StaticVariables.sv_LevelSelectionArray);
		if (levels.Length > level) {
			char[] ch = levels.ToCharArray ();
			ch [level] = '1';
			PlayerPrefs.SetString (StaticVariables.sv_LevelSelectionArray, new string (ch));
		}
		if (badges > PlayerPrefs.GetInt (StaticVariables._levelStarsData + level)) {
			PlayerPrefs.SetInt (StaticVariables._levelStarsData + level, badges);
		}
		PlayerPrefs.SetInt (StaticVariables.sv_iprefMoneyEarned, StoreManager.GET_COINS () + mi_levelReward);
		PlayerPrefs.Save ();

		LevelWinTween.staticscript.Fade (0f, 0.75f);
		LevelWinTween.staticscript.StartCoroutine (LevelWinTween.staticscript.SlideInPanel (0.5f));
		LevelWinTween.staticscript.StartCoroutine (LevelWinTween.staticscript.Badge (badges, 1f));
	}

	public void PauseGame(){
		PlayerManager.staticscript.StopCar ();
		PauseUITween.staticscript.Fade (0f, 0.75f);
		PauseUITween.staticscript.StartCoroutine (PauseUITween.staticscript.SlideInPanelIn (0.5f));
	}

	public void ResumeGame(){
		PauseUITween.staticscript.StartCoroutine (PauseUITween.staticscript.SlideInPanelOut (0.5f));
		PauseUITween.staticscript.Fade (0.75f, 0f);
		PlayerManager.staticscript.StartCar ();
	}
}
