/*
 * When a Player-tagged collider enters this trigger, every barrel in allBarrels switches from
 * kinematic to gravity-driven physics and falls.
 */
using UnityEngine;

public class BarrelController : MonoBehaviour {

	public GameObject[] allBarrels;
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag=="Player")
		{
			Debug.LogError("triggered");
			foreach(GameObject barrel in allBarrels){
				Debug.LogError("triggered");
				barrel.GetComponent<Rigidbody>().useGravity=true;
				barrel.GetComponent<Rigidbody>().isKinematic=false;
			}
		}
	}
}
