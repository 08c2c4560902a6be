/*
 * Fills one weapon row of the lobby inventory each time it is enabled, with Numb as the inventory
 * slot. The row hides its active part when the slot holds weapon 0. Otherwise it shows the
 * weapon's name, a +plus label when the plus is nonzero, and the lock mark.
 */
using UnityEngine;

public class Lobby_GunInven : MonoBehaviour
{
	public int Numb;
	public UILabel Label_Name;
	public UILabel Label_Plus;
	public GameObject OB_ACTIVE;
	public GameObject OB_LOCKED;

	void OnEnable()
	{
		SetUI_Img ();
	}

	#region Set UI Weapon
	// row 0 is the weapon equipped on the top tab's hero or mercenary, rows 1.. the inventory's slots
	void SetUI_Img()
	{
		GameData gd = DataManager.Instance.gameData;
		int top = GameScript_UI_Weapon.instance.State_Weapon_Top;
		int w = gd.Weapon_Inven[Numb];
		int plus = gd.Weapon_Inven_Plus[Numb];
		bool locked = gd.Weapon_Inven_Locked[Numb];

		if(Numb == 0)
		{
			// For row 0, top 0 reads the hero's equipped arrays and top k reads the friend arrays
			// at k-1, so top 2 reads Weapon_Friend_Equiped[1].
			w = top == 0 ? gd.Weapon_Equiped[0] : gd.Weapon_Friend_Equiped[top - 1];
			plus = top == 0 ? gd.Weapon_Equiped_Plus[0] : gd.Weapon_Friend_Equiped_Plus[top - 1];
			locked = top == 0 ? gd.Weapon_Equiped_Locked[0] : gd.Weapon_Friend_Equiped_Locked[top - 1];
		}

		OB_ACTIVE.SetActive (w != 0);
		if(w == 0)
			return;

		Label_Name.text = string.Empty + DataTableManager.Instance.GetWeaponName(w);
		Label_Plus.text = plus == 0 ? string.Empty : "+" + plus;
		OB_LOCKED.SetActive (locked);
	}
	#endregion
}
