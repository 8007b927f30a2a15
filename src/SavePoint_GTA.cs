/*
 * Records which checkpoint the player reached. When a Player-tagged collider enters, this object's
 * name picks the number stored in the shared static savePointNum (SavePoint gives 1, SavePoint1
 * gives 2, SavePoint2 gives 3), and its position goes into savePointPos. Any other name leaves
 * both unchanged.
 */
using UnityEngine;

public class SavePoint_GTA : MonoBehaviour {

	// Use this for initialization
	public Vector3 savePointPos;
	/// <summary>
	/// Each Awake overwrites mee, so it points at whichever instance woke last.
	/// </summary>
	public static SavePoint_GTA mee;
	public bool savePoint1;
	public bool savePoint2;
	public bool savePoint3;
	public static int savePointNum;
	void Awake () {
		mee = this;
	}
	void Start () {
	
	}
	void OnTriggerEnter(Collider other){

		Debug.Log("gameObject name::"+gameObject.name);
	    if(other.gameObject.tag == "Player" && gameObject.name== "SavePoint"){
			savePointNum = 1;
			Debug.Log("savepoint:"+savePointNum);
			savePointPos = gameObject.transform.position;
			Debug.Log("savepoint Position::" + savePointPos);
		}
		if(other.gameObject.tag == "Player" && gameObject.name== "SavePoint1"){
			savePointNum = 2;
			Debug.Log("savepoint:"+savePointNum);
			savePointPos = gameObject.transform.position;
			Debug.Log("savepoint Position::" + savePointPos);

		}
		if(other.gameObject.tag == "Player" && gameObject.name== "SavePoint2"){
			savePointNum = 3;
			Debug.Log("savepoint:"+savePointNum);
			savePointPos = gameObject.transform.position;
			Debug.Log("savepoint Position::" + savePointPos);
		}
	}

}
