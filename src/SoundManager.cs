/*
 * Holds the game's audio sources and plays each one on request through the shared instance. At
 * Start it picks the background track from whichever manager is present: menu music when a
 * MenuManager instance exists, otherwise in-game music when a GameManager does, and nothing when
 * neither does.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public AudioSource audio_menu,audio_btn, audio_levelSelection, audio_carSelection, audio_levelFail, audio_levelWin, audio_inGame,audio_nextCarClick,audio_pregameFail;

	public static SoundManager staticscript;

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
        // This check depends on those managers having set their instances in OnEnable, which runs
        // before any Start.
        if (MenuManager.staticscript != null)
        {
            MenuMusic();
        }
        else if (GameManager.staticscript != null)
        {
            InGameMusic();
        }
	}

	public void MenuMusic(){
		audio_menu.Play ();
	}

	public void InGameMusic(){
		audio_inGame.Play ();
	}

	public void Ambience(){
		
	}

	public void ButtonSound(){
		audio_btn.Play ();
	}

	public void LevelSelectionPage(){
        audio_levelSelection.Play();
	}

	public void CarSelectionPage(){
        audio_carSelection.Play();
	}

	public void LevelWin(){
		audio_levelWin.Play ();
	}

	public void LevelFail(){
		audio_levelFail.Play ();
	}

	public void NextCarClick(){
		audio_nextCarClick.Play ();
	}

	public void PreGameFailSound(){
		audio_pregameFail.Play ();
	}

    public void StopIngameSound()
    {
        audio_inGame.Stop();
    }
}
