using UnityEngine;

/// <summary>
/// Holds no logic; both Unity callbacks are empty.
/// </summary>
public class LevelFail : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
