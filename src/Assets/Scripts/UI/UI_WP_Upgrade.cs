/*
 * Shows a weapon upgrade with its before and after numbers. It blocks the main UI and closes after
 * ten seconds or through DesThis.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_WP_Upgrade : MonoBehaviour {
	public int Numb_now;
	public int Numb_next;
	
	//> Set Textures
	public UISprite Sprite_Wp;
	public UISprite Sprite_Stone;
	public UISprite Sprite_Glow;
	public UILabel Label_Numb_now;
	public UILabel Label_Numb_next;
	private string STRING_MAT_ICON;
	public int Index_ = 1;

	void Start(){
		GameScript_UI.instance.UI_ACTIVE = false;
		StartCoroutine("WaitDelete");
	}

	#region WaitDeltee
	IEnumerator WaitDelete(){
		yield return new WaitForSeconds(10.0f);
		DesThis();
	}
	#endregion WaitDelete

	#region SetData
	/// <summary>
	/// Expects three entries: the weapon index, the current number, then the next number.
	/// </summary>
	public void GetNum_(int[] gn_)
	{
		Index_ = gn_[0];
		Numb_now = gn_[1];
		Numb_next = gn_[2];
		SetUI();
	}
	#endregion SetData

	#region SetUIData
	private void SetUI()
	{
		// The weapon's star from the table selects the break material type, which is shown as the
		// stone sprite.
		int Mat_Type = DataBaseScript.instance.GetMat_Break_Weapon_Index(DataTableManager.Instance.refWeapons[Index_].W_STAR);
		Sprite_Wp.spriteName = "g" + Index_;
		Sprite_Stone.spriteName = "m_" + Mat_Type;
		// Values 2 and 3 display as +2 and +3.
		Label_Numb_now.text = "+" + Numb_now; 
		Label_Numb_next.text = "+" + Numb_next;
	}
	#endregion SetUIData

	#region Buttons
	public void DesThis(){
		EffectManager.instance.AudioPlay(0);
		GameScript_UI.instance.UI_ACTIVE = true;
		GameScript_UI.instance.selectbot(1);
		Destroy(this.gameObject);
	}
	#endregion Buttons
}
