/*
 * Shows only the skin at the given index and hides every other one.
 */
using UnityEngine;

public class SetSkin_num : MonoBehaviour {

	public GameObject[] SkinOb;
	
	void SetSkin  (int SkinNumb_){
		for(int i = 0; i < SkinOb.Length; i++){ SkinOb[i].SetActive(false);
	  	}
		SkinOb[SkinNumb_].SetActive(true);
	}
}
