/*
 * A level-select button that unlocks itself from saved progress. ValidationOfUnlock reads the
 * level number from the object name, plays a pop-in scale, and checks that level's character in
 * the saved level string: '1' enables clicking, hides VideoButton and raises the highest-level
 * pref if needed; anything else disables the collider and greys the label. A click loads the theme
 * when the level does not exceed the saved highest.
 */
using UnityEngine;

public class SelectedLevel : MonoBehaviour
{
	int CurrentLevel;
	Transform selectBtn;
	public GameObject VideoButton;
	void OnMouseDown ()
	{
		isClicked = true;
		if (PlayerPrefs.GetInt (StaticVariables.sv_iprefLevels) >= CurrentLevel && isClicked) {
			StaticVariables.sv_iInitialLevel = CurrentLevel;
			LevelSelectionManager.staticscript.ThemeLoad ();

		}
	}

	string Temporary;
	RaycastHit hit;
	bool isClicked;

	public void ValidationOfUnlock ()
	{
		string[] tempStringLabels = this.gameObject.name.Split ('_');
		// A name like Level_3 gives 3.
		CurrentLevel = int.Parse (tempStringLabels [1]);
		iTween.ScaleFrom (this.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeOutBack));
		Temporary = PlayerPrefs.GetString (StaticVariables.sv_LevelSelectionArray);
		// Levels count from 1, so level 3 reads character index 2.
		if (Temporary [CurrentLevel - 1] == '1') {
			VideoButton.SetActive (false);
			this.gameObject.GetComponent<BoxCollider> ().enabled = true;
			if (CurrentLevel >= PlayerPrefs.GetInt (StaticVariables.sv_iprefLevels)) {
				PlayerPrefs.SetInt (StaticVariables.sv_iprefLevels, CurrentLevel);
			}
		} else {
			
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			selectBtn.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 0);
			selectBtn.GetChild (0).GetComponent<TextMesh> ().color = new Color (0.5f, 0.5f, 0.5f, 1f);
		}
	}

	void OnMouseExit ()
	{
	}
	// Use this for initialization
	void Awake ()
	{
		// Set in Awake so ValidationOfUnlock, run from Start, can recolor the first child.
		selectBtn = this.gameObject.transform.GetChild (0);
	}

	void Start ()
	{
		ValidationOfUnlock ();
	}


	public void UnLockThisLevel ()
	{
		ValidationOfUnlock ();
	}

	public int CurrentLevelIs ()
	{
		return CurrentLevel;
	}
}
