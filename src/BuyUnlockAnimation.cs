using UnityEngine;
using System.Collections;

public class BuyUnlockAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {}
	
	void OnEnable(){
	}
	/// <summary>
	/// Stops any looping scale tween so it does not keep running while the button is hidden.
	/// </summary>
	void OnDisable(){
		StopTweenBtn();
	}

	void PlayBtnAnimation(){
		// Animate this button
		iTween.ScaleTo(gameObject,iTween.Hash("Scale",new Vector3(1.1f,1.1f,1.1f),"time",1.0f,"easetype",iTween.EaseType.easeInOutBack,"LoopType",iTween.LoopType.pingPong));
	}
	// Button function
	public void UnlockCarBtn(){
		//Unlock all Cars
		if(gameObject.name == "Btn_UnlockAllCars"){
			// Each character marks one bought vehicle, so this hides the button only when all ten
			// are owned.
			if(PlayerPrefs.GetString(StaticVariables.sv_prefVehiclesBought) == "1111111111"){
				gameObject.SetActive(false);
			}	
		}
	}
	public void UnlockLevelBtn(){
		//Unlock all Levels
		// This button has unlocked so Deactivate it 
		if(gameObject.name == "Btn_UnlockAllLevels"){
			// The button hides once the stored level count reaches 24 or more.
			if(PlayerPrefs.GetInt(StaticVariables.sv_iprefLevels) >= 24){
				gameObject.SetActive(false);
			}
		}
	}
	public void StopTweenBtn(){
		// Destroy Tweening...
		if(GetComponent<iTween>()){
			Destroy(GetComponent<iTween>());
		}
	}
	IEnumerator DelayInTween(float _delay){
		yield return new WaitForSeconds(_delay);
		iTween.ScaleTo(gameObject,iTween.Hash("Scale",new Vector3(0.9f,0.9f,0.9f),"time",1,"easetype",iTween.EaseType.linear,"LoopType",iTween.LoopType.pingPong));
	}
}
