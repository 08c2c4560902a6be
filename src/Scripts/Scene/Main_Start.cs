/*
 * Shows the game-name label only when the stored Language preference is 1, 2 or 3, and hides it
 * otherwise, including when the preference is unset.
 */
using UnityEngine;

public class Main_Start : MonoBehaviour {

	public GameObject UI_LABEL_GAMENAME;

	// Use this for initialization
	void Start () {
		SetUI_Start();
	}

	void SetUI_Start(){

		int lang_ = PlayerPrefs.GetInt("Language");

		if(lang_ == 1 || lang_ ==2 || lang_ ==3){
			UI_LABEL_GAMENAME.SetActive(true);
		}else{
			UI_LABEL_GAMENAME.SetActive(false);
		}
	}

	
}
