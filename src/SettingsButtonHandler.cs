/*
 * Slides settingsPanel in and out with half-second linear iTween moves of its local y, to 0 to
 * show it and to 1000 to push it away. Start publishes the instance through _instance.
 */
using UnityEngine;

public class SettingsButtonHandler : MonoBehaviour {
	public GameObject[] settingsButtons;
	public GameObject settingsPanel;
	 public static SettingsButtonHandler _instance;
	// Use this for initialization
	void Start () {
		_instance = this;
	}
	public void SettingsPanelIn() {
        iTween.MoveTo(settingsPanel.gameObject, iTween.Hash("y", 0, "time", 0.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.linear));
        
    }
    public void SettingsPanelOut() {
        iTween.MoveTo(settingsPanel.gameObject, iTween.Hash("y", 1000, "time", 0.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.linear));
        
    }
	
}
