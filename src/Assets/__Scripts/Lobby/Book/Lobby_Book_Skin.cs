/*
 * Shows one skin's entry in the collection book each time it is enabled. It labels the slot, tints
 * the frame by the skin's star grade, and switches between the unlocked and locked panels using
 * the saved book flags. For an unlocked skin it passes the skin number to the info and gem panels
 * by SendMessage. It then shows only one of those panels, depending on whether the book reward has
 * already been taken.
 */
using UnityEngine;

public class Lobby_Book_Skin : MonoBehaviour
{
	public int Numb;
	public bool Active = true;
	public UISprite Sprite_Weapon;
	public UILabel Label_No_Numb;
	public GameObject OB_ACTIVE;
	public GameObject OB_LOCKED;
	public GameObject OB_BOOK_INFOR;
	public GameObject OB_BOOK_GETGEM;
	public UISprite Sprite_Flame;

	void OnEnable()
	{
		SetUI_Img ();
	}

	#region Set UI Weapon
	void SetUI_Img()
	{
		Label_No_Numb.text = "No."+Numb;

		// The grade is read for every slot, locked or not, so the frame colour shows the grade
		// even before the skin is collected.
		int SG = DataTableManager.Instance.refSkin[Numb].S_STAR;

		Sprite_Flame.color = DataBaseScript.instance.Get_Color_Star (SG);

		if(Active){
			if(DataManager.Instance.gameData.Skin_Book[Numb])
			{
				OB_ACTIVE.SetActive (true);
				OB_LOCKED.SetActive (false);

				OB_BOOK_INFOR.SetActive (true);
				OB_BOOK_GETGEM.SetActive (true);

				// Both panels receive the skin number before the reward check below hides one of
				// them.
				OB_BOOK_INFOR.SendMessage("SetNum",Numb,SendMessageOptions.DontRequireReceiver);
				OB_BOOK_GETGEM.SendMessage("SetNum",Numb,SendMessageOptions.DontRequireReceiver);

				// Sprite names are "c_" followed by the number, e.g. skin 12 uses c_12.
				Sprite_Weapon.spriteName = "c_"+Numb;
				Sprite_Weapon.color = Color.white;

				if(DataManager.Instance.gameData.Skin_Book_Reward[Numb])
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
				OB_ACTIVE.SetActive (false);
				OB_LOCKED.SetActive (true);
			}
		}else{
			OB_ACTIVE.SetActive (false);
			OB_LOCKED.SetActive (true);
		}
	}
	#endregion
}
