using UnityEngine;

/// <summary>
/// Car-selection camera: steps through the cars on show and slides along x to each.
/// </summary>
public class CameraHandler : MonoBehaviour {

	public static CameraHandler staticscript;

	[Header("One per vehicle, in order")]
	public CarDisplayHandler[] script_carDisplay;

	[Header("Next and previous buttons")]
	public GameObject mg_changeGroup;

	[Header("Share buttons")]
	public GameObject shareBtn1, shareBtn2;

	int mi_carSelected = 1;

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
	/// A share button already used (its flag saved "true" by FBShare) stays hidden.
	/// </summary>
	void Start(){
		if (PlayerPrefs.GetString (StaticVariables.sv_shareBtn1) == "true") {
			shareBtn1.SetActive (false);
		}
		if (PlayerPrefs.GetString (StaticVariables.sv_shareBtn2) == "true") {
			shareBtn2.SetActive (false);
		}
	}

	/// <summary>
	/// The 1-based number of the car on show.
	/// </summary>
	public int CarSelected(){
		return mi_carSelected;
	}

	public void NextCar(){
		if (mi_carSelected < script_carDisplay.Length) {
			ChangeCar (1);
		}
	}

	public void PreviousCar(){
		if (mi_carSelected > 1) {
			ChangeCar (-1);
		}
	}

	/// <summary>
	/// The buttons hide while the camera moves; the car reached brings them back.
	/// </summary>
	void ChangeCar(int _step){
		mg_changeGroup.SetActive (false);
		script_carDisplay [mi_carSelected - 1].GoBackward ();
		mi_carSelected += _step;
		SoundManager.staticscript.NextCarClick ();
		iTween.MoveTo (gameObject, iTween.Hash ("x", script_carDisplay [mi_carSelected - 1].transform.position.x, "time", 0.5f,
			"easetype", iTween.EaseType.easeInOutSine, "oncomplete", "CarReached", "oncompletetarget", gameObject));
	}

	void CarReached(){
		script_carDisplay [mi_carSelected - 1].GoForward ();
	}

	public void ActivateChangeGroup(){
		mg_changeGroup.SetActive (true);
	}
}
