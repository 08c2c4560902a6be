/*
 * Fills one weapon slot of the weapon book each time it is enabled. A collected weapon shows its
 * sprite in white, its star row via SetStar and a full-alpha grade frame. It also shows either the
 * info or the gem panel, depending on the reward flag. An uncollected weapon still shows its
 * sprite and stars, but tinted black, with a black half-transparent frame and only the info panel.
 * An inactive slot shows the locked panel with a gray sprite.
 */
using UnityEngine;

public class Lobby_GunBook : MonoBehaviour
{
	public int Numb;
	public bool Active = true;
	public UISprite Sprite_Weapon;
	public UILabel Label_No_Numb;
	public GameObject OB_STAR;
	public GameObject OB_ACTIVE;
	public GameObject OB_LOCKED;
	public GameObject OB_BOOK_INFOR;
	public GameObject OB_BOOK_GETGEM;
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
		
		int SG = DataTableManager.Instance.refWeapons[Numb].W_STAR;
		Sprite_Flame.color = DataBaseScript.instance.Get_Color_Star (SG);
		if(Active)
		{
			if(DataManager.Instance.gameData.Weapon_Book[Numb])
			{
				OB_ACTIVE.SetActive (true);
				OB_LOCKED.SetActive (false);
				
				OB_BOOK_INFOR.SetActive (true);
				OB_BOOK_GETGEM.SetActive (true);
				
				OB_BOOK_INFOR.SendMessage("SetNum",Numb,SendMessageOptions.DontRequireReceiver);
				OB_BOOK_GETGEM.SendMessage("SetNum",Numb,SendMessageOptions.DontRequireReceiver);
				
				// Sprite names are "g" followed by the number, e.g. weapon 12 uses g12.
				Sprite_Weapon.spriteName = "g"+Numb;
				Sprite_Weapon.color = Color.white;
				
				int WG = DataTableManager.Instance.refWeapons[Numb].W_STAR;
				OB_STAR.SendMessage("SetStar",WG,SendMessageOptions.DontRequireReceiver);

				Sprite_Flame.alpha = 1f;

				if(DataManager.Instance.gameData.Weapon_Book_Reward[Numb])
				{
					OB_BOOK_INFOR.SetActive (true);
					OB_BOOK_GETGEM.SetActive (false);
				}
				else
				{
					OB_BOOK_INFOR.SetActive (false);
					OB_BOOK_GETGEM.SetActive (true);
				}
			}
			else
			{
				// Uncollected weapons stay on the active panel rather than the locked one, and the
				// black tint turns the sprite into a dark shape.
				Sprite_Weapon.color = Color.black;
				OB_ACTIVE.SetActive (true);
				OB_LOCKED.SetActive (false);
				
				OB_BOOK_INFOR.SetActive (true);
				OB_BOOK_GETGEM.SetActive (true);
				
				Sprite_Weapon.spriteName = "g"+Numb;
				OB_BOOK_INFOR.SendMessage("SetNum",Numb,SendMessageOptions.DontRequireReceiver);
				OB_BOOK_GETGEM.SendMessage("SetNum",Numb,SendMessageOptions.DontRequireReceiver);
				
				int WG = DataTableManager.Instance.refWeapons[Numb].W_STAR;
				OB_STAR.SendMessage("SetStar",WG,SendMessageOptions.DontRequireReceiver);
				
				OB_BOOK_INFOR.SetActive (true);
				OB_BOOK_GETGEM.SetActive (false);
				// This overrides the grade colour set at the top, so an uncollected weapon's frame
				// does not show its grade colour.
				Sprite_Flame.color = Color.black;
				Sprite_Flame.alpha = 0.5f;
			}
		}
		else
		{
			OB_ACTIVE.SetActive (false);
			OB_LOCKED.SetActive (true);
			
			// Inactive slots keep whatever sprite name they already had; only the tint changes.
			Sprite_Weapon.color = Color.gray;
		}
	}
	#endregion
}
