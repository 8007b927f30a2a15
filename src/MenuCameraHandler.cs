/*
 * Runs the menu intro as a chain of Invoke calls: one second after Start the camera tweens to a
 * fixed pose, one second later to the inspector pose over half a second, then MotionBlur on the
 * object named "Main Camera" is on for half a second, after which every effects object is
 * activated and playerCar drives to dummyCube over two seconds.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class MenuCameraHandler : MonoBehaviour {

	[Header("Cam Static Values")]
	public GameObject mainCam;
	private float timeT = 0.5f;
	public float camXPos,camYPos,camZPos,camXRot,camYRot,camZRot,time;
	public iTween.EaseType easetype;
	public GameObject[] effects;

	public GameObject playerCar,dummyCube;
	public iTween.EaseType easetype2;

	void Start () {
		Invoke ("CamMove", 1.0f);
	}

	void CamMove(){
		iTween.MoveTo(mainCam,iTween.Hash("x",0.37,"y",4.94,"z",-2.28,"time",time ,"delay",0,"easetype",easetype));
		iTween.RotateTo(mainCam,iTween.Hash("x",8.2,"y",-4.8,"z",-7,"time",time ,"delay",0,"easetype",easetype));
		// The one-second wait is fixed and ignores time.
		Invoke ("CameStaticPos", 1.0f);
	}

	void CameStaticPos(){
		iTween.MoveTo(mainCam,iTween.Hash("x",camXPos,"y",camYPos,"z",camZPos,"time",timeT ,"delay",0,"easetype",easetype2));
		iTween.RotateTo(mainCam,iTween.Hash("x",camXRot,"y",camYRot,"z",camZRot,"time",timeT ,"delay",0,"easetype",easetype2));
		Invoke ("BlurrOn", 0.1f);
	}

	void BlurrOn(){
		GameObject.Find ("Main Camera").GetComponent<MotionBlur>().enabled =true;
		Invoke ("BlurrOff", 0.5f);
	}

	void BlurrOff(){
		GameObject.Find ("Main Camera").GetComponent<MotionBlur>().enabled =false;
		EnableEffects();
	}

	void EnableEffects(){
		foreach (GameObject gmb in effects) {
			gmb.SetActive (true);
		}
		CarMove ();
	}
	void CarMove(){
		Vector3 v = dummyCube.transform.position;
		iTween.MoveTo(playerCar.gameObject, iTween.Hash("position",v , "time", 2, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(playerCar.gameObject,iTween.Hash("y",-160,"time", 2, "easetype", iTween.EaseType.linear));
	}
}
