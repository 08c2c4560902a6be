/*
 * Each enable reveals four UI objects cumulatively: all are hidden, the first appears after
 * WaitTime_Start, and each later wait from WaitTime_1 to WaitTime_3 adds the next one until all
 * four are visible.
 */
using UnityEngine;
using System.Collections;

public class UI_WaitActive_active : MonoBehaviour {

	public GameObject UI_1;
	public GameObject UI_2;
	public GameObject UI_3;
	public GameObject UI_4;

	public float WaitTime_Start = 0.2f;
	public float WaitTime_1 = 2.0f;
	public float WaitTime_2 = 2.0f;
	public float WaitTime_3 = 2.0f;
	public float WaitTime_4 = 2.0f;

	void OnEnable(){
		// The coroutine is started by name, so it restarts from the all-hidden state each time the
		// object is re-enabled; Unity stops running coroutines when the object is deactivated.
		StartCoroutine("WaitActive");
	}
	
	IEnumerator WaitActive(){
		UI_1.SetActive(false);
		UI_2.SetActive(false);
		UI_3.SetActive(false);
		UI_4.SetActive(false);
		
		yield return new WaitForSeconds(WaitTime_Start);
		
		UI_1.SetActive(true);
		UI_2.SetActive(false);
		UI_3.SetActive(false);
		UI_4.SetActive(false);
		
		yield return new WaitForSeconds(WaitTime_1);
		
		UI_1.SetActive(true);
		UI_2.SetActive(true);
		UI_3.SetActive(false);
		UI_4.SetActive(false);
		
		yield return new WaitForSeconds(WaitTime_2);
		
		UI_1.SetActive(true);
		UI_2.SetActive(true);
		UI_3.SetActive(true);
		UI_4.SetActive(false);
		
		yield return new WaitForSeconds(WaitTime_3);
		
		UI_1.SetActive(true);
		UI_2.SetActive(true);
		UI_3.SetActive(true);
		UI_4.SetActive(true);
		
		yield return new WaitForSeconds(WaitTime_4);

		UI_1.SetActive(true);
		UI_2.SetActive(true);
		UI_3.SetActive(true);
		UI_4.SetActive(true);

	}
}
