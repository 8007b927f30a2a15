using UnityEngine;

/// <summary>
/// The saved money and the key of the unlocked-level count that the level panel reads.
/// </summary>
public class StoreManager {
	/// <summary>
	/// The same key as StaticVariables.sv_iprefLevels, so the level panel and the rest of the game
	/// share one count.
	/// </summary>
	public static string LevelsUnlock = StaticVariables.sv_iprefLevels;

	public static int GET_COINS(){
		return PlayerPrefs.GetInt (StaticVariables.sv_iprefMoneyEarned);
	}
}
