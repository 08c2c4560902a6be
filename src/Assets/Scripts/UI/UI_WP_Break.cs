/*
 * Shows the material and count gained from breaking a weapon. It blocks the main UI and closes
 * after ten seconds or through DesThis.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_WP_Break : MonoBehaviour {
	public int Numb;
	
	//> Set Textures
	public UISprite Sprite_Mat;
	public UISprite Sprite_Glow;
	
	public UILabel Label_Numb;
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
	/// Expects at least two entries: the material index, then the count.
	/// </summary>
	public void GetNum_(int[] gn_)
	{
		Debug.Log(gn_[0]);
		Debug.Log(gn_[1]);
		Index_ = gn_[0];
		
		Numb = gn_[1];
		SetUI();
	}
	#endregion SetData

	#region SetUIData
	private void SetUI()
	{
		// Index_ serves both as the star for the glow color and as the material sprite number.
		Sprite_Glow.color = DataBaseScript.instance.Get_Color_Star(Index_);
		Sprite_Glow.alpha = 0.25f;
		Sprite_Mat.spriteName = "m_" + Index_;
		Label_Numb.text = "+" + Numb; 
	}
	#endregion SetUIData

	#region Buttons
	public void DesThis(){
		EffectManager.instance.AudioPlay(0);
		// Closing resets the weapon inventory state to 0 and calls selectbot(1).
		GameScript_UI_Weapon.instance.State_Weapon_Inven_Number = 0;
		GameScript_UI.instance.UI_ACTIVE = true;
		GameScript_UI.instance.selectbot(1);
		Destroy(this.gameObject);
	}
	#endregion Buttons
}
