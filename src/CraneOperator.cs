/*
 * Swings RotObj back and forth about one local axis with iTween, and drops the rope when told.
 * Start pushes the chosen local Euler angle out by dist_from_center, then ping-pongs it to the
 * mirror angle on the other side with sine easing, each leg taking rtime seconds. Triggered,
 * called by BreakTrigger, deactivates Rope.
 */
using UnityEngine;

public class CraneOperator : MonoBehaviour {
		public RevAxis axis;
	public GameObject RotObj;
	[Header("Breaking Point")]
	public GameObject breaktrigger;
	public GameObject Rope;
	public float dist_from_center=5f;
	public float rtime=1f;
	// Use this for initialization
	void Start () {
		if (axis==RevAxis.X)
		{
			Vector3 startPos = RotObj.transform.localEulerAngles;
			startPos.x+=dist_from_center;
			RotObj.transform.localEulerAngles=startPos;
			
			// With a starting angle of 0 and dist_from_center 5, RotObj starts at 5 and swings to
			// -5 and back, a 10-degree arc.
			float endPos=startPos.x-(dist_from_center*2f);
			iTween.RotateTo(RotObj,iTween.Hash("x",endPos,"time",rtime,"easeType",iTween.EaseType.easeInOutSine,"loopType",iTween.LoopType.pingPong,"islocal",true));
}
if (axis==RevAxis.Y)
		{
			Vector3 startPos = RotObj.transform.localEulerAngles;
			startPos.y+=dist_from_center;
			RotObj.transform.localEulerAngles=startPos;
			
			float endPos=startPos.y-(dist_from_center*2f);
			iTween.RotateTo(RotObj,iTween.Hash("y",endPos,"time",rtime,"easeType",iTween.EaseType.easeInOutSine,"loopType",iTween.LoopType.pingPong,"islocal",true));
}
		if (axis==RevAxis.Z)
		{
			Vector3 startPos = RotObj.transform.localEulerAngles;
			startPos.z+=dist_from_center;
			RotObj.transform.localEulerAngles=startPos;
			
			float endPos=startPos.z-(dist_from_center*2f);
			iTween.RotateTo(RotObj,iTween.Hash("z",endPos,"time",rtime,"easeType",iTween.EaseType.easeInOutSine,"loopType",iTween.LoopType.pingPong,"islocal",true));
}

	}
	

	public void Triggered()
	{
		Rope.SetActive(false);
	}
}
