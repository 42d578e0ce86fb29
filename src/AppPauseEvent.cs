using UnityEngine;

public class AppPauseEvent : MonoBehaviour {

	int enter = 1;
	
	void OnApplicationPause(){	
		//--Only happen when pause and restart!
		//	(1) Load: Awake -> Pause
		//  (2) Save: Pause -> Awake
		enter++;
		// Starting at 1, the first call reaches 2 and saves; resetting to 0 makes the next call
		// load, so calls alternate save then load.
		if (enter == 1){			
			GM.LoadPlayerData();			
			if (GameCtrl.self != null){
				GM.LoadBattleData();		
			}
		}
		else if (enter > 1){
			enter = 0;
			GM.SavePlayerData();									
			if (GameCtrl.self != null){
				GM.SaveBattleData();		
			}			
		}
	
	}
}
