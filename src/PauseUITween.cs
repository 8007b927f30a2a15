/*
 * Slides the pause panel in and out and pops its three buttons. SlideInPanelIn moves the panel at
 * once, then after _delay the home and more elements. 0.85 s later PopBtnIn scales the buttons up
 * with staggered delays, and the last one to finish sets the shared menu state to Pause.
 * SlideInPanelOut runs in the reverse order and ends with the state set to Gameplay. Fade tweens
 * the alpha of this object's Image.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PauseUITween : MonoBehaviour {
	public static PauseUITween staticscript;

	[Header ("btn GameObjects")]
	public GameObject mg_resume,mg_retry,mg_sound;
	[Header ("Slide UI")]
	public SlideUI script_Panel,script_more,script_home; 
	[Header ("Slide Position")]
	public Vector2 mv_Panel,  mv_more,  mv_home ;
	[Header ("SlideOut Position")]
	public  Vector2 mv_PanelOut,  mv_moreOut,  mv_homeOut ;
	Image mImg_alpha;

	void OnEnable(){
		if (staticscript == null) {
			staticscript = this;	
		}
	}

	void OnDisable(){
		if (staticscript != null) {
			staticscript=null;
		}
	}

	void Start () {
		// Fade must not run before Start has cached this Image.
		mImg_alpha = gameObject.GetComponent<Image> ();
	}

	public void PopBtnIn(){
		iTween.ScaleTo (mg_resume, iTween.Hash 
			("Scale", Vector3.one, "time", 1, "delay", 0.15f, "Easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo (mg_retry, iTween.Hash 
			("Scale", Vector3.one, "time", 1, "delay", 0.30f, "Easetype", iTween.EaseType.easeOutElastic));
		// Only the last, most delayed button carries the completion callback, so the state changes
		// once all three have finished: 0.45 + 1 = 1.45 s after PopBtnIn.
		iTween.ScaleTo (mg_sound, iTween.Hash 
			("Scale", Vector3.one, "time", 1, "delay", 0.45f, "Easetype", iTween.EaseType.easeOutElastic,
				"OnComplete", "StateChange","OnCompleteTarget",this.gameObject));
	}

	void StateChange(){
		StaticVariables.enum_MenuState = e_MenuState.Pause;
	}

	public IEnumerator SlideInPanelIn (float _delay){
		script_Panel.SetSlideValue (1f, 0.15f, mv_Panel);
		yield return new WaitForSeconds (_delay);

		script_home.SetSlideValue (1f, 0.15f,mv_home);
		script_more.SetSlideValue (1f, 0.30f,mv_more);
		 
		// From the call to the Pause state takes _delay + 0.85 + 1.45 s, for example 3.3 s with a
		// 1 s delay.
		Invoke ("PopBtnIn", 0.85f);
	}

	public void Fade(float _fromvalue, float _toValue){
		iTween.ValueTo(gameObject, iTween.Hash ( "from" , _fromvalue ,"to" , _toValue, "time" , 0.35f ,"delay" , 0.12f, "onupdatetarget" , gameObject ,"onupdate" , "FadeValue", "easeType", iTween.EaseType.linear));
	}

	void FadeValue(float _value){	 
		// Keeps the Image's RGB and replaces only its alpha with the tweened value.
		mImg_alpha.color = new Color (mImg_alpha.color.r, mImg_alpha.color.g, mImg_alpha.color.b,_value);
	}

	public void PauseUIOut (){
		 
	}
		
	public void PopBtnOut(){
		iTween.ScaleTo (mg_resume, iTween.Hash 
			("Scale", Vector3.zero, "time", 1, "delay", 0.15f, "Easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo (mg_retry, iTween.Hash 
			("Scale", Vector3.zero, "time", 1, "delay", 0.30f, "Easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo (mg_sound, iTween.Hash 
			("Scale", Vector3.zero, "time", 1, "delay", 0.45f, "Easetype", iTween.EaseType.easeOutElastic,
				"OnComplete", "StateChangeOut","OnCompleteTarget",this.gameObject));
	}

	/// <summary>
	/// Gameplay is set only by the completion callback of the last button's shrink.
	/// </summary>
	void StateChangeOut(){
		StaticVariables.enum_MenuState = e_MenuState.Gameplay;
	}

	public IEnumerator SlideInPanelOut (float _delay){
		script_home.SetSlideValue (1f, 0.15f,mv_homeOut);
		script_more.SetSlideValue (1f, 0.30f,mv_moreOut);

		yield return new WaitForSeconds (_delay);
		script_Panel.SetSlideValue (1f, 0.15f, mv_PanelOut);
		 
		Invoke ("PopBtnOut", 0.85f);
	}

}
