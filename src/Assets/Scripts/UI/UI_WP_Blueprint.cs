/*
 * Shows a weapon blueprint as a popup tinted by the weapon's star rating, which closes after six
 * seconds or through DesThis.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_WP_Blueprint : MonoBehaviour {
	/// <summary>
	/// When true, the popup neither blocks nor unblocks the main UI.
	/// </summary>
	public bool InHunting;
	public int Numb;
	public UISprite Sprite_Zombie;
	public UISprite Sprite_BluePrint;
	public UISprite Sprite_Glow;
	public UILabel Label_Name;

	void Start(){
		if(!InHunting)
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
		// The star from the weapon table picks the name and glow color and the blueprint material,
		// so Numb 4 with material 12 gives sprites g4 and m_12_2.
		int W_STAR = DataTableManager.Instance.refWeapons[Numb].W_STAR;
		Label_Name.color = DataBaseScript.instance.Get_Color_Star(W_STAR);
		Sprite_Glow.color = DataBaseScript.instance.Get_Color_Star(W_STAR);
		int Mat_Bl_Numb = DataBaseScript.instance.Get_Material_Index_Blueprint_Star(W_STAR);
		Sprite_Glow.alpha = 0.25f;
		Sprite_Zombie.spriteName = "g" + Numb;
		Sprite_BluePrint.spriteName = "m_" + Mat_Bl_Numb + "_2";

		Label_Name.text = string.Empty + DataTableManager.Instance.GetWeaponName(Numb);
	}
	#endregion SetUIData

	#region Buttons
	public void DesThis(){
		EffectManager.instance.AudioPlay(0);
		if(!InHunting)
			GameScript_UI.instance.UI_ACTIVE = true;
		Destroy(this.gameObject);
	}
	#endregion Buttons
}
