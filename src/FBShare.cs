/*
 * Requests a Facebook or WhatsApp share, then three seconds later, whatever the share did, buys
 * the selected car with videounlock raised, hides this object and saves which share button was
 * used.
 */
using UnityEngine;

public class FBShare : MonoBehaviour {

	public bool isFbBtnClick = false;
	public bool isWhatsappBtnClick = false;

	public void FBShareToUnlock(){
		isFbBtnClick = true;
		GirlGameConfigs.mee.shareFB("");
		Invoke ("UnlockCar",3.0f);

	}

	public void WhatsappShareToUnlock(){
		isWhatsappBtnClick = true;
		GirlGameConfigs.mee.shareWhatsapp("");
		Invoke ("UnlockCar",3.0f);

	}

	void UnlockCar(){
		VehicleVideoManager.videounlock = true;
		// CarSelected is one-based; BuyVehicle gets it minus one.
		CarSelectionUIHandler.staticscript.BuyVehicle(CameraHandler.staticscript.CarSelected()-1);
		VehicleVideoManager.videounlock = false;
		GirlGameConfigs.jarToast("Vehicle unlocked successfully");
		this.gameObject.SetActive (false);
		if(isFbBtnClick){
			PlayerPrefs.SetString(StaticVariables.sv_shareBtn1,"true");
		}
		if(isWhatsappBtnClick){
			PlayerPrefs.SetString(StaticVariables.sv_shareBtn2,"true");
		}
	}
}
