/*
 * Lays out the obj transforms as a swipeable row: Start gives SwipeControl one step per entry and
 * grays entries past the saved unlock count, and Update places, turns and scales each entry from
 * smoothValue every frame. Movement of obj[0] during a touch is reported to LevelSelectionManager
 * as a swipe.
 */
using UnityEngine;
using UnityEngine.UI;

public class Example3DObjectCharacter : MonoBehaviour {
	public static Example3DObjectCharacter mee;
	public Transform[] obj = new Transform[0];
	public SwipeControl swipeCtrl;

	public float minXPos;
	public float maxXPos = 115f;

	private float xDist;
	private float xDistFactor;
	private float swipeSmoothFactor = 1;
	
	private float rememberYPos;

	[SerializeField]
	private GameObject CameraObj;
	
	float xx,zz,zz1,yy,scaY,aa=0.5f;

	Vector3 mv_lastPosi;
	void Start () {
		mee = this;
		xDist = maxXPos - minXPos;
		xDistFactor = 1f / xDist;
		
		if (!swipeCtrl) {
			swipeCtrl = GetComponent<SwipeControl>();
		}
		
		swipeCtrl.skipAutoSetup = false;
		swipeCtrl.clickEdgeToSwitch = false;
		swipeCtrl.SetMouseRect(new Rect(0, 0, Screen.width, Screen.height));
		swipeCtrl.maxValue = obj.Length - 1;
		swipeCtrl.currentValue = 0;
		swipeCtrl.startValue = 0;
		swipeCtrl.partWidth = (Screen.width/ (swipeCtrl.maxValue));
		swipeCtrl.Setup();
		// Share of xDist per swipe step: with five entries maxValue is 4, so a step moves entries
		// by xDist/4.
		swipeSmoothFactor = 1f / swipeCtrl.maxValue;
		SetOpacityBasedOnEnabledLevels();
	}


	void SetOpacityBasedOnEnabledLevels(){
		// Entries below this index keep their colour, so with 3 saved, obj[3] onward turn gray; a
		// missing or non-positive value is saved as 1.
		int lockedstate = PlayerPrefs.GetInt (StaticVariables.sv_iprefLevels);
		if (lockedstate <= 0) {
			lockedstate = 1;
			PlayerPrefs.SetInt (StaticVariables.sv_iprefLevels, lockedstate);
		}
		for(int i = 0; i < obj.Length; i++) {
			if (i < lockedstate) {
				continue;
			}
			SpriteRenderer temp = obj [i].gameObject.GetComponent<SpriteRenderer>();
			temp.color = new Color(0.5f,0.5f, 0.5f,1);
		}
	
	}

	void InvokeAfterSomeDelay(){
		swipeCtrl.currentValue =0;
	}

	void Update () {

		for (int i = 0; i < obj.Length; i ++) {
			
			// With minXPos 0, maxXPos 115 and five entries, at smoothValue 1 entry 2 gets xx
			// 28.75, one step right of entry 1 at 0.
			xx = minXPos + ((i * (xDist * swipeSmoothFactor)) - (swipeCtrl.smoothValue * swipeSmoothFactor * (xDist)));
			// Clamp to 0..0 returns 0, so zz is always 16 and yy 0.4 for every entry.
			zz = 2f * (8 - Mathf.Clamp(Mathf.Abs(i - swipeCtrl.smoothValue), 0, 0));
			yy = 0.4f * (1f - Mathf.Clamp(Mathf.Abs(i - (swipeCtrl.smoothValue)), 0, 0));
			zz1 = 0.005f * (110 - Mathf.Clamp(Mathf.Abs(i - (swipeCtrl.smoothValue)), 0, 3));
			scaY = 0.13f * (110 - Mathf.Clamp(Mathf.Abs(i - (swipeCtrl.smoothValue)), 0, 10));
			
			obj[i].transform.localEulerAngles = new Vector3(0, (i - swipeCtrl.smoothValue) * -20, 0);
			obj[i].transform.localPosition = new Vector3((xx - 1f), yy, zz1);
			obj[i].transform.localScale = new Vector3((zz /18), (zz / 18), (zz));
			
		}
		if (!swipeCtrl.touched && mv_lastPosi!= obj[0].transform.position) {
			mv_lastPosi = obj[0].transform.position;
		}
		// mv_lastPosi freezes while touched, so a 0.15-unit move marks a swipe; once settled,
		// MedalDisplay runs on each frame the flag stays set.
		if (Vector3.Distance(obj[0].transform.position,mv_lastPosi)>0.15f) {
			if(LevelSelectionManager.staticscript !=null){
				LevelSelectionManager.staticscript.mb_userLevelSwipe = true;
			}
		}else if(LevelSelectionManager.staticscript!=null && LevelSelectionManager.staticscript.mb_userLevelSwipe){
			LevelSelectionManager.staticscript.MedalDisplay();
		}
	}
}
