/*
 * Shows a bought accessory as a popup that blocks the main UI until it closes after six seconds,
 * on Escape, or through DesThis.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_ACC_Buy : MonoBehaviour {
	public int Numb;
	public UISprite Sprite_ACCESS;
	public UISprite Sprite_Glow;
	public UILabel Label_Name;

	void Start(){
		GameScript_UI.instance.UI_ACTIVE = false;
		StartCoroutine("WaitDelete");
	}

	#region WaitDeltee
	IEnumerator WaitDelete(){
		yield return new WaitForSeconds(6f);
		DesThis();
	}
	#endregion WaitDelete

	#region SetData
	public void GetNum_(int gn_)
	{
		Numb = gn_;
		SetUI();
	}
	#endregion SetData

	#region SetUIData
	private void SetUI()
	{
		Sprite_Glow.alpha = 0.25f;
		// Numb 3 gives sprite acc_3, and the label uses the first string returned for that
		// accessory.
		Sprite_ACCESS.spriteName = "acc_" + Numb;
		Label_Name.text = string.Empty + DataBaseScript.instance.Get_String_Accessories(Numb)[0];
	}
	#endregion SetUIData

	void Update(){
		if(Input.GetKeyDown(KeyCode.Escape))
			DesThis();
	}

	#region Buttons
	public void DesThis(){
		EffectManager.instance.AudioPlay(0);
		GameScript_UI.instance.UI_ACTIVE = true;
		// Closing does more than unblock the main UI: it also sets UI_1_IN_STATE to 2 and calls
		// selectbot(0).
		GameScript_UI.instance.UI_1_IN_STATE = 2;
		GameScript_UI.instance.selectbot(0);
		Destroy(this.gameObject);
	}
	#endregion Buttons
}
