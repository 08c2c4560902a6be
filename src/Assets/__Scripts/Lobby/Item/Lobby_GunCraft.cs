/*
 * Fills one weapon slot in either the crafting list or the book view, chosen by the Book flag,
 * each time it is enabled. In crafting mode Active is replaced by the saved unlock flag. An
 * unlocked weapon then shows its grade frame at full or half alpha, depending on
 * Check_Weapon_Craft. The red marker appears when the weapon can be crafted but is not yet in the
 * weapon book. In book mode the slot is active only for weapons already in the book, and its
 * active panel is also sent LockThis.
 */
using UnityEngine;

public class Lobby_GunCraft : MonoBehaviour
{
	public bool Book;
	public int Numb;
	public bool Active = true;
	public UISprite Sprite_Weapon;
	public UILabel Label_No_Numb;
	public GameObject OB_STAR;
	public GameObject OB_ACTIVE;
	public GameObject OB_LOCKED;
	public GameObject OB_RED;
	public UISprite Sprite_Flame;

	bool Can_Craft;

	void OnEnable()
	{
		SetUI_Img ();
	}
	
	#region Set UI Weapon
	void SetUI_Img()
	{
		Label_No_Numb.text = "No."+Numb;

		if(!Book)
		{
			// The inspector value of Active is ignored in this mode; the saved unlock flag
			// replaces it on every enable.
			Active = DataManager.Instance.gameData.Unlock_Weapon[Numb];

			if(Active)
			{
				OB_ACTIVE.SetActive (true);
				OB_LOCKED.SetActive (false);
				
				OB_ACTIVE.SendMessage("SetNum",Numb,SendMessageOptions.DontRequireReceiver);
				
				Sprite_Weapon.spriteName = "g"+Numb;
				Sprite_Weapon.color = Color.white;
				
				int WG = DataTableManager.Instance.refWeapons[Numb].W_STAR;
				OB_STAR.SendMessage("SetStar",WG,SendMessageOptions.DontRequireReceiver);

				Sprite_Flame.color = DataBaseScript.instance.Get_Color_Star (WG);

				Can_Craft = DataBaseScript.instance.Check_Weapon_Craft(Numb);
				if(Can_Craft)
				{	
					Sprite_Flame.alpha = 1f;
					// Red shows only when crafting is possible and the book entry is missing:
					// craftable and unrecorded gives red on, craftable and recorded gives red off.
					if(!DataManager.Instance.gameData.Weapon_Book[Numb])
					{
						OB_RED.SetActive(true);
					}
					else
					{
						OB_RED.SetActive(false);
					}
				}
				else
				{
					Sprite_Flame.alpha = 0.5f;
					OB_RED.SetActive(false);
				}
			}
			else
			{
				// A locked crafting slot leaves the sprite, frame and red marker as they were.
				OB_ACTIVE.SetActive (false);
				OB_LOCKED.SetActive (true);
			}
		}
		else
		{
			if(DataManager.Instance.gameData.Weapon_Book[Numb])
			{
				OB_ACTIVE.SetActive (true);
				OB_LOCKED.SetActive (false);
				
				OB_ACTIVE.SendMessage("SetNum",Numb,SendMessageOptions.DontRequireReceiver);
				OB_ACTIVE.SendMessage("LockThis",SendMessageOptions.DontRequireReceiver);
				
				Sprite_Weapon.spriteName = "g"+Numb;
				Sprite_Weapon.color = Color.white;
				
				int WG = DataTableManager.Instance.refWeapons[Numb].W_STAR;
				OB_STAR.SendMessage("SetStar",WG,SendMessageOptions.DontRequireReceiver);
				
				Sprite_Flame.color = DataBaseScript.instance.Get_Color_Star (WG);
				
				Sprite_Flame.alpha = 1f;
			}
			else
			{
				OB_ACTIVE.SetActive (false);
				OB_LOCKED.SetActive (true);
				// Locked book entries still get the grade colour on the frame, at half alpha,
				// unlike locked crafting slots.
				Sprite_Weapon.color = Color.gray;

				int WG = DataTableManager.Instance.refWeapons[Numb].W_STAR;
				Sprite_Flame.color = DataBaseScript.instance.Get_Color_Star (WG);
				Sprite_Flame.alpha = 0.5f;
			}
		}
	}
	#endregion
}
