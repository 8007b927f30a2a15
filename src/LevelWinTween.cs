/*
 * Plays the level-win screen animations. The Badge coroutine waits, then scales up one to three
 * badges in turn. SlideInPanel moves the panel right away and the three buttons after a delay,
 * then invokes PopFbBtn. When its share tween ends, PopFbBtn sets the menu state to LevelWin. Fade
 * tweens a float that FadeValue writes into the alpha of this object's Image, which Start fetches.
 */
using UnityEngine;
using System.Collections;

public class LevelWinTween : MonoBehaviour {

	/// <summary>
	/// Holds the first instance that was enabled. OnDisable clears it whichever instance is
	/// disabled.
	/// </summary>
	public static LevelWinTween staticscript;

	[Header("Badge GameObject")]
	public GameObject mg_bronze;
	public GameObject mg_silver;
	public GameObject mg_gold;

	[Header("Fb buttons")]
	public GameObject mg_fbLike;
	public GameObject mg_fbShare;

	[Header("Slide UI")]
	public SlideUI script_Panel;
	public SlideUI script_next;
	public SlideUI script_home;
	public SlideUI script_retry;

	[Header("Slide Position")]
	public Vector2 mv_Panel;
	public Vector2 mv_next;
	public Vector2 mv_home;
	public Vector2 mv_retry;

	UnityEngine.UI.Image mImg_alpha;

	void OnEnable()
	{
		if(staticscript == null)
		{
			staticscript = this;
		}
	}

	void OnDisable()
	{
		if(staticscript != null)
		{
			staticscript = null;
		}
	}

	// Use this for initialization
	void Start () {

		mImg_alpha = this.gameObject.GetComponent<UnityEngine.UI.Image>();
	}

	public IEnumerator Badge(int _badgeGive,float _delay)
	{
		yield return new WaitForSeconds(_delay);

		// _badgeGive is a count of badges, and each extra badge starts 0.15 s later. For example,
		// 2 scales bronze at 0.15 s and silver at 0.3 s. A value outside 1 to 3 scales nothing.
		switch(_badgeGive)
		{
		case 1:
			iTween.ScaleTo(mg_bronze, iTween.Hash("Scale",Vector3.one, "time",1,"delay",0.15f,"Easetype",iTween.EaseType.easeOutElastic));
			break;

		case 2:
			iTween.ScaleTo(mg_bronze, iTween.Hash("Scale",Vector3.one, "time",1,"delay",0.15f,"Easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(mg_silver, iTween.Hash("Scale",Vector3.one, "time",1,"delay",0.3f,"Easetype",iTween.EaseType.easeOutElastic));
			break;

		case 3:
			iTween.ScaleTo(mg_bronze, iTween.Hash("Scale",Vector3.one, "time",1,"delay",0.15f,"Easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(mg_silver, iTween.Hash("Scale",Vector3.one, "time",1,"delay",0.3f,"Easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(mg_gold, iTween.Hash("Scale",Vector3.one, "time",1,"delay",0.45f,"Easetype",iTween.EaseType.easeOutElastic));
			break;
		}
	}

	public void PopFbBtn()
	{
		iTween.ScaleTo(mg_fbLike, iTween.Hash("Scale",Vector3.one, "time",1,"delay",0.15f,"Easetype",iTween.EaseType.easeOutQuint));
		// Only the share tween carries the completion callback, so StateChange runs once. That is
		// about 1.15 s after the call: 0.15 s of delay plus 1 s of tween.
		iTween.ScaleTo(mg_fbShare, iTween.Hash("Scale",Vector3.one, "time",1,"delay",0.15f,"Easetype",iTween.EaseType.easeOutQuint,
			"OnComplete","StateChange", "OnCompleteTarget",this.gameObject));
	}

	void StateChange()
	{
		StaticVariables.enum_MenuState = e_MenuState.LevelWin;
	}

	public IEnumerator SlideInPanel( float _delay)
	{
		// The panel is set sliding before the wait. The home, next and retry buttons are set only
		// after _delay, each with its own second argument.
		script_Panel.SetSlideValue(1,0.01f,mv_Panel);


		yield return new WaitForSeconds(_delay);
		script_home.SetSlideValue(1,1f,mv_home);
		script_next.SetSlideValue(1,0.3f,mv_next);
		script_retry.SetSlideValue(1,0.45f,mv_retry);
		// Invoke finds the method by its name as a string, so renaming PopFbBtn would leave this
		// call doing nothing.
		Invoke("PopFbBtn",0.25f);

	}

	public void Fade(float _fromvalue, float _toValue)
	{
		// Tweens a float from _fromvalue to _toValue over 0.35 s, starting after 0.12 s, and calls
		// FadeValue by name on each update. For example, Fade(0, 1) brings the Image from
		// transparent to opaque.
		iTween.ValueTo(this.gameObject, iTween.Hash ("from", _fromvalue, "to", _toValue, "time", 0.35f,"delay",0.12f
			,"onupdatetarget", this.gameObject, "onupdate", "FadeValue", "easeType", iTween.EaseType.linear));
	}

	void FadeValue(float _value)
	{

		// Color is a struct, so a new one is built that keeps the current RGB and replaces only
		// the alpha.
		mImg_alpha.color = new Color(mImg_alpha.color.r,mImg_alpha.color.g,mImg_alpha.color.b,_value);

	}
	
}
