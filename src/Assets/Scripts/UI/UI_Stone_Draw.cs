/*
 * Shows one drawn material as a sprite with a +count label, closed through Desthis. When Bool_10x
 * is set, Start leaves the main UI unblocked.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_Stone_Draw : MonoBehaviour {
	public bool Bool_10x;

	public int Index_ = 1;
	public int Numb;

	//> Set Textures
	public UISprite Sprite_Mat;
	public UISprite Sprite_Glow;
	public UISprite Sprite_Flame;

	public UILabel Label_Numb;
	private string STRING_MAT_ICON;

	void Start(){
		if(!Bool_10x)
		GameScript_UI.instance.UI_ACTIVE = false;
	}

	#region WaitDeltee
	IEnumerator WaitDelete(){
		yield return new WaitForSeconds(10.0f);
	}
	#endregion WaitDelete

	#region SetData
	/// <summary>
	/// Expects at least two entries: the material index, then the count.
	/// </summary>
	public void GetNum_(int[] gn_)
	{
		Index_ = gn_[0];
		
		Numb = gn_[1];
		SetUI();
	}
	#endregion SetData

	#region SetUIData
	private void SetUI()
	{
	// Indexes 25 to 29 map in order to star colors 1 to 5, and any other index leaves the glow and
	// flame colors unchanged.
	switch(Index_){
	case 25://> Normal
		Sprite_Glow.color = DataBaseScript.instance.Get_Color_Star(1);
		Sprite_Flame.color = DataBaseScript.instance.Get_Color_Star(1);
	break;
	case 26://> Rare
		Sprite_Glow.color = DataBaseScript.instance.Get_Color_Star(2);
		Sprite_Flame.color = DataBaseScript.instance.Get_Color_Star(2);
	break;
	case 27://> Epic
		Sprite_Glow.color = DataBaseScript.instance.Get_Color_Star(3);
		Sprite_Flame.color = DataBaseScript.instance.Get_Color_Star(3);
	break;
	case 28://>legend
		Sprite_Glow.color = DataBaseScript.instance.Get_Color_Star(4);
		Sprite_Flame.color = DataBaseScript.instance.Get_Color_Star(4);
	break;
	case 29://> Alpha
		Sprite_Glow.color = DataBaseScript.instance.Get_Color_Star(5);
		Sprite_Flame.color = DataBaseScript.instance.Get_Color_Star(5);
	break;}

		// Index 27 with a count of 3 gives sprite m_27 and label +3.
		Sprite_Mat.spriteName = "m_" + Index_;
		Label_Numb.text = "+" + Numb; 
	}
	#endregion SetUIData

	#region Buttons
	public void Desthis(){
		// Sets UI_ACTIVE back to true even when Bool_10x kept Start from clearing it.
		GameScript_UI.instance.UI_ACTIVE = true;
		Destroy(this.gameObject);
	}
	#endregion Buttons
}
