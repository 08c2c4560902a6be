/*
 * Each enable runs a timed sequence over three UI objects, showing one at a time. All start
 * hidden, then the first appears after WaitTime_Start, the second after WaitTime, the third after
 * WaitTime_End, and all are hidden after WaitTime_Last.
 */
using UnityEngine;
using System.Collections;

public class UI_WaitActive3 : MonoBehaviour {

	public GameObject UI_FIRST;
	public GameObject UI_SEC;
	public GameObject UI_THIRD;

	public bool End_Noting;

	public float WaitTime_Start = 0.1f;
	public float WaitTime = 2.0f;
	public float WaitTime_End = 2.0f;
	public float WaitTime_Last = 2.0f;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnEnable(){
		StartCoroutine("WaitActive");
	}
	

	
	IEnumerator WaitActive(){
		UI_FIRST.SetActive(false);
		UI_SEC.SetActive(false);
		UI_THIRD.SetActive(false);
		
		yield return new WaitForSeconds(WaitTime_Start);
		
		UI_FIRST.SetActive(true);
		UI_SEC.SetActive(false);
		UI_THIRD.SetActive(false);
		
		yield return new WaitForSeconds(WaitTime);
		
		UI_FIRST.SetActive(false);
		UI_SEC.SetActive(true);
		UI_THIRD.SetActive(false);
		
		yield return new WaitForSeconds(WaitTime_End);
		
		UI_FIRST.SetActive(false);
		UI_SEC.SetActive(false);
		UI_THIRD.SetActive(true);

		yield return new WaitForSeconds(WaitTime_Last);

		UI_FIRST.SetActive(false);
		UI_SEC.SetActive(false);
		UI_THIRD.SetActive(false);
		
		// With End_Noting set, the third object is shown again right after being hidden, so the
		// sequence ends with it visible instead of with nothing.
		if(End_Noting){

			UI_FIRST.SetActive(false);
			UI_SEC.SetActive(false);
			UI_THIRD.SetActive(true);
		}

	}
}
