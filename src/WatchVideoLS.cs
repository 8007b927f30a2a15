/*
 * Counts down the rewarded videos still needed to unlock one level, kept as entry Index of a
 * comma-separated PlayerPrefs list. A press released without leaving the object requests a video
 * while videos remain; VideoLS then lowers the count, rewrites both saved lists and, at zero,
 * unlocks the level, whitens its sprite and deactivates itself. The object stays at scale zero
 * until EnableThisGameObject.
 */
using UnityEngine;
using System;

public class WatchVideoLS : MonoBehaviour {

	public static int VideoNumber = -1;
	public int Index;
	public TextMesh VideoText;

	bool isClicked;
	bool isUnlockable;
	string[] Splitter;

	int currentValue;
	public SelectedLevel selectedLevelRef;
	int currentVideoLevel;

	void Awake(){
	}

	void Start() {
		this.transform.localScale = Vector3.zero;
		// The object name must hold an integer after its first '_', or int.Parse throws.
		string[] tempString = (this.gameObject.name).Split (new char[] {'_'});
		currentVideoLevel = int.Parse (tempString [1]);
		Splitter = (PlayerPrefs.GetString (StaticVariables.sv_LevelSelectionWatchVideoArray)).Split (new char[] {','});
		currentValue = int.Parse (Splitter [Index]);
		VideoText.text = "Watch  " +currentValue.ToString() + "  Videos \n   To Unlock";
		if (currentValue==0) {
			selectedLevelRef.GetComponent<SpriteRenderer>().color = Color.white;
			this.gameObject.SetActive(false);
			selectedLevelRef.ValidationOfUnlock();
		} 
	}

	void OnMouseDown() {
		isClicked = true;
		if (isClicked && currentValue == 0) {
			selectedLevelRef.UnLockThisLevel ();
			selectedLevelRef.GetComponent<SpriteRenderer> ().color = Color.white;
			this.gameObject.SetActive (false);
		}
	}

	public void VideoLS()
	{
		if (isClicked && currentValue >= 1) {
			currentValue--;
			VideoNumber = currentValue;
			VideoText.text = "Watch  " +currentValue.ToString() + "  Videos \n   To Unlock";
			Splitter [Index] = currentValue.ToString ();
			char[] ch = PlayerPrefs.GetString (StaticVariables.sv_LevelSelectionArray).ToCharArray ();
			// The level's flag stays '0' until the last video, then becomes '1'.
			ch [selectedLevelRef.CurrentLevelIs () - 1] = '0';
			if (currentValue == 0) {
				ch [selectedLevelRef.CurrentLevelIs () - 1] = '1';
			}
			string tempString = string.Empty;
			for (int i = 0; i < ch.Length; i++) {
				tempString = tempString + ch [i];
			}
			string path = string.Empty;
			// Counts are joined without commas and replaced by character, so each must be one
			// digit: "2,3," with Index 1 and a new count 2 becomes "2,2,".
			string[] lvlsplitter = (PlayerPrefs.GetString (StaticVariables.sv_LevelSelectionWatchVideoArray)).Split (new char[] {','});
			for (int i = 0; i < lvlsplitter.Length; i++) {
				path = path + lvlsplitter [i];
			}
			char[] ch1 = path.ToCharArray ();
			ch1 [Index] = char.Parse (currentValue.ToString ());
			string tempString1 = string.Empty;
			for (int i = 0; i < ch1.Length; i++) {
				tempString1 = tempString1 + ch1 [i] + ",";
			}

			PlayerPrefs.SetString(StaticVariables.sv_LevelSelectionWatchVideoArray, tempString1);
			PlayerPrefs.SetString(StaticVariables.sv_LevelSelectionArray, tempString);
			PlayerPrefs.Save();
			if (isClicked && currentValue == 0) {
				selectedLevelRef.UnLockThisLevel ();
				selectedLevelRef.GetComponent<SpriteRenderer> ().color = Color.white;
				this.gameObject.SetActive (false);
			}
		} else {
			// Without a live press nothing happens; a pressed button with no videos left just
			// unlocks.
			if (!isClicked) {
				return;
			} else {
				selectedLevelRef.UnLockThisLevel ();
				this.gameObject.SetActive (false);
			}
		}
	}

	void VideoWatched(){
		if (isClicked && currentValue >= 1) GirlGameConfigs.mee.showAnyRewardedVideo (GTARewardType.unlockWeapon);
	}

	void OnMouseUp(){
		VideoWatched ();
	}

	/// <summary>
	/// Dragging off the object clears the press, so a release elsewhere requests no video.
	/// </summary>
	void OnMouseExit() {
		isClicked = false;
	}

	public void EnableThisGameObject(){
		this.transform.localScale = Vector3.one;
	}
}
