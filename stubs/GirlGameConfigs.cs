// Stand-in for the maker's ad and share service, not rebuilt: nothing is shared and no ad plays.
// A rewarded video counts as watched at once, and the reward goes where the game asked for it.
using UnityEngine;

public enum GTARewardType { unlockWeapon }

public class GirlGameConfigs
{
	public static GirlGameConfigs mee = new GirlGameConfigs();

	public static void jarToast(string message)
	{
		Debug.Log("Toast: " + message);
	}

	public void shareFB(string message)
	{
		Debug.Log("Would share on Facebook: " + message);
	}

	public void shareWhatsapp(string message)
	{
		Debug.Log("Would share on WhatsApp: " + message);
	}

	/// <summary>
	/// In the 3D level selection every video button hears of the reward (only the pressed one
	/// acts); elsewhere the car slot in VehicleVideoManager.VideoRewardInt gets it.
	/// </summary>
	public void showAnyRewardedVideo(GTARewardType reward)
	{
		Debug.Log("Rewarded video watched: " + reward);
		if (WatchVideoLSHandlerNew._instance) {
			foreach (WatchVideoLS button in WatchVideoLSHandlerNew._instance.WatchVideoButtons) {
				button.VideoLS();
			}
			return;
		}
		switch (VehicleVideoManager.VideoRewardInt) {
		case 1: VehicleVideoManager.videoCountOne(); break;
		case 2: VehicleVideoManager.videoCountTwo(); break;
		case 3: VehicleVideoManager.videoCountThree(); break;
		case 4: VehicleVideoManager.videoCountFour(); break;
		case 5: VehicleVideoManager.videoCountFive(); break;
		case 6: VehicleVideoManager.videoCountSix(); break;
		case 7: VehicleVideoManager.videoCountSeven(); break;
		case 8: VehicleVideoManager.videoCountEight(); break;
		case 9: VehicleVideoManager.videoCountNine(); break;
		}
	}
}
