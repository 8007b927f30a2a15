/*
 * Fills the title images in sequence. ReverseCall fills the reverse image over 0.5 s, and its
 * completion starts RPCall, whose completion starts ParkingCall, whose completion calls CarGame.
 * Each step tweens a value from 0 to 1 and writes it to that image's fillAmount.
 */
using UnityEngine;
using UnityEngine.UI;

public class TitleAnimationHandler : MonoBehaviour {
	public static TitleAnimationHandler staticscript;
	Image mImg_reverse, mImg_parking, mImg_RP;
	[Header("Title object for Animation")]
	public GameObject mg_RP; 
	public GameObject mg_reverse, mg_parking,mg_carGame;

	void OnEnable(){
		if (staticscript == null) {
			staticscript = this;	
		}	
	}

	void OnDisable(){
		if (staticscript != null) {
			staticscript=null;
		}
	}

	void Start () {
	 
		// Images are cached in Start, so ReverseCall must run after it; MenuManager's MenuIn
		// reaches it only after at least one yield.
		mImg_reverse = mg_reverse.GetComponent<Image> ();
		mImg_parking = mg_parking.GetComponent<Image> (); 
		mImg_RP = mg_RP.GetComponent<Image>();
	}

	public void RPCall(){
		iTween.ValueTo (mg_RP, iTween.Hash 
			( "from", 0, "to", 1, "time", 0.5f, "delay", 0f,
				"onupdatetarget", gameObject, "onupdate", "RPFill","easeType", iTween.EaseType.linear,
				"OnComplete", "ParkingCall","OnCompleteTarget",this.gameObject));
	}
	 
	public void ReverseCall(){
		// The tween is attached to mg_reverse, but its callbacks target this object, so
		// ReverseFill and RPCall run here.
		iTween.ValueTo (mg_reverse, iTween.Hash 
			( "from", 0, "to", 1, "time", 0.5f, "delay", 0.1f,
				"onupdatetarget", gameObject, "onupdate", "ReverseFill","easeType", iTween.EaseType.linear,
				"OnComplete", "RPCall","OnCompleteTarget",this.gameObject));
	}

	public void ParkingCall(){
		iTween.ValueTo (mg_parking, iTween.Hash 
			( "from", 0, "to", 1, "time", 0.5f, "delay", 0.12f,
				"onupdatetarget", gameObject, "onupdate", "ParkingFill","easeType", iTween.EaseType.linear,
				"OnComplete", "CarGame","OnCompleteTarget",this.gameObject));
	}
	 
	public void CarGame(){
	}
	 
	public void ReverseFill(float _value){
		mImg_reverse.fillAmount = _value;
	}

	public void RPFill(float _value){
		mImg_RP.fillAmount = _value;
	}


	public void ParkingFill(float _value){
		mImg_parking.fillAmount = _value;
	}
}
