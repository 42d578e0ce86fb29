/*
 * Saves and loads the player's gold and skill points, and the current GameCtrl's level and wave,
 * as PlayerPrefs integers under fixed keys; a key never saved loads as 0.
 */
using UnityEngine;

public class GM {

	public static int gold;
	public static int skillPoints;

	public static void SavePlayerData(){
		PlayerPrefs.SetInt("gold", gold);
		PlayerPrefs.SetInt("skillPoints", skillPoints);
	}

	public static void LoadPlayerData(){
		gold = PlayerPrefs.GetInt("gold");
		skillPoints = PlayerPrefs.GetInt("skillPoints");
	}

	/// <summary>
	/// Needs GameCtrl.self set by a GameCtrl's Awake; while it is null, this throws.
	/// </summary>
	public static void SaveBattleData(){
		PlayerPrefs.SetInt("level", GameCtrl.self.level);
		PlayerPrefs.SetInt("wave", GameCtrl.self.wave);
	}

	public static void LoadBattleData(){
		GameCtrl.self.level = PlayerPrefs.GetInt("level");
		GameCtrl.self.wave = PlayerPrefs.GetInt("wave");
	}
}
