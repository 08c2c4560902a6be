/*
 * Waits Time_Next seconds after Start, then loads NextScene_Comic if the Tutorial preference is
 * still 0, or NextScene otherwise; boolscene limits this to a single load.
 */
using UnityEngine;

public class loading_main : MonoBehaviour {

	float streamtime;

	public int Time_Next;
	public string NextScene;
	public string NextScene_Comic;

	bool boolscene;
	// Use this for initialization
	void Start () {
		// Resets the time scale so that deltaTime advances here.
		Time.timeScale = 1;
		PlayerPrefs.SetInt("bgm", 0);
		streamtime = 0;
		boolscene = true;
	}
	
	// Update is called once per frame
	void Update () {

		streamtime += Time.deltaTime;
		if(	streamtime >= Time_Next && boolscene){
			tonext();
		}
	}

	void tonext()
	{
		if(PlayerPrefs.GetInt("Tutorial") == 0){
			Application.LoadLevel(NextScene_Comic);
			boolscene = false;
		}else{
			Application.LoadLevel(NextScene);
			boolscene = false;
		}

	}
}
