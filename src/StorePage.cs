/*
 * Keeps one store panel reachable through a static accessor, hides it in Awake until Open is
 * called, and refreshes the coin label from StoreManager every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class StorePage : MonoBehaviour
{
    public Text TotalCoins;
    static StorePage _instance;

    public static StorePage Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<StorePage>();
            }
            return _instance;
        }
    }

    void Awake()
    {
        // Registered before close() deactivates the object, so Instance still works while hidden.
        _instance = this;
        close();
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

    public void Buy(int Num)
    {
      
    }

    void Start()
    {
    }

    void Update()
    {
        // Polls each frame, which runs only while the panel is active.
        CheckAndShowCoins();
    }
}
