/*
 * On Player entry, turns on every effect object, then has GameManager run LevelComplete by name
 * after one second.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {
	public GameObject[] effect;
	void OnTriggerEnter(Collider col)
	{
		if(col.GetComponent<Collider>().tag == "Player")
		{
			foreach(GameObject g in effect){
				g.SetActive(true);
			}
			GameManager.staticscript.Invoke("LevelComplete",1);
		}
	}
	void LevelCompleteM()
	{
		GameManager.staticscript.LevelComplete();
	}
}
