/*
 * Plays a press animation on a UI button. OnPointerDown runs only when the button's Image takes
 * raycasts, the Button is interactable and the menu state is not CarSelect. It then removes any
 * running iTween components, pulses and fades the optional overlay through Fade callbacks, bounces
 * the button's scale and plays the shared button sound. OnDisable clears tweens and resets the
 * scale.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class ButtonClickAnimation : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
	Image _img;
	public Image mImg_overlay;
	// Use this for initialization
	void Start () {
		_img = GetComponent<Image>();
	}
	
	public void OnPointerDown(PointerEventData eventData){
		if(  GetComponent<Image>().raycastTarget && GetComponent<Button>().IsInteractable()){
			if(StaticVariables.enum_MenuState == e_MenuState.CarSelect)
			{
				return;
			}
			if(GetComponent<iTween>()){
				iTween[] itweenComp = GetComponents<iTween>();
				// Earlier tweens are removed first so the new scale tweens do not compete with
				// leftovers from a previous press.
				for(int i = itweenComp.Length - 1; i >= 0; i--){
					Destroy(itweenComp[i]);
				}
			}
			if(mImg_overlay){
				OverlayPosition();
			}
			iTween.ScaleTo(gameObject,iTween.Hash("x",1.05f,"y", 1.05f,"time",0.5f,"delay",0, "easetype",iTween.EaseType.easeOutBounce)	);
			// This starts 0.25s in, while the 1.05 grow is still running, and pulls the scale back
			// to 1.
			iTween.ScaleTo(gameObject,iTween.Hash("y",1f,"x", 1f,"time",0.5f,"delay",0.25, "easetype",iTween.EaseType.easeOutElastic)	);
			if(SoundManager.staticscript != null){
				SoundManager.staticscript.ButtonSound();
			}
			
			
		}
	}
	public void OnPointerUp(PointerEventData eventData){
	}
	
	public void OverlayPosition(){
		// Matching pivot and anchored position puts the overlay over the button.
		mImg_overlay.rectTransform.pivot = _img.rectTransform.pivot;
		mImg_overlay.rectTransform.anchoredPosition = _img.rectTransform.anchoredPosition;
		iTween.ScaleTo(mImg_overlay.gameObject,iTween.Hash("x",1.05f,"y", 1.05f,"time",0.5f,"delay",0, "easetype",iTween.EaseType.easeOutExpo)	);
		iTween.ScaleTo(mImg_overlay.gameObject,iTween.Hash("y",1f,"x", 1f,"time",0.5f,"delay",0, "easetype",iTween.EaseType.easeOutBack)	);
		
		iTween.ValueTo(gameObject,iTween.Hash(
			"From",0,
			"To",0.75f,
			"OnUpdate","Fade",
			"OnUpdateTarget",gameObject,
			"Time",0.5f,
			"delay",0,
			"EaseType",iTween.EaseType.easeInOutSine
			));
		// The fade-in runs from 0s to 0.5s and this fade-out from 0.25s to 1.0s, so both call Fade
		// between 0.25s and 0.5s.
		iTween.ValueTo(gameObject,iTween.Hash("From",0.75f,
			"To",0,
			"OnUpdate","Fade",
			"OnUpdateTarget",gameObject,
			"Time",0.75f,
			"delay",0.25f,
			"EaseType",iTween.EaseType.easeInOutSine
			));
	}
	public void  Fade(float _alpha){
		mImg_overlay.color = new Color(mImg_overlay.color.r,mImg_overlay.color.g,mImg_overlay.color.b,_alpha);
	}
	public void  FadeIcon(float _alpha){
		_img.color = new Color(_img.color.r,_img.color.g,_img.color.b,_alpha);
	}
	/// <summary>
	/// Without the reset, a press cut off mid-tween would leave the button enlarged when it is
	/// shown again.
	/// </summary>
	void OnDisable(){
		foreach(iTween tween in gameObject.GetComponents<iTween>()){
			Destroy(tween);
		}
		gameObject.transform.localScale = Vector3.one;
		
	}
	
}
