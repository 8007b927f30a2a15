using UnityEngine;

public class WatchVideoLSHandlerNew : MonoBehaviour {
	public WatchVideoLS[] WatchVideoButtons;
	
	public static WatchVideoLSHandlerNew _instance;
	void Awake ()
	{
		_instance = this;
	}

	void Start () {
		Invoke("delayfun",2.0f);
	}

	void delayfun () {
	}

	/// <summary>
	/// Returns true only for levels 3, 5, 7, 9, 11, 13, 15 and 18.
	/// </summary>
	public bool SwitchMaster(int i){
		switch (i) {
		case 3:
			return true;
		case 5:
			return true;	
		case 7:
			return true;
		case 9:
			return true;
		case 11:
			return true;
		case 13:
			return true;
		case 15:
			return true;
		case 18:
			return true;
		default:
			return false;
		}
	}

	//function for switch case of levels...
	public void SwitchMasterInt(int i){
		// Even levels 2 to 8 reveal buttons 0 to 3 (index i/2 - 1). Any other value does nothing.
		switch (i) {
		case 2:
			WatchVideoButtons [0].EnableThisGameObject ();
			break;
		case 4:
			WatchVideoButtons [1].EnableThisGameObject ();
			break;
		case 6:
			WatchVideoButtons [2].EnableThisGameObject ();
			break;
		case 8:
			WatchVideoButtons [3].EnableThisGameObject ();
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// val is one-based. Button val-1 is told first; character val-1 is then marked unlocked and
	/// saved only if that button has deactivated itself (its videos are done), so WatchVideoButtons
	/// needs at least val entries.
	/// </summary>
	public void UpdateStatusOfUnlock(int val){
		WatchVideoButtons [val-1].VideoLS ();
			char[] ch = PlayerPrefs.GetString (StaticVariables.sv_LevelSelectionArray).ToCharArray ();
			if (!WatchVideoButtons [val-1].gameObject.activeSelf) ch [val-1] = '1';
			string tempString = string.Empty;
			for (int i = 0; i < ch.Length; i++) {
				tempString = tempString + ch [i];
			print ("tempString >>> " + tempString [i]);
			}
		PlayerPrefs.SetString(StaticVariables.sv_LevelSelectionArray, tempString);
		PlayerPrefs.Save ();
		Debug.Log ("check::::" + PlayerPrefs.GetString (StaticVariables.sv_LevelSelectionArray));
	}
}
