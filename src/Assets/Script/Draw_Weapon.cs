/*
 * Shows one drawn skin card. SetWeapon looks up the skin's star grade and name, tints the name,
 * glow and frame with the grade's color, and sets the stars and the card sprite. Start sets a
 * 4-second lifetime, or 2 seconds when Fast_Bool is set. It clears UI_ACTIVE only when bool_10x is
 * false, so a card inside a multi-draw panel leaves the flag to the panel. Desthis and DesThisOb
 * set the flag back and destroy the card.
 */
using UnityEngine;
using System.Collections;



public class Draw_Weapon : MonoBehaviour {
	
	public UILabel Label_ItemName;
	public UISprite Sprite_Item;
	public UISprite Sprite_Glow;
	public UISprite Sprite_Flame;
	public UISprite[] Sprite_Star;
	int SkinNumber;
	public bool bool_10x;
	
	float WaitTime_ ;

	public bool Fast_Bool;

	void Start () 
	{
		WaitTime_ = 4f;

		if(Fast_Bool == true)
			WaitTime_ = 2f;

		if(bool_10x == false)
		{
			GameScript_UI.instance.UI_ACTIVE = false;
		}
	}
	
	
	IEnumerator DesThisOb()
	{
		yield return new WaitForSeconds(WaitTime_);

		GameScript_UI.instance.UI_ACTIVE = true;
		Destroy(gameObject);
	}
	
	
	void Desthis()
	{
		GameScript_UI.instance.UI_ACTIVE = true;
		Destroy(gameObject);
	}
	
	public void SetWeapon(int skin_number)
	{
		SkinNumber = skin_number;
		
		int STAR = DataTableManager.Instance.refSkin[skin_number].S_STAR;
		Label_ItemName.color = DataBaseScript.instance.Get_Color_Star(STAR);
		Sprite_Glow.color = DataBaseScript.instance.Get_Color_Star(STAR);
		Sprite_Flame.color = DataBaseScript.instance.Get_Color_Star(STAR);
		SetStar_Sprite(STAR);
		int name_Numb = DataTableManager.Instance.refSkin[skin_number].S_NAME;
		Label_ItemName.text = string.Empty + DataTableManager.Instance.GetSkinName(name_Numb);
		Sprite_Item.spriteName = "c_" + skin_number;
	}
	
	/// <summary>
	/// Five star sprites show grades up to 10. Grades 1 to 5 fill that many stars with star_full.
	/// Grades 6 to 10 fill all five, then overwrite the first (grade - 5) with star_full_2. For
	/// example, grade 7 gives two star_full_2 and three star_full. Above 10, all five are
	/// star_full_2, and 0 leaves all five empty.
	/// </summary>
	void SetStar_Sprite(int numb_)
	{
		if(numb_ <= 5)
		{
			for(int i = 0; i < 5; i++)
			{
				Sprite_Star[i].spriteName = "star_empty";
			}
			
			for(int z = 0; z <numb_; z++)
			{
				Sprite_Star[z].spriteName = "star_full";
			}
			
		}
		else if(numb_ > 5 && numb_ <= 10)
		{
			int new_star = numb_ - 5;
			for(int i = 0; i < 5; i++)
			{
				Sprite_Star[i].spriteName = "star_full";
			}
			
			for(int z = 0; z <new_star; z++)
			{
				Sprite_Star[z].spriteName = "star_full_2";
			}
		}
		else
		{
			for(int z = 0; z <5; z++)
			{
				Sprite_Star[z].spriteName = "star_full_2";
			}
			
		}
	}
	
}
