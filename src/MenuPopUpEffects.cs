/*
 * Animates a pop-up menu panel. Stars are hidden in Awake; 0.6 s after Start the menu buttons
 * slide to local x -232 and two endless star blink loops begin. CarFade and CarFade0 start each
 * other, as do CarFade2 and CarFade01, so each pair cycles until the coroutines stop.
 * OnEntryAnimation sets the shared menu state to None, scales each pop-up object up from zero one
 * after another, and then sets the requested state. OnExitAnimation waits and then deactivates the
 * object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuPopUpEffects : MonoBehaviour {

	public GameObject BG_Panel;
	public GameObject[] PopUpObjects;
	public GameObject[] MenuButtons;
	public Image[] title;

	public Image[] stars;
	public Image[] stars2;

	void Awake(){
		foreach (Image img in stars) {
			// A duration of 0 hides each star at once, before the first blink fades it in.
			img.CrossFadeAlpha (0, 0, false);
		}

		foreach (Image img in stars2) {
			img.CrossFadeAlpha (0, 0, false);
		}
	}

	void Start(){
			Invoke ("ButtonsTwn", 0.6f);
	}


	void ButtonsTwn(){
			for (int i=0;i<MenuButtons.Length ;i++) {
				iTween.MoveTo (MenuButtons [i].gameObject, iTween.Hash 
					("x", -232, "time", 1, "islocal", true,"delay", 0.2, "easetype", iTween.EaseType.easeOutBack));
			}
		StartCoroutine ("CarFade");
		StartCoroutine ("CarFade2");
	}

	IEnumerator CarFade(){
		yield return new WaitForSeconds (1.1f);
		// Each cycle re-enables the first button's Animator, so MenuButtons needs at least one
		// entry.
		MenuButtons [0].GetComponent<Animator> ().enabled = true;
		foreach (Image img in stars) {
			img.CrossFadeAlpha (1, 1, false);
		}

		StartCoroutine("CarFade0");
	}

	IEnumerator CarFade0(){
		yield return new WaitForSeconds (1f);
		foreach (Image img in stars) {
			img.CrossFadeAlpha (0, 1, false);
		}
		// Restarting CarFade closes the loop: a 1.1 s wait plus a 1 s wait gives a 2.1 s cycle,
		// while stars2 repeats every 1.8 s.
		StartCoroutine ("CarFade");
	}


		
	IEnumerator CarFade2(){
		yield return new WaitForSeconds (1f);
		foreach (Image img in stars2) {
			img.CrossFadeAlpha (1, 0.8f, false);
		}

		StartCoroutine("CarFade01");
	}

	IEnumerator CarFade01(){
		yield return new WaitForSeconds (0.8f);
		foreach (Image img in stars2) {
			img.CrossFadeAlpha (0, 1, false);
		}
		StartCoroutine ("CarFade2");
	}

	public void OnPanelFade (float val) {
	}
		


	public IEnumerator OnEntryAnimation(e_MenuState nextState,float _delay) {
		
		// The state stays None for the whole animation; nextState is set only after every object
		// has popped.
		StaticVariables.enum_MenuState = e_MenuState.None;
		for (int i = 0; i < PopUpObjects.Length; i++) {
			PopUpObjects[i].transform.localScale = Vector3.zero;
		}

		if (BG_Panel) {
			BG_Panel.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0f);
		}

		yield return new WaitForSeconds (_delay);
		transform.localPosition = Vector3.zero;


		if (BG_Panel) {
			iTween.ValueTo (BG_Panel, iTween.Hash 
				("from", 0f, "to" , 1f , "time" , 0.5f , 
					"onupdatetarget" , gameObject, 
					"onupdate", "OnPanelFade"));
		}
		for (int i = 0; i < PopUpObjects.Length; i++) {
			iTween.ScaleTo (PopUpObjects [i], iTween.Hash
				("Scale", Vector3.one, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			// Each object starts 0.25 s after the one before it, so with 4 objects the state
			// changes 4 × 0.25 + 0.35 = 1.35 s after the delay.
			yield return new WaitForSeconds (0.25f);
		}
		yield return new WaitForSeconds (0.35f);
		StaticVariables.enum_MenuState = nextState;
		
	}

	 

	public IEnumerator OnExitAnimation(float _delay) {
		
		yield return new WaitForSeconds (_delay);
		// Waits 0.05 s per pop-up object, so 4 objects plus a background panel deactivate 0.2 +
		// 0.35 = 0.55 s after _delay.
		for (int i= PopUpObjects.Length-1; i >=0 ; i--) {
			yield return new WaitForSeconds (0.05f);
		}

		if (BG_Panel) {
			yield return new WaitForSeconds (0.35f);
		}
		gameObject.SetActive (false);
	}
	

}
