using UnityEngine;

public class Set_Drone_Ob_Start : MonoBehaviour {
	
	public GameObject[] OB_DRONE;
	
	void Start(){	SetDrone_Ob();	}
	
	public void SetDrone_Ob(){
		
		int level_ = Singleton<DataManager>.Instance.gameData.Artipact_Lv[0];
		
		for(int i = 0; i < OB_DRONE.Length; i++){ OB_DRONE[i].SetActive(false); }
		OB_DRONE[level_].SetActive(true);
	}
	
}
