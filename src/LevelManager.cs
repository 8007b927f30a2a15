/*
 * Turns on the level object picked by StaticVariables.sv_ilevelSelected when this component is
 * enabled. In Start it passes that same object to GameManager.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public static LevelManager staticscript;

	public GameObject[] mg_levelDataArray;
	public int mi_levelSelected;

	public bool mb_istestLevel = false;

	void OnEnable()
	{
		if(staticscript == null)
		{
			staticscript = this;
		}
		ActivateLevel();
	}

	void OnDisable()
	{
		if(staticscript != null)
		{
			staticscript = null;
		}
	}

	void ActivateLevel()
	{
		// The selected level is 1-based, so level 1 uses element 0. A value of 0, or one above the
		// array length, throws an index exception.
		mg_levelDataArray[StaticVariables.sv_ilevelSelected-1].SetActive(true);
	}

	// Use this for initialization
	void Start () {
	
		SendLevelData();
	}

	void SendLevelData()
	{
		GameManager.staticscript.SetLevelData(mg_levelDataArray[StaticVariables.sv_ilevelSelected-1]);

	}
	
}
