/*
 * Fills one blueprint reward card with a name, a material sprite, star-tinted colors and an
 * optional great-success marker. The caller sends either SetWeapon with a first-get flag and
 * weapon index, or Set_W_Paper_by_star with a star count, and optionally Great_On. A standalone
 * card turns GameScript_UI.instance.UI_ACTIVE off in Start and back on when it is removed through
 * DesThisOb or Desthis. Cards inside a 10x panel leave that flag to the panel.
 */
using UnityEngine;
using System.Collections;

public class Draw_Blueprint : MonoBehaviour {

	public UILabel Label_ItemName;
	public UISprite Sprite_Item;
	public UISprite Sprite_Glow, Sprite_Flame;
	public GameObject GREAT_SUCCESS;
	public UISprite[] Sprite_Star;
	public GameObject BP_TEXT_OB;

	private int FirstGet;
	private int BP_Index;
	private float WaitTime_ = 5.0f;

 	public bool bool_10x;

	// Use this for initialization
	void Start () {
		if(!bool_10x)
			GameScript_UI.instance.UI_ACTIVE = false;
	}

	IEnumerator DesThisOb()
	{
		// As a coroutine, this runs only when started with StartCoroutine.
		yield return new WaitForSeconds (WaitTime_);
		GameScript_UI.instance.UI_ACTIVE = true;
		Destroy(gameObject);
	}

	void Desthis()
	{
		GameScript_UI.instance.UI_ACTIVE = true;
		Destroy(gameObject);
	}

	public void Great_On () {
		GREAT_SUCCESS.SetActive(true);
	}

	public void Set_W_Paper_by_star (int get_star) {
		Label_ItemName.text = "" + DataTableManager.Instance.GetLanguageData(338);
		Sprite_Item.spriteName = "m_" + DataBaseScript.instance.Get_Material_Index_Blueprint_Star(get_star);
		BP_TEXT_OB.SetActive(false);

		Label_ItemName.color = DataBaseScript.instance.Get_Color_Star(get_star);
		Sprite_Glow.color = DataBaseScript.instance.Get_Color_Star(get_star);
		Sprite_Flame.color = DataBaseScript.instance.Get_Color_Star(get_star);
	}

	/// <summary>
	/// Expects at least two entries, and BP_Index must be a valid index into refWeapons.
	/// </summary>
	public void SetWeapon (int[] get_int_array) {
		//---0---overstack or not?
		FirstGet = get_int_array[0];
		//---1---get blueprint index
		BP_Index = get_int_array[1];

		int BP_Star = DataTableManager.Instance.refWeapons[BP_Index].W_STAR;

		Label_ItemName.color = DataBaseScript.instance.Get_Color_Star(BP_Star);
		Sprite_Glow.color = DataBaseScript.instance.Get_Color_Star(BP_Star);
		Sprite_Flame.color = DataBaseScript.instance.Get_Color_Star(BP_Star);

		int G_NAME = DataTableManager.Instance.refWeapons[BP_Index].W_NAME;

		Label_ItemName.text = "" + DataTableManager.Instance.GetWeaponName(G_NAME);
		// The weapon blueprint uses the material sprite name with a "_2" suffix and shows
		// BP_TEXT_OB. FirstGet 1 below swaps to the plain sprite and a fixed name and hides
		// BP_TEXT_OB, but keeps the star colors.
		Sprite_Item.spriteName = "m_" + DataBaseScript.instance.Get_Material_Index_Blueprint_Star(BP_Star) + "_2";
		BP_TEXT_OB.SetActive(true);

		//----paper----
		if(FirstGet == 1)
		{
			Label_ItemName.text = "" + "WHITE PAPER";
			Sprite_Item.spriteName = "m_" +DataBaseScript.instance.Get_Material_Index_Blueprint_Star(BP_Star);
			BP_TEXT_OB.SetActive(false);
		}

		if(bool_10x)
		{
			
		}
	}

	/// <summary>
	/// 1-5 fills that many stars from the left. 6-10 fills all five, then upgrades the first
	/// numb_-5 to star_full_2, so 7 gives two star_full_2 and three star_full. Above 10 all five
	/// are star_full_2, and 0 or less leaves all empty. Sprite_Star needs at least five entries.
	/// </summary>
	void SetStar_Sprite(int numb_)
	{
		if(numb_ <= 5) //1 -5
		{
			for(int i = 0;i < 5;i++)
			{
				Sprite_Star[i].spriteName = "star_empty";
			}

			for(int j = 0;j < numb_;j++)
			{
				Sprite_Star[j].spriteName = "star_full";
			}
		}
		else if(numb_ > 5 && numb_ <= 10) //6-10
		{
			int num_ = numb_ - 5;

			for(int i = 0;i < 5;i++)
			{
				Sprite_Star[i].spriteName = "star_full";
			}

			for(int j = 0;j < num_;j++)
			{
				Sprite_Star[j].spriteName = "star_full_2";
			}
		}
		else
		{
			for(int i = 0;i < 5;i++)
			{
				Sprite_Star[i].spriteName = "star_full_2";
			}
		}
	}
}
