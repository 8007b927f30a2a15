using UnityEngine;

public class BreakTrigger : MonoBehaviour {
	public GameObject[] Body;
	public CraneOperator crane;
	public int Mass=1;
	Rigidbody rb;

	// Use this for initialization
	void Start () {
	}
	void OnTriggerEnter(Collider other)
    {
		if (other.name == "char_anim")
        {
			// rb stays set after the first pass, so bodies gain a Rigidbody and a 7-second destroy
			// only once; the reference test still holds once the bodies are destroyed.
			if(ReferenceEquals(rb, null))
			{
			for (int i=0;i<Body.Length;i++)
			{
				rb=	Body[i].AddComponent<Rigidbody>();
				rb.useGravity=true;
					rb.mass=Mass;
					DestroyBody(Body[i]);
				}
				}
				if(crane!=null)
				{
					crane.Triggered();
				}
		}
	}
	
	void DestroyBody(GameObject g)
	{		Destroy(g,7f);
		}
}
