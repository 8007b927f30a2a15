/*
 * Holds the save point array and last save point transforms, reachable through _instance once
 * Awake runs.
 */
using UnityEngine;

public class SavePointHandler : MonoBehaviour {

	[HideInInspector]
	public SavePoint_GTA[] SavePointArray;
	public Transform LastSavePointTransform;
	
	public Transform LastSavePointTransformTrailer;
	
	public static SavePointHandler _instance;
	// Use this for initialization
	void Awake () {
		_instance = this;
		
	}
	void Start () {
		
	}
}
