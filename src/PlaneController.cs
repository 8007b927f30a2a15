/*
 * On Player entry, starts the BezierController on the child AiCar found in Start, and enables its
 * AudioSource if it has one.
 */
using UnityEngine;

public class PlaneController : MonoBehaviour {
	GameObject plane;
	// Use this for initialization
	void Start () {
		plane=transform.FindChild("AiCar").gameObject;
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player")
		{
			if(plane!=null)
			{
				plane.GetComponent<BezierController>().started=true;
			
			}
			if(plane.GetComponent<AudioSource>()!=null)
			{
			plane.GetComponent<AudioSource>().enabled=true;
			}
			}
		
	}
}
