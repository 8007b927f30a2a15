using UnityEngine;
using UnityEngine.UI;

//This script is used to slide UI elements or panals	In / Out
public class SlideUI : MonoBehaviour {
	RectTransform mRect_this;

	public iTween.EaseType easeTypeSlide;
	public iTween.LoopType looptypeSlide;

	/// <summary>
	/// Cached in OnEnable, so SetSlideValue must not run before the object is enabled.
	/// </summary>
	void OnEnable (){
		mRect_this = gameObject.GetComponent<RectTransform> ();
	}

	void Start () {
		
	}

	/// <summary>
	/// Sets the slide value for UI elements
	/// </summary>
	/// <param name="_time">Time.</param>
	/// <param name="_delay">Delay.</param>
	/// <param name="_moveTo">vector 3 value</param>
	public void SetSlideValue(float _time,float _delay,Vector3 _moveTo){
		// The z of _moveTo is dropped; only x and y reach anchoredPosition.
		SlideUICall (_time, _delay,mRect_this,_moveTo);
	}


	/// <summary>
	/// Slides the user interface call.
	/// </summary>
	/// <param name="animationTime">Animation time.</param>
	/// <param name="animationDelay">Animation delay.</param>
	/// <param name="UIobject">User interface.</param>
	/// <param name="_targetPosition">Target position.</param>
	public void SlideUICall(float animationTime,float animationDelay,RectTransform UIobject,Vector2 _targetPosition){
			// Starts from the current anchored position, so a second call made mid-slide begins
			// where the first has reached.
			iTween.ValueTo (gameObject, iTween.Hash 
				("from", mRect_this.anchoredPosition,
					"to", _targetPosition,
					"time", animationTime,
					"delay", animationDelay,
					"onupdatetarget" , gameObject,
					"onupdate", "MoveCanvasElement",
					"loopType", looptypeSlide,
					"easeType", easeTypeSlide));
	}

	public void MoveCanvasElement(Vector2 position){
		mRect_this.anchoredPosition =position;
	}
}
