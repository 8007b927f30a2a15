using UnityEngine;

/// <summary>
/// Buys and selects the vehicles, and holds the watch-video buttons and their count labels.
/// </summary>
public class CarSelectionUIHandler : MonoBehaviour {

	public static CarSelectionUIHandler staticscript;

	[Header("Watch video buttons")]
	public GameObject watchVideoBtn1, watchVideoBtn2, watchVideoBtn3, watchVideoBtn4, watchVideoBtn5, watchVideoBtn6, watchVideoBtn7, watchVideoBtn8, watchVideoBtn9;

	[Header("Watch video count labels")]
	public TextMesh countText, countText1, countText2, countText3, countText4, countText5, countText6, countText7, countText8;

	[Header("One price per vehicle")]
	public int[] mi_vehiclePrices;

	void OnEnable(){
		if (staticscript == null) {
			staticscript = this;
		}
	}

	void OnDisable(){
		if (staticscript != null) {
			staticscript = null;
		}
	}

	/// <summary>
	/// Each label shows its saved count, in the order VehicleVideoManager writes them.
	/// </summary>
	void Start(){
		countText.text = "" + PlayerPrefs.GetInt (StaticVariables.sv_videoCount);
		countText1.text = "" + PlayerPrefs.GetInt (StaticVariables.sv_videoCount2);
		countText2.text = "" + PlayerPrefs.GetInt (StaticVariables.sv_videoCount3);
		countText3.text = "" + PlayerPrefs.GetInt (StaticVariables.sv_videoCount4);
		countText4.text = "" + PlayerPrefs.GetInt (StaticVariables.sv_videoCount5);
		countText5.text = "" + PlayerPrefs.GetInt (StaticVariables.sv_videoCount6);
		countText6.text = "" + PlayerPrefs.GetInt (StaticVariables.sv_videoCount7);
		countText7.text = "" + PlayerPrefs.GetInt (StaticVariables.sv_videoCount8);
		countText8.text = "" + PlayerPrefs.GetInt (StaticVariables.sv_videoCount9);
	}

	/// <summary>
	/// _index is 0-based. A video or share unlock (VehicleVideoManager.videounlock) costs nothing;
	/// otherwise the price is taken from the money, and nothing happens when it is short.
	/// </summary>
	public void BuyVehicle(int _index){
		char[] ch = PlayerPrefs.GetString (StaticVariables.sv_prefVehiclesBought).ToCharArray ();
		if (ch [_index] == '1') {
			return;
		}
		if (!VehicleVideoManager.videounlock) {
			int coins = StoreManager.GET_COINS ();
			if (coins < mi_vehiclePrices [_index]) {
				return;
			}
			PlayerPrefs.SetInt (StaticVariables.sv_iprefMoneyEarned, coins - mi_vehiclePrices [_index]);
		}
		ch [_index] = '1';
		PlayerPrefs.SetString (StaticVariables.sv_prefVehiclesBought, new string (ch));
	}

	/// <summary>
	/// Only a bought car becomes the selected one.
	/// </summary>
	public void SelectVehicle(){
		int car = CameraHandler.staticscript.CarSelected ();
		if (PlayerPrefs.GetString (StaticVariables.sv_prefVehiclesBought) [car - 1] == '1') {
			StaticVariables.sv_iselectedCar = car;
		}
	}
}
