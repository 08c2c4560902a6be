/*
 * Blocks the main UI with a popup that closes on Escape or after 30 seconds, and review() forwards
 * to toreview before closing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_Review_View : MonoBehaviour {
	void Start(){
		GameScript_UI.instance.UI_ACTIVE = false;
		StartCoroutine("WaitDelete");
	}
	
	#region WaitDeltee
	IEnumerator WaitDelete(){
		yield return new WaitForSeconds(30f);
		DesThis();
	}
	#endregion WaitDelete

	private void review(){
		GameScript_UI.instance.toreview();
		DesThis();
	}

	void Update(){
		if(Input.GetKeyDown(KeyCode.Escape))
			DesThis();
	}

	#region Buttons
	public void DesThis(){
		EffectManager.instance.AudioPlay(0);
		// Unblocks the main UI before the popup is destroyed.
		GameScript_UI.instance.UI_ACTIVE = true;
		Destroy(this.gameObject);
	}
	#endregion Buttons
}
