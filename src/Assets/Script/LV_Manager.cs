using UnityEngine;

public class LV_Manager : MonoBehaviour {
	public static LV_Manager instance;

	void Awake(){
		instance = this;
	}

	// EXP needed to leave level lv_ (a new player starts at level 0)
	public int Need_Exp(int lv_){
		return 10 * (lv_ + 1) * (lv_ + 1);
	}
}
