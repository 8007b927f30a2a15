using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Rotate user interface.
/// </summary>
public class RotateUI : MonoBehaviour {
	RectTransform mRect_this;

	/// <summary>
	/// Tweens a float and applies it as a rotation about the chosen axis.
	/// </summary>
	public iTween.EaseType easeTypeRotate;
	public iTween.LoopType looptypeRotation;
	string str_axis;

	void OnEnable (){
		mRect_this = gameObject.GetComponent<RectTransform> ();
	}

	void Start () {
	
	}

	/// <summary>
	/// Sets the rotate value.
	/// </summary>
	/// <param name="_time">Time.</param>
	/// <param name="_delay">Delay.</param>
	/// <param name="_rotateTo">Rotate value</param>
	/// <param name="_axis">Axis x/y/z.</param>
	public void SetRotateValue(float _time,float _delay,float _rotateTo,string _axis){
		str_axis = _axis;
		RotateUICall (_time, _delay,mRect_this,_rotateTo);
	}

	/// <summary>
	/// Rotates the user interface call.
	/// </summary>
	/// <param name="animationTime">Animation time.</param>
	/// <param name="animationDelay">Animation delay.</param>
	/// <param name="UIobject">User interface</param>
	/// <param name="_rotatePosi">Rotate value</param>
	public void RotateUICall(float animationTime,float animationDelay,RectTransform UIobject,float _rotatePosi){
		// An axis other than "x", "y" or "z" starts no tween.
		switch (str_axis) {
		case "x":
			iTween.ValueTo (gameObject, iTween.Hash 
				("from", mRect_this.eulerAngles.x,
					"to", _rotatePosi,
					"time", animationTime,
					"delay", animationDelay,
					"onupdatetarget" , gameObject,
					"onupdate", "RotateCanvasElement",
					"loopType", looptypeRotation,
					"easeType", easeTypeRotate));
			break;

		case "y":
			iTween.ValueTo (gameObject, iTween.Hash 
				("from", mRect_this.eulerAngles.y,
					"to", _rotatePosi,
					"time", animationTime,
					"delay", animationDelay,
					"onupdatetarget" , gameObject,
					"onupdate", "RotateCanvasElement",
					"loopType", looptypeRotation,
					"easeType", easeTypeRotate));
			break;

		case "z":
			iTween.ValueTo (gameObject, iTween.Hash 
				("from", mRect_this.eulerAngles.z,
					"to", _rotatePosi,
					"time", animationTime,
					"delay", animationDelay,
					"onupdatetarget" , gameObject,
					"onupdate", "RotateCanvasElement",
					"loopType", looptypeRotation,
					"easeType", easeTypeRotate));
			break;
		}

		}

		 

	/// <summary>
	/// The tweened value is applied about the chosen axis (str_axis).
	/// </summary>
	public void RotateCanvasElement(float rotation){
		Debug.Log ("Hello Rotate");
		mRect_this.rotation = Quaternion.Euler (str_axis == "x" ? rotation : 0, str_axis == "y" ? rotation : 0, str_axis == "z" ? rotation : 0);
	}
}
