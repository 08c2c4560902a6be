/*
 * Shows one GUN_OB entry by deactivating every entry and then reactivating the one at the chosen
 * index.
 */
using UnityEngine;

public class Gun_Select_Object : MonoBehaviour {
	public GameObject[] GUN_OB;
	private int Gunnumb_;

	void Start () {
	
	}
	
	private void SetGun(int gunnumber_){
		Gunnumb_ = gunnumber_;
		
		for (int i=0;i < GUN_OB.Length; i++) {
			GUN_OB[i].SetActive(false);
		}
		
		GUN_OB[Gunnumb_].SetActive(true);
	}
}
