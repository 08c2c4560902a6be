/*
 * Shows the drone object indexed by the first artifact level and hides every other one; Start
 * applies it, and callers can reapply it.
 */
using UnityEngine;

public class GameScript_Drone : MonoBehaviour {
	
	public static GameScript_Drone instance;
	
	public GameObject[] OB_DRONE;
	
	void Awake(){	instance = this;	}
	
	void Start(){	SetDrone_Ob();	}
	
	public void SetDrone_Ob(){
		
		int level_ = Singleton<DataManager>.Instance.gameData.Artipact_Lv[0];
		
		for(int i = 0; i < OB_DRONE.Length; i++){ OB_DRONE[i].SetActive(false); }
		OB_DRONE[level_].SetActive(true);
	}
	
}
