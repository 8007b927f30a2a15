/*
 * Runs a chain of path triggers. Start arms the first one. When the player touches a trigger, it
 * arms the trigger whose array index equals the touched object's name, so each trigger must be
 * named with the index of the next. The path counts as complete when no trigger object is active
 * in the hierarchy, and pressing X logs that result.
 */
using UnityEngine;

public class PathIndicator : MonoBehaviour {
	#region Properties
	public static PathIndicator staticscript;

	public PathIndicatorTrigger[] script_pathArray;

	bool _isPathComplete;

	#endregion
	void Awake(){
		if (staticscript == null) {
			staticscript = this;	
		}
	}

	void OnDisable(){
		if (staticscript != null) {
			staticscript=null;
		}
	}

	void Start(){
		script_pathArray[0].ActivatePathTrigger ();
	}

	void Update(){
		if (Input.GetKeyDown (KeyCode.X)) {
			Debug.Log ("Path: "+CheckIfAllPathSCrossed ());
		}
	}

	#region PathIndicator

	public void ActivateNextPath(string _nextPath){
		
		// Names at or beyond the array length are ignored; a name that isn't a number makes
		// int.Parse throw.
		if (script_pathArray.Length > int.Parse (_nextPath)) { 
			script_pathArray [int.Parse (_nextPath)].ActivatePathTrigger ();
		}
	}

	public bool CheckIfAllPathSCrossed(){
		for (int i = 0; i < script_pathArray.Length; i++) {
			if (script_pathArray [i].gameObject.activeInHierarchy) {
				_isPathComplete = false;
				break;
			} else {
				_isPathComplete = true;
			}
		}
		return _isPathComplete;
	}

	#endregion

}
