using UnityEngine;

public class Explosive : MonoBehaviour {
	bool basted=false;
	public GameObject ExpEff;
	GameObject rb;
	// Use this for initialization
	void Start () {
		// The car list is zero-based while the selected car number starts at 1.
		rb = GameManager.staticscript.mg_playerCarArray[StaticVariables.sv_iselectedCar - 1];
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player")
		{
			print("Exp:" + other.name);
			// The flag stops a second contact in the 2-second destroy window from blasting again.
			if(basted==false)
			{
				rb.GetComponent<Rigidbody>().AddExplosionForce(200000f, transform.position, 10f);
				basted=true;
				
				GameObject instantiateExp=Instantiate(ExpEff);
				instantiateExp.transform.position=this.transform.position;
				Destroy(instantiateExp,2f);
				
				GetComponent<MeshRenderer>().enabled=false;
				Destroy(gameObject,2f);
			}
		}
	}
}
