/*
 * Handles sale page buttons by name: Back hides the menu's sale page, Buy only logs.
 */
using UnityEngine;

public class SalePage : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	public void InputReceived(string _inputName)
	{
		switch(_inputName)
		{
		case "Back":
			Debug.Log("back ");
			MenuManager.staticscript.salePage.SetActive(false);
			break;
		case "Buy":
			Debug.Log("buy");
			break;
		}
	}
}
