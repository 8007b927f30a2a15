/*
 * Settings panel component reachable through a static Instance; it hides itself on Awake and is
 * shown or hidden by toggling its GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingPage : MonoBehaviour {

	public static SettingPage Instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType<SettingPage>();                    
			}
			return _instance;
		}
	}

	private static SettingPage _instance;
	// Use this for initialization
	void Awake () {
		// Stored before hiding, since FindObjectOfType skips inactive objects.
		_instance = this;
		close ();
	}

	public void Open(){
		this.gameObject.SetActive (true);
	}
	public void close(){
		this.gameObject.SetActive (false);
	}

	public void MoreGames(){
	}
	
	void Start () {
		
	}

	void Update () {
		
	}
}
