/*
 * Each time the object is enabled, runs a timed sequence over two UI objects: both are hidden,
 * after WaitTime_Start only the first shows, after WaitTime it swaps to the second, and after
 * WaitTime_End both are hidden again.
 */
using UnityEngine;
using System.Collections;

public class UI_WaitActive : MonoBehaviour {

	public GameObject UI_FIRST;
	public GameObject UI_SEC;

	public float WaitTime_Start = 0.1f;
	public float WaitTime = 2.0f;
	public float WaitTime_End = 2.0f;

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

		yield return new WaitForSeconds(WaitTime_Start);
		
		UI_FIRST.SetActive(true);
		UI_SEC.SetActive(false);


		yield return new WaitForSeconds(WaitTime);

		UI_FIRST.SetActive(false);
		UI_SEC.SetActive(true);


		yield return new WaitForSeconds(WaitTime_End);

		UI_FIRST.SetActive(false);
		UI_SEC.SetActive(false);

	}
}
