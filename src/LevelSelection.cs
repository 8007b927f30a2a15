/*
 * Drives a level-selection screen. On start, it makes sure a saved unlock count exists, defaulting
 * to 1, and marks each level button whose index is below that count with a star sprite and a blank
 * label. Choosing a level within the unlocked count stores it in static fields and loads a loading
 * scene. The coin label is refreshed every frame from the store's saved total.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour
{
    public Text TotalCoins;

    public StorePage _storepage;
    public static int CurrentLevel;
    private static LevelSelection _instance;
    public Sprite StarImg;
    public GameObject[] AllLevels;

    /// <summary>
    /// Falls back to searching the scene when Awake has not yet set the instance.
    /// </summary>
    public static LevelSelection Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<LevelSelection>();
            }
            return _instance;
        }
    }

    private void Awake()
    {
        _instance = this;
    }
    public void Open()
    {
        gameObject.SetActive(true);
    }
    public void close()
    {
        gameObject.SetActive(false);
    }

    public void CheckAndShowCoins()
    {
        TotalCoins.text = StoreManager.GET_COINS().ToString();
    }
    public void Home()
    {
    }
    public void OpenStorePage()
    {
        _storepage.Open();
    }

    void Start()
    {
        if (!PlayerPrefs.HasKey(StoreManager.LevelsUnlock))
        {
            PlayerPrefs.SetInt(StoreManager.LevelsUnlock, 1);
        }
        CheckLevelLock();
    }
    public void ChooseLevel(int LevelNo = 0)
    {
        // The comparison is >=, so with the default count of 1, levels 0 and 1 both pass.
        if (PlayerPrefs.GetInt(StoreManager.LevelsUnlock) >= LevelNo)
        {
            CurrentLevel = LevelNo;
            StaticVariables.sv_ilevelSelected = LevelNo;
            StaticVariables.sv_sLoadScene = "Game_Theme_1";
            SceneManager.LoadScene("LoadScene");
        }
    }

    public void CheckLevelLock()
    {
        for (int i = 0; i < AllLevels.Length; i++)
        {
            if (PlayerPrefs.GetInt(StoreManager.LevelsUnlock) > i)
            {
                AllLevels[i].GetComponentInChildren<Text>().text = string.Empty;
                // Swaps the sprite on the first Image found on or under the button's first Text.
                AllLevels[i].GetComponentInChildren<Text>().gameObject.GetComponentInChildren<Image>().sprite = StarImg;
            }
        }
    }

    public void UnlockAllLevels()
    {
    }

    public void WatchVideo() { }

    void Update()
    {
        // Reads the saved coin total each frame, so coin changes show without an explicit refresh
        // call.
        CheckAndShowCoins();
    }
}
