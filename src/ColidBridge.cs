/*
 * Moves a body that sinks under the player and comes back. Entering with a Player-tagged collider
 * hands it to gravity and turns off its ConstantForce; any collider leaving turns the force back
 * on and snaps it to its start two seconds later. Update stops the force once it is back at or
 * above its start height, and stops gravity at or below max_down.
 */
using UnityEngine;

public class ColidBridge : MonoBehaviour {
	float pz_iniziale;
	
	public float max_down;
	public static ColidBridge _instance;
	public Vector3 initialPos;
	
	void Start () {
		_instance = this;
		initialPos = this.transform.position;
		pz_iniziale =this.gameObject.transform.position.y;
		
		// Selected cars 3, 4, 5, 9 and 10 make the body heavier.
		if (StaticVariables.sv_iselectedCar == 3
		    || StaticVariables.sv_iselectedCar == 4
		    || StaticVariables.sv_iselectedCar == 5
		    || StaticVariables.sv_iselectedCar == 9
		    || StaticVariables.sv_iselectedCar == 10) {
			
			this.gameObject.GetComponent<Rigidbody> ().mass = 2500;
			Debug.LogError("container mass::"+ this.gameObject.GetComponent<Rigidbody> ().mass);
			
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player")
		{
			this.gameObject.GetComponent<Rigidbody>().useGravity=true;
			this.gameObject.GetComponent<ConstantForce>().enabled = false;
		}
	}
	void OnTriggerExit(Collider other)
	{
		this.gameObject.GetComponent<Rigidbody>().useGravity=false;
		this.gameObject.GetComponent<ConstantForce>().enabled = true;
		Invoke("ResetPosition",2f);
	}
	
	// Update is called once per frame
	void Update () {
		if(this.gameObject.transform.position.y>=pz_iniziale)
		{
				this.gameObject.GetComponent<ConstantForce>().enabled = false;
		}
		if(this.gameObject.transform.position.y<=max_down){
			this.gameObject.GetComponent<Rigidbody>().useGravity=false;}
		}
	
	public void ResetPosition()
	{
		transform.position=initialPos;
	}
}
