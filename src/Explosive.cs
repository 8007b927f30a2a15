/*
 * A one-shot mine: the first Player-tagged entry pushes the selected player car with an explosion
 * force, shows ExpEff for two seconds, hides this mesh and destroys itself after two seconds.
 */
using UnityEngine;

public class Explosive : MonoBehaviour {
	bool blasted=false;
	public GameObject ExpEff;
	GameObject playerCar;
	// Use this for initialization
	void Start () {
		// sv_iselectedCar counts from 1, hence the minus one.
		playerCar = GameManager.staticscript.mg_playerCarArray[StaticVariables.sv_iselectedCar - 1];
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player")
		{
			print("Exp:" + other.name);
			if(blasted==false)
			{
				playerCar.GetComponent<Rigidbody>().AddExplosionForce(200000f, transform.position, 10f);
				blasted=true;
				
				GameObject instantiateExp=Instantiate(ExpEff);
				instantiateExp.transform.position=this.transform.position;
				Destroy(instantiateExp,2f);
				
				GetComponent<MeshRenderer>().enabled=false;
				Destroy(gameObject,2f);
			}
		}
	}
}
