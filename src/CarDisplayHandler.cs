/*
 * Collects child transforms tagged "Wheel" when the object starts, and GoForward tells the shared
 * CameraHandler to activate its change group.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarDisplayHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Only direct children are checked. Matches are added to the existing list.
		foreach (Transform child in transform) {
			if(child.tag == "Wheel"){
				wheelTransform.Add(child);
			}
		}
		
	}
	public Vector3 mv_goToPosi;
	public Vector3 mv_backToPosi;
	public List<Transform> wheelTransform;
	void Update(){
	}
	public void GoForward () {
		ActivateButton();
		for (int i = 0; i < wheelTransform.Count; i++) {
		}
	}
	public void GoBackward () {
		for (int i = 0; i < wheelTransform.Count; i++) {
		}
	}
	public void ActivateButton(){
		CameraHandler.staticscript.ActivateChangeGroup();
	}
	
	
}
