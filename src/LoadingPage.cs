/*
 * Shows a loading screen. After a two-second wait it starts loading, asynchronously, the scene
 * named in StaticVariables.sv_sLoadScene. Each frame, Update copies the load progress into a fill
 * bar and a percent label.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class LoadingPage : MonoBehaviour
{
	public Image _progressBar;
	public Text _LoadingText;
	private AsyncOperation _AsyncProcess = null;

	public GameObject car;

	public Image[] _FootArray;

	public Sprite _enabledSpr;
	public float loadingTime; 

	private void Awake()
	{

  	}

	private void Start()
	{
		GameObject temp = new GameObject();

		iTween.MoveTo(temp, iTween.Hash("x",10,"time",1f));
		if (_progressBar) {

			_progressBar.fillAmount = 0;
		}
		StartCoroutine (ChangeSceneWithDelay (2));
	}

	IEnumerator ChangeSceneWithDelay (float delay)
	{
		yield return new WaitForSeconds (delay);
		_AsyncProcess = SceneManager.LoadSceneAsync (StaticVariables.sv_sLoadScene);
		_AsyncProcess.allowSceneActivation = true;
	}


	private void Update()
	{
		if ((_AsyncProcess != null) && (_progressBar.fillAmount <= 1.0f))
		{
			// Unity holds progress at 0.9 until the scene activates, so dividing by 0.9 rescales
			// it to 0 to 1. For example, a progress of 0.45 shows as 50%.
			_progressBar.fillAmount = _AsyncProcess.progress / 0.9f;
			_LoadingText.text = "Loading... " + Mathf.FloorToInt(_AsyncProcess.progress / 0.9f * 100.0f) + "%";
		}
	}
}
