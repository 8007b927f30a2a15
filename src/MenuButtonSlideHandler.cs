/*
 * Slides the more-games, store and settings buttons, each with its own delay. CallMenuButtonSlide
 * moves them to their set positions, and OutMenuButton moves them to the point (-2000, 121).
 * staticscript exposes the first instance that was enabled.
 */
using UnityEngine;

public class MenuButtonSlideHandler : MonoBehaviour {

	public static MenuButtonSlideHandler staticscript;

	[Header("Menu Button SLide Effect")]
	public SlideUI script_play;
	public SlideUI script_moreGames;
	public SlideUI script_settings;
	public SlideUI script_store;

	[Header("Menu Button SLide positions")]
	public Vector2 mv_playPosi;
	public Vector2 mv_mgPosi;
	public Vector2 mv_storePosi;
	public Vector2 mv_stsPosi;

	public float mf_animationTime;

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
	
	}

	public void CallMenuButtonSlide( float playDelay, float mgDelay, float storeDelay, float stsDelay)
	{
		// Each button uses the shared mf_animationTime with its own delay and target position.
		// script_play and playDelay are not used here.
		script_moreGames.SetSlideValue(mf_animationTime,mgDelay,mv_mgPosi);
		script_store.SetSlideValue(mf_animationTime,storeDelay,mv_storePosi);
		script_settings.SetSlideValue(mf_animationTime,stsDelay,mv_stsPosi);
	}

	public void OutMenuButton( float playDelay, float mgDelay, float storeDelay, float stsDelay)
	{
		// Sliding out uses a fixed 1 in place of mf_animationTime and the same target point for
		// all three buttons.
		script_moreGames.SetSlideValue(1,mgDelay,new Vector2(-2000,121));
		script_store.SetSlideValue(1,storeDelay,new Vector2(-2000,121));
		script_settings.SetSlideValue(1,stsDelay,new Vector2(-2000,121));
	}
	
}
