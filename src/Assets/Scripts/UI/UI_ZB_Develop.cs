/*
 * Shows a zombie as a popup that blocks the main UI and closes after six seconds, or earlier
 * through DesThis.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_ZB_Develop : MonoBehaviour {
	public int Numb;
	public UISprite Sprite_Zombie;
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
		// Numb 5 gives sprite z5, and the name is the text GetDatatext returns for the same
		// number.
		Sprite_Zombie.spriteName = "z" + Numb;

		Label_Name.text = string.Empty + DataTableManager.Instance.GetDatatext(Numb);
	}
	#endregion SetUIData

	#region Buttons
	public void DesThis(){
		EffectManager.instance.AudioPlay(0);
		GameScript_UI.instance.UI_ACTIVE = true;
		Destroy(this.gameObject);
	}
	#endregion Buttons
}
