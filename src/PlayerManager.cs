/*
 * Player car component that pauses and resumes driving through the RCC controller and handles
 * rotating platforms. Entering a RotateCollider trigger disables that collider and records the
 * parent's rotation. It then freezes the body on X, tweens the parent to local x -121 over 2 s,
 * and unfreezes the body after 3 s.
 */
using UnityEngine;
using System.Collections;

public class PlayerManager : MonoBehaviour {

	public static PlayerManager staticscript;
	[Header("Layer To Ignore by Raycaste")]
	public LayerMask layer_ignore;

	[Header("RayCaste Origin For ParkCheck")]
	public Transform mt_raycastOrigin_Front;
	public Transform mt_raycastOrigin_Back,mt_raycastOrigin_Right,mt_raycastOrigin_Left;
	 
	bool mb_frontPark;
	bool mb_backPark;
	bool mb_leftPark, mb_rightPark;

	CollisionTriggerHandler script_coltrig;
	RCC_CarControllerV3 script_rccController;
	GameObject circleCollider;
	Quaternion circleInitRotation;
	GameObject circleParent;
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
		// StopCar and StartCar use this cached controller, so they can't run before Start.
		script_rccController = gameObject.GetComponent<RCC_CarControllerV3> ();
		script_coltrig = gameObject.GetComponent<CollisionTriggerHandler> ();
	}
	
	// Update is called once per frame
	void Update () {

		// Puts the last entered platform back and re-arms its collider when a pre-level fail is
		// flagged and a "circleround" object exists; with no platform entered yet, only the flag
		// is cleared.
		if(GameManager.staticscript.isPreLevelFail && GameObject.Find("circleround")){ 
			Debug.Log ("isprelevelfail tru");
			if(circleParent != null){
				circleParent.transform.rotation = circleInitRotation;
				Debug.Log("circle pos::"+circleInitRotation);
				circleCollider.gameObject.GetComponent<BoxCollider> ().enabled = true;
			}
			GameManager.staticscript.isPreLevelFail = false;
		}
		else{
		}
	}

	public void StopCar(){
		script_rccController.canControl = false;
	}

	public void StartCar(){
		script_rccController.canControl = true;
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "RotateCollider") {
			
			circleCollider = col.gameObject;
			 
			circleCollider.gameObject.GetComponent<BoxCollider> ().enabled = false;
			circleParent = circleCollider.transform.parent.gameObject;
			// Saved before the tween starts so a pre-level fail can put the platform back;
			// entering a second platform overwrites the first one's record.
			circleInitRotation = circleParent.transform.rotation;
			Debug.Log("circleRot"+circleInitRotation);
			// Assigning constraints replaces any earlier ones, leaving only X position frozen.
			GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionX;
			Debug.Log("hit::"+col.gameObject.name);
		 
			iTween.RotateTo (circleParent.gameObject, iTween.Hash 
				("x", -121, "time", 2, "easetype", iTween.EaseType.linear, "islocal", true));
			 
			// The body is unfrozen 3 s after entry, one second after the 2 s rotation ends.
			StartCoroutine (RemoveFreez (3f));
		}
	}

	IEnumerator RemoveFreez(float delay){
		yield return new WaitForSeconds (delay);
		GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
	}
}
