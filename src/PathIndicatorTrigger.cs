/*
 * A single path checkpoint. It is enabled with its collider off. When PathIndicator arms it, the
 * collider is enabled and the material turns green. When a Player-tagged collider enters it, it
 * disables its collider, asks the parent PathIndicator to arm the index given by this object's
 * name, and deactivates itself.
 */
using UnityEngine;

public class PathIndicatorTrigger : MonoBehaviour {
	#region Properties
	PathIndicator script_pathIndicator;

	Renderer rend;
	public  BoxCollider mbox_col;
	#endregion

	void OnEnable(){
		
		mbox_col = gameObject.GetComponent<BoxCollider> ();
		script_pathIndicator = gameObject.GetComponentInParent<PathIndicator> ();

		rend = GetComponent<Renderer> ();
		mbox_col.enabled = false;

		 
	}

	void Start(){
		rend.material.SetColor ("_SpecColor",Color.red);

	}

	void Update(){
	}

	#region PathIndicator

	public void ActivatePathTrigger(){
		// Fetches the collider here in case arming happens before OnEnable has cached it.
		if (mbox_col == null) {
			mbox_col = gameObject.GetComponent<BoxCollider>();
		}
		mbox_col.enabled = true;
		SetActivateProperties ();
	}

	public void SetActivateProperties(){
		if (rend == null) {
			rend = GetComponent<Renderer> ();	
		} 
		rend.material.SetColor("_Color",Color.green);
	}

	void OnTriggerEnter(Collider _enterTrig){
		if (_enterTrig.CompareTag ("Player")) {
			mbox_col.enabled = false;
			 script_pathIndicator.ActivateNextPath (gameObject.name);
			mbox_col.gameObject.SetActive (false);
		}
	}

	#endregion

}
