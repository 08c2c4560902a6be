/*
 * Runs a weapon inventory screen and the lobby helper characters around it. It reads and writes
 * the saved game data through the DataManager singleton. State_Weapon_Top picks one of three
 * equipped slots as the comparison baseline. State_Weapon_Inven_Number picks an inventory slot,
 * where 0 means the equipped weapon itself. SetUI_Weapon turns these two values into the cached
 * w_* fields and State_Selected_Type, which the upgrade, Sp, break and lock handlers then read, so
 * it must run for the current selection before those handlers. Each handler edits gameData, saves
 * through GameScript_GSM, and then refreshes the character holding the weapon or the open screen.
 */
using System;
using UnityEngine;

public class GameScript_UI_Weapon : MonoBehaviour
{
	/// <summary>
	/// Publishes this component as the static instance and resets both selection values to 0. The
	/// first SetUI_Weapon call therefore shows Weapon_Equiped[0] as both the inspected weapon and
	/// the baseline.
	/// </summary>
	private void Awake()
	{
		GameScript_UI_Weapon.instance = this;
		this.State_Weapon_Inven_Number = 0;
		this.State_Weapon_Top = 0;
	}

	/// <summary>
	/// Builds the friend and robot objects once at start. tocraft_robot calls SetRobot_Ob again
	/// after it unlocks a robot.
	/// </summary>
	private void Start()
	{
		this.SetFriend_Ob();
		this.SetRobot_Ob();
	}

	/// <summary>
	/// For each of the two friend slots, an unlocked friend is activated, told to load its skin,
	/// and given its flag from Friend_Active; a locked friend is hidden. Friend_Ob, Friend_Unlock
	/// and Friend_Active each need at least two entries. DontRequireReceiver keeps a missing
	/// handler from logging an error.
	/// </summary>
	public void SetFriend_Ob()
	{
		if (Singleton<DataManager>.Instance.gameData.Friend_Unlock[0])
		{
			this.Friend_Ob[0].SetActive(true);
			this.Friend_Ob[0].SendMessage("SetPlayerSkinData", SendMessageOptions.DontRequireReceiver);
			this.Friend_Ob[0].SendMessage("Active_This", Singleton<DataManager>.Instance.gameData.Friend_Active[0], SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			this.Friend_Ob[0].SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.Friend_Unlock[1])
		{
			this.Friend_Ob[1].SetActive(true);
			this.Friend_Ob[1].SendMessage("SetPlayerSkinData", SendMessageOptions.DontRequireReceiver);
			this.Friend_Ob[1].SendMessage("Active_This", Singleton<DataManager>.Instance.gameData.Friend_Active[1], SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			this.Friend_Ob[1].SetActive(false);
		}
	}

	/// <summary>
	/// Same pattern as SetFriend_Ob for four robot slots, indexed 0 to 3 in Robot_Unlock,
	/// Robot_Active and Robot_Ob, sending SetTurret instead of a skin message. All three arrays
	/// need at least four entries.
	/// </summary>
	public void SetRobot_Ob()
	{
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[0])
		{
			this.Robot_Ob[0].SetActive(true);
			this.Robot_Ob[0].SendMessage("SetTurret", SendMessageOptions.DontRequireReceiver);
			this.Robot_Ob[0].SendMessage("Active_This", Singleton<DataManager>.Instance.gameData.Robot_Active[0], SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			this.Robot_Ob[0].SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[1])
		{
			this.Robot_Ob[1].SetActive(true);
			this.Robot_Ob[1].SendMessage("SetTurret", SendMessageOptions.DontRequireReceiver);
			this.Robot_Ob[1].SendMessage("Active_This", Singleton<DataManager>.Instance.gameData.Robot_Active[1], SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			this.Robot_Ob[1].SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[2])
		{
			this.Robot_Ob[2].SetActive(true);
			this.Robot_Ob[2].SendMessage("SetTurret", SendMessageOptions.DontRequireReceiver);
			this.Robot_Ob[2].SendMessage("Active_This", Singleton<DataManager>.Instance.gameData.Robot_Active[2], SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			this.Robot_Ob[2].SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[3])
		{
			this.Robot_Ob[3].SetActive(true);
			this.Robot_Ob[3].SendMessage("SetTurret", SendMessageOptions.DontRequireReceiver);
			this.Robot_Ob[3].SendMessage("Active_This", Singleton<DataManager>.Instance.gameData.Robot_Active[3], SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			this.Robot_Ob[3].SetActive(false);
		}
	}

	/// <summary>
	/// Recomputes everything shown for the current selection. Slots 0 to 2 of w_numb_ins and
	/// w_plus_ins hold the three equipped weapons for the side icons. Slot 3 holds the weapon being
	/// inspected: the inventory entry when State_Weapon_Inven_Number is nonzero, otherwise the
	/// equipped slot named by State_Weapon_Top. The same switch records State_Selected_Type, the
	/// lock flag and the Sp value, which later handlers use to know which gameData array to write.
	/// </summary>
	public void SetUI_Weapon()
	{
		// Cached values are cleared first so that a branch which does not set one cannot show the
		// previous selection's value. Slot 3 is then refilled by the switch below.
		this.w_lock = false;
		this.w_numb_ins[0] = Singleton<DataManager>.Instance.gameData.Weapon_Equiped[0];
		this.w_numb_ins[1] = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped[0];
		this.w_numb_ins[2] = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped[1];
		this.w_numb_ins[3] = 0;
		this.w_plus_ins[0] = Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Plus[0];
		this.w_plus_ins[1] = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Plus[0];
		this.w_plus_ins[2] = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Plus[1];
		this.w_plus_ins[3] = 0;
		this.w_star = 0;
		this.w_sp = 0;
		this.damage_ins_ = 0;
		this.ammo_ins_ = 0;
		this.at_speed_ins_ = 0f;
		this.reload_time_ins_ = 0f;
		this.damage_plus_ins_ = 0;
		this.damage_diffience = 0;
		// A State_Weapon_Top outside 0 to 2 matches no case. Slot 3 then stays at weapon index 0,
		// and State_Selected_Type and the dif_* baseline keep their previous values.
		switch (this.State_Weapon_Top)
		{
		case 0:
			// Check_Weapon_Inven never fills inventory index 0, so 0 here means "show the equipped
			// weapon". State_Selected_Type 3 marks a weapon owned by the inventory arrays.
			if (this.State_Weapon_Inven_Number != 0)
			{
				this.w_numb_ins[3] = Singleton<DataManager>.Instance.gameData.Weapon_Inven[this.State_Weapon_Inven_Number];
				this.w_plus_ins[3] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[this.State_Weapon_Inven_Number];
				this.State_Selected_Type = 3;
				this.w_lock = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Locked[this.State_Weapon_Inven_Number];
				this.w_sp = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[this.State_Weapon_Inven_Number];
			}
			else
			{
				this.w_numb_ins[3] = Singleton<DataManager>.Instance.gameData.Weapon_Equiped[0];
				this.w_plus_ins[3] = Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Plus[0];
				this.State_Selected_Type = 0;
				this.w_lock = Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Locked[0];
				this.w_sp = Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Sp[0];
			}
			// Whichever weapon is inspected, the damage baseline is the weapon equipped in this
			// top slot. That lets an inventory weapon be compared with what it would replace.
			this.dif_weapon_index_default = Singleton<DataManager>.Instance.gameData.Weapon_Equiped[0];
			this.dif_plus_default = Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Plus[0];
			break;
		case 1:
			if (this.State_Weapon_Inven_Number != 0)
			{
				this.w_numb_ins[3] = Singleton<DataManager>.Instance.gameData.Weapon_Inven[this.State_Weapon_Inven_Number];
				this.w_plus_ins[3] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[this.State_Weapon_Inven_Number];
				this.State_Selected_Type = 3;
				this.w_lock = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Locked[this.State_Weapon_Inven_Number];
				this.w_sp = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[this.State_Weapon_Inven_Number];
			}
			else
			{
				this.w_numb_ins[3] = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped[0];
				this.w_plus_ins[3] = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Plus[0];
				this.State_Selected_Type = 1;
				this.w_lock = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Locked[0];
				this.w_sp = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Sp[0];
			}
			// Baseline for top slot 1 is friend slot 0's equipped weapon and its plus level.
			this.dif_weapon_index_default = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped[0];
			this.dif_plus_default = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Plus[0];
			break;
		case 2:
			if (this.State_Weapon_Inven_Number != 0)
			{
				this.w_numb_ins[3] = Singleton<DataManager>.Instance.gameData.Weapon_Inven[this.State_Weapon_Inven_Number];
				this.w_plus_ins[3] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[this.State_Weapon_Inven_Number];
				this.State_Selected_Type = 3;
				this.w_lock = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Locked[this.State_Weapon_Inven_Number];
				this.w_sp = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[this.State_Weapon_Inven_Number];
			}
			else
			{
				this.w_numb_ins[3] = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped[1];
				this.w_plus_ins[3] = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Plus[1];
				this.State_Selected_Type = 2;
				this.w_lock = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Locked[1];
				this.w_sp = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Sp[1];
			}
			// Baseline for top slot 2 is friend slot 1's equipped weapon and its plus level.
			this.dif_weapon_index_default = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped[1];
			this.dif_plus_default = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Plus[1];
			break;
		}
		// Base stats come from the weapon table row of the inspected weapon. Bonus damage is
		// derived separately from base damage and plus level, so the label can show "base +
		// bonus".
		this.w_star = DataTableManager.Instance.refWeapons[this.w_numb_ins[3]].W_STAR;
		this.damage_ins_ = DataTableManager.Instance.refWeapons[this.w_numb_ins[3]].W_DAMAGE;
		this.ammo_ins_ = DataTableManager.Instance.refWeapons[this.w_numb_ins[3]].W_BULLET;
		this.at_speed_ins_ = DataTableManager.Instance.refWeapons[this.w_numb_ins[3]].W_AT_SPEED;
		this.reload_time_ins_ = DataTableManager.Instance.refWeapons[this.w_numb_ins[3]].W_RELOADTIME;
		this.damage_plus_ins_ = DataBaseScript.instance.GetPlusDamage_Weapons(this.damage_ins_, this.w_plus_ins[3]);
		// The baseline's total damage is built the same way, from its table row and its own plus
		// level.
		this.dif_damage_default = DataTableManager.Instance.refWeapons[this.dif_weapon_index_default].W_DAMAGE;
		this.dif_damage_plus_ins_default = DataBaseScript.instance.GetPlusDamage_Weapons(this.dif_damage_default, this.dif_plus_default);
		this.Label_Weapon_Name.text = string.Empty + DataTableManager.Instance.GetWeaponName(this.w_numb_ins[3]);
		this.Label_Weapon_Name.color = DataBaseScript.instance.Get_Color_Star(this.w_star);
		this.Label_Weapon_Ability[0].text = string.Empty + this.damage_ins_;
		this.Label_Weapon_Ability[1].text = string.Empty + this.ammo_ins_;
		this.Label_Weapon_Ability[2].text = string.Empty + this.at_speed_ins_;
		this.Label_Weapon_Ability[3].text = string.Empty + this.reload_time_ins_ + string.Empty;
		// When there is bonus damage, the damage label is rebuilt as base damage, an NGUI colour
		// tag, then " + " and the bonus. For example, 120 and 30 become "120", the tag, then " +
		// 30".
		if (this.damage_plus_ins_ != 0)
		{
			this.Label_Weapon_Ability[0].text = string.Concat(new object[]
			{
				string.Empty,
				this.damage_ins_,
				"[6699FF] + ",
				this.damage_plus_ins_
			});
		}
		// Difference of total damages. Inspected 120+30 against baseline 100+20 gives +30, shown
		// green with the up object. The reverse gives -30, shown as "30" in red with the down
		// object. When the equipped weapon itself is inspected, both sides match, the difference
		// is 0 and the label is hidden.
		this.damage_diffience = this.damage_ins_ + this.damage_plus_ins_ - (this.dif_damage_default + this.dif_damage_plus_ins_default);
		if (this.damage_diffience != 0)
		{
			this.LABEL_UP_DOWN_DAMAGE.gameObject.SetActive(true);
			if (this.damage_diffience > 0)
			{
				this.OB_UP_DAMAGE.SetActive(true);
				this.OB_DOWN_DAMAGE.SetActive(false);
				this.LABEL_UP_DOWN_DAMAGE.text = string.Empty + this.damage_diffience;
				this.LABEL_UP_DOWN_DAMAGE.color = Color.green;
			}
			else
			{
				this.OB_UP_DAMAGE.SetActive(false);
				this.OB_DOWN_DAMAGE.SetActive(true);
				// Negated so the label shows a magnitude; the down object and red colour carry the
				// sign.
				this.LABEL_UP_DOWN_DAMAGE.text = string.Empty + this.damage_diffience * -1;
				this.LABEL_UP_DOWN_DAMAGE.color = Color.red;
			}
		}
		else
		{
			this.LABEL_UP_DOWN_DAMAGE.gameObject.SetActive(false);
		}
		// An Sp of 0 hides the Sp panel. Any other value is turned into display text by
		// DataBaseScript and written to ability label 4.
		if (this.w_sp == 0)
		{
			this.UIOB_SP_VIEW.SetActive(false);
		}
		else
		{
			this.UIOB_SP_VIEW.SetActive(true);
			this.Label_Weapon_Ability[4].text = string.Empty + DataBaseScript.instance.Get_String_Sp_By_Num(this.w_sp);
		}
		// Icon sprite names are "g" followed by the weapon table index; for example, weapon 17
		// uses sprite "g17".
		this.Sprite_Weapon_Icon[0].spriteName = "g" + this.w_numb_ins[0];
		this.Sprite_Weapon_Icon[1].spriteName = "g" + this.w_numb_ins[1];
		this.Sprite_Weapon_Icon[2].spriteName = "g" + this.w_numb_ins[2];
		this.Sprite_Weapon_Icon[3].spriteName = "g" + this.w_numb_ins[3];
		for (int i = 0; i < 4; i++)
		{
			this.Sprite_Weapon_Icon[i].spriteName = "g" + this.w_numb_ins[i];
			this.Label_Weapon_Plus[i].text = "+" + this.w_plus_ins[i];
			// A plus level of 0 shows an empty label instead of "+0".
			if (this.w_plus_ins[i] == 0)
			{
				this.Label_Weapon_Plus[i].text = string.Empty;
			}
		}
		this.StarOb.SendMessage("SetStar", this.w_star, SendMessageOptions.DontRequireReceiver);
		this.Sprite_Weapon_Frame[0].color = DataBaseScript.instance.Get_Color_Star(this.w_star);
		this.Sprite_Weapon_Frame[1].color = DataBaseScript.instance.Get_Color_Star(this.w_star);
		// Equip is offered only for inventory weapons. An equipped weapon shows the equipped
		// marker and gets no sell button.
		if (this.State_Weapon_Inven_Number == 0)
		{
			this.BTN_EQUIP.SetActive(false);
			this.BTN_EQUIPED.SetActive(true);
			this.BTN_SELL.SetActive(false);
		}
		else
		{
			this.BTN_EQUIP.SetActive(true);
			this.BTN_EQUIPED.SetActive(false);
		}
		// The upgrade button stays until the plus level reaches MAX_GUN_UPGRADE, then the
		// max-level marker replaces it.
		if (this.w_plus_ins[3] < DataBaseScript.instance.MAX_GUN_UPGRADE)
		{
			this.BTN_UPGRADE.SetActive(true);
			this.BTN_MAXLV.SetActive(false);
		}
		else
		{
			this.BTN_UPGRADE.SetActive(false);
			this.BTN_MAXLV.SetActive(true);
		}
		// Sp change needs plus 10 or more and an unlocked weapon. For example, +9 hides the
		// button, +10 unlocked shows it, and +12 locked hides it.
		if (this.w_plus_ins[3] < 10)
		{
			this.BTN_CHANGESP.SetActive(false);
		}
		else if (this.w_lock)
		{
			this.BTN_CHANGESP.SetActive(false);
		}
		else
		{
			this.BTN_CHANGESP.SetActive(true);
		}
		// A locked weapon hides the sell button and shows the locked sprite. An unlocked one can
		// be sold only when it comes from the inventory.
		if (this.w_lock)
		{
			this.BTN_SELL.SetActive(false);
			this.SPRITE_LOCK_BTN.SetActive(false);
			this.SPRITE_LOCKED.SetActive(true);
		}
		else
		{
			if (this.State_Weapon_Inven_Number == 0)
			{
				this.BTN_SELL.SetActive(false);
			}
			else
			{
				this.BTN_SELL.SetActive(true);
			}
			this.SPRITE_LOCK_BTN.SetActive(true);
			this.SPRITE_LOCKED.SetActive(false);
		}
		// Runs last so the inventory panel rebuilds itself after every value above has been
		// written.
		this.SetUI_ON_OFF_UI();
	}

	/// <summary>
	/// Fills the break popup from the cached slot 3 values, so SetUI_Weapon must have run for the
	/// same selection. Material sprites are "m_" followed by the index DataBaseScript picks for the
	/// weapon's star.
	/// </summary>
	public void SetUI_Weapon_Break()
	{
		this.SP_BU_Weapon.spriteName = "g" + this.w_numb_ins[3];
		this.OB_BU_Weapon_Star.SendMessage("SetStar", this.w_star, SendMessageOptions.DontRequireReceiver);
		this.Label_BU_Weapon_Plus.text = "+" + this.w_plus_ins[3];
		this.Label_BU_Weapon_Name.text = string.Empty + DataTableManager.Instance.GetWeaponName(this.w_numb_ins[3]);
		this.Label_BU_Weapon_Name.color = DataBaseScript.instance.Get_Color_Star(this.w_star);
		this.SP_BU_WB_M1.spriteName = "m_" + DataBaseScript.instance.GetMat_Break_Weapon_Index(this.w_star);
		this.SP_BU_WB_M2.spriteName = "m_" + DataBaseScript.instance.GetMat_Break_Weapon_Index(this.w_star);
		this.Label_BU_WB_M1_NUMB.text = "1";
		// Second material shows a range from half the maximum, by integer division, up to the
		// maximum. For example, a maximum of 7 gives "3 ~ 7".
		this.Label_BU_WB_M2_NUMB.text = string.Concat(new object[]
		{
			DataBaseScript.instance.GetMat_Break_Weapon_Max(this.w_star, this.w_plus_ins[3])[1] / 2,
			" ~ ",
			DataBaseScript.instance.GetMat_Break_Weapon_Max(this.w_star, this.w_plus_ins[3])[1]
		});
	}

	/// <summary>
	/// Fills the upgrade popup with current and next plus, held material count, damage before and
	/// after, and which bulk options apply. Buttons short of material are dimmed with alpha 0.5 but
	/// stay active, so each upgrade handler rechecks the count itself.
	/// </summary>
	public void SetUI_Weapon_Upgrade()
	{
		this.SP_UU_Weapon_1.spriteName = "g" + this.w_numb_ins[3];
		this.SP_UU_Weapon_2.spriteName = "g" + this.w_numb_ins[3];
		this.OB_UU_Weapon_Star_1.SendMessage("SetStar", this.w_star, SendMessageOptions.DontRequireReceiver);
		this.OB_UU_Weapon_Star_2.SendMessage("SetStar", this.w_star, SendMessageOptions.DontRequireReceiver);
		this.Label_UU_Weapon_Plus_1.text = "+" + this.w_plus_ins[3];
		this.Label_UU_Weapon_Plus_2.text = "+" + (this.w_plus_ins[3] + 1);
		this.Label_UU_Weapon_Name.text = string.Empty + DataTableManager.Instance.GetWeaponName(this.w_numb_ins[3]);
		this.Label_UU_Weapon_Name.color = DataBaseScript.instance.Get_Color_Star(this.w_star);
		this.SP_UU_MAT.spriteName = "m_" + DataBaseScript.instance.GetMat_Break_Weapon_Index(this.w_star);
		// Cost first, then the held count of that material in parentheses; for example, "1 (5)".
		this.Label_UU_MAT_NUMB.text = "1 (" + GameScript_GSM.instance.Now_Material(DataBaseScript.instance.GetMat_Break_Weapon_Index(this.w_star)) + ")";
		// Damage now and at the next plus level, both computed by DataBaseScript from weapon index
		// and plus, joined by an arrow and a colour tag.
		this.Label_UU_Dam.text = string.Concat(new object[]
		{
			string.Empty,
			DataBaseScript.instance.GetDamage_Weapons(this.w_numb_ins[3], this.w_plus_ins[3]),
			" -> [99FF66]",
			DataBaseScript.instance.GetDamage_Weapons(this.w_numb_ins[3], this.w_plus_ins[3] + 1)
		});
		this.Label_UU_Ammo.text = string.Empty + this.ammo_ins_;
		this.Label_UU_FireRate.text = string.Empty + this.at_speed_ins_;
		this.Label_UU_Reload.text = string.Empty + this.reload_time_ins_ + string.Empty;
		if (GameScript_GSM.instance.Now_Material(DataBaseScript.instance.GetMat_Break_Weapon_Index(this.w_star)) >= 1)
		{
			this.SP_UU_UPGRADE_BTN.alpha = 1f;
		}
		else
		{
			this.SP_UU_UPGRADE_BTN.alpha = 0.5f;
		}
		// The x10 option appears from +9 upward; the +4 option below appears only at +0.
		if (this.w_plus_ins[3] >= 9)
		{
			this.BTN_UU_UPGRADE_x10.SetActive(true);
			this.SP_UU_MAT_x10.spriteName = "m_" + DataBaseScript.instance.GetMat_Break_Weapon_Index(this.w_star);
			this.Label_UU_MAT_NUMB_x10.text = "10 (" + GameScript_GSM.instance.Now_Material(DataBaseScript.instance.GetMat_Break_Weapon_Index(this.w_star)) + ")";
			if (GameScript_GSM.instance.Now_Material(DataBaseScript.instance.GetMat_Break_Weapon_Index(this.w_star)) >= 10)
			{
				this.SP_UU_UPGRADE_BTN_x10.alpha = 1f;
			}
			else
			{
				this.SP_UU_UPGRADE_BTN_x10.alpha = 0.5f;
			}
		}
		else
		{
			this.BTN_UU_UPGRADE_x10.SetActive(false);
		}
		if (this.w_plus_ins[3] == 0)
		{
			this.BTN_UU_UPGRADE_4.SetActive(true);
			this.SP_UU_MAT_4.spriteName = "m_" + DataBaseScript.instance.GetMat_Break_Weapon_Index(this.w_star);
			this.Label_UU_MAT_NUMB_4.text = "4 (" + GameScript_GSM.instance.Now_Material(DataBaseScript.instance.GetMat_Break_Weapon_Index(this.w_star)) + ")";
			if (GameScript_GSM.instance.Now_Material(DataBaseScript.instance.GetMat_Break_Weapon_Index(this.w_star)) >= 4)
			{
				this.SP_UU_UPGRADE_BTN_4.alpha = 1f;
			}
			else
			{
				this.SP_UU_UPGRADE_BTN_4.alpha = 0.5f;
			}
		}
		else
		{
			this.BTN_UU_UPGRADE_4.SetActive(false);
		}
		// Base chance plus five bonuses, each a share of the base. Base 5000 with a silver bonus
		// of 10 and an accessory bonus of 3 adds 500 and 150, since each term truncates on its
		// own. The first label shows (5000+650)/100 = 56%, with integer division dropping the
		// fraction. The x10 label shows the float 565%.
		int weapon_Upgrade_Persent = DataBaseScript.instance.GetWeapon_Upgrade_Persent(this.w_star, this.w_plus_ins[3]);
		int bonus_Persent = (int)((float)weapon_Upgrade_Persent * DataBaseScript.instance.GetData_Ability_W_Upgrade_sliver_Now() / 100f) + weapon_Upgrade_Persent * DataBaseScript.instance.Get_Data_Acc_WP_UPGRADE_Per() / 100 + weapon_Upgrade_Persent * DataBaseScript.instance.GetData_SkinCL_Added_UPGRADE_PERSENT_Now() / 100 + weapon_Upgrade_Persent * DataBaseScript.instance.Get_Data_Manual_WP_UPGRADE_Per() / 100 + weapon_Upgrade_Persent * DataBaseScript.instance.GetData_Drone_Added_Weapon_Upgrade_Per_Now() / 100;
		this.Label_Upgrade_Persent.text = (weapon_Upgrade_Persent + bonus_Persent) / 100 + "%";
		this.Label_Upgrade_Persent_10x.text = (float)(weapon_Upgrade_Persent + bonus_Persent) * 0.1f + "%";
		// At exactly +9 a single success reaches +10, where toupgrade_end assigns a new Sp, so the
		// Sp preview is shown only at that level.
		if (this.w_plus_ins[3] == 9)
		{
			this.UIOB_SP_VIEW_UPGRADE.SetActive(true);
		}
		else
		{
			this.UIOB_SP_VIEW_UPGRADE.SetActive(false);
		}
	}

	/// <summary>
	/// Fills the Sp change popup. The current Sp is read fresh from gameData through
	/// State_Selected_Type, not from the cached w_sp.
	/// </summary>
	public void SetUI_Weapon_ChangeSp()
	{
		this.SP_SP_CHANGE_Weapon.spriteName = "g" + this.w_numb_ins[3];
		this.OB_SP_CHANGE_Weapon_Star.SendMessage("SetStar", this.w_star, SendMessageOptions.DontRequireReceiver);
		this.Label_SP_CHANGE_Weapon_Plus.text = "+" + this.w_plus_ins[3];
		this.Label_SP_CHANGE_Weapon_Name.text = string.Empty + DataTableManager.Instance.GetWeaponName(this.w_numb_ins[3]);
		this.Label_SP_CHANGE_Weapon_Name.color = DataBaseScript.instance.Get_Color_Star(this.w_star);
		this.SP_SP_FLAME_CHANGE_Weapon[0].color = DataBaseScript.instance.Get_Color_Star(this.w_star);
		this.SP_SP_FLAME_CHANGE_Weapon[1].color = DataBaseScript.instance.Get_Color_Star(this.w_star);
		int now_sp = 0;
		switch (this.State_Selected_Type)
		{
		case 0:
			now_sp = Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Sp[0];
			break;
		case 1:
			now_sp = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Sp[0];
			break;
		case 2:
			now_sp = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Sp[1];
			break;
		case 3:
			now_sp = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[this.State_Weapon_Inven_Number];
			break;
		}
		this.Label_SP_CHANGE_Weapon_NOWSP.text = string.Empty + DataBaseScript.instance.Get_String_Sp_By_Num(now_sp);
		// With Sp 0 the popup shows BTN_SP_CHANGE_END_BUG in place of BTN_SP_CHANGE_END; otherwise
		// it shows the normal button.
		if (now_sp == 0)
		{
			this.BTN_SP_CHANGE_END.SetActive(false);
			this.BTN_SP_CHANGE_END_BUG.SetActive(true);
		}
		else
		{
			this.BTN_SP_CHANGE_END.SetActive(true);
			this.BTN_SP_CHANGE_END_BUG.SetActive(false);
		}
	}

	/// <summary>
	/// Deactivating and then reactivating in the same call makes Unity run OnDisable and then
	/// OnEnable on the panel's components, so they rebuild from the current data.
	/// </summary>
	public void SetUI_ON_OFF_UI()
	{
		this.UI_INVEN.SetActive(false);
		this.UI_INVEN.SetActive(true);
	}

	/// <summary>
	/// Handles a pick in the inventory list. Picking the index already shown returns early with no
	/// refresh and no click sound.
	/// </summary>
	private void select_weapon(int invennumb_)
	{
		if (invennumb_ == this.State_Weapon_Inven_Number)
		{
			return;
		}
		this.State_Weapon_Inven_Number = invennumb_;
		this.SetUI_Weapon();
		EffectManager.instance.AudioPlay_Click(0);
	}

	private void Update()
	{
	}

	/// <summary>
	/// Rerolls the inspected weapon's Sp for 100 gems and returns silently when fewer are held. The
	/// new value goes to the array named by State_Selected_Type. The visible holder is then
	/// refreshed: the lobby hero for Weapon_Equiped, a friend object for a friend slot, and nothing
	/// for an inventory weapon.
	/// </summary>
	private void touchange_end()
	{
		if (GameScript_GSM.instance.Now_Gem() < 100)
		{
			return;
		}
		GameScript_GSM.instance.Minus_Gem(100);
		int new_sp = DataBaseScript.instance.Get_Num_Sp_By_Upgrade();
		switch (this.State_Selected_Type)
		{
		case 0:
			Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Sp[0] = new_sp;
			break;
		case 1:
			Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Sp[0] = new_sp;
			break;
		case 2:
			Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Sp[1] = new_sp;
			break;
		case 3:
			Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[this.State_Weapon_Inven_Number] = new_sp;
			break;
		}
		// Saved before the holders and the popup are refreshed.
		GameScript_GSM.instance.PlayerData_Save();
		switch (this.State_Selected_Type)
		{
		case 0:
			Player_Hero_Lobby.instance.SetPlayer_Gun();
			break;
		case 1:
			this.Friend_Ob[0].SendMessage("SetPlayer_Gun", SendMessageOptions.DontRequireReceiver);
			break;
		case 2:
			this.Friend_Ob[1].SendMessage("SetPlayer_Gun", SendMessageOptions.DontRequireReceiver);
			break;
		case 3:
			break;
		}
		UIEF_W_Script.instance.Make_UI_Effect(1);
		// Closes the popup through GameScript_UI, then SetUI_Weapon rebuilds the panel so it shows
		// the new Sp.
		GameScript_UI.instance.SelectInven_2_break_close();
		this.SetUI_Weapon();
		EffectManager.instance.AudioPlay_Success(0);
	}

	/// <summary>
	/// Same reroll, save and refresh as touchange_end, with no gem check and no gem charge.
	/// </summary>
	private void touchange_end_bug()
	{
		int new_sp = DataBaseScript.instance.Get_Num_Sp_By_Upgrade();
		switch (this.State_Selected_Type)
		{
		case 0:
			Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Sp[0] = new_sp;
			break;
		case 1:
			Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Sp[0] = new_sp;
			break;
		case 2:
			Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Sp[1] = new_sp;
			break;
		case 3:
			Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[this.State_Weapon_Inven_Number] = new_sp;
			break;
		}
		GameScript_GSM.instance.PlayerData_Save();
		switch (this.State_Selected_Type)
		{
		case 0:
			Player_Hero_Lobby.instance.SetPlayer_Gun();
			break;
		case 1:
			this.Friend_Ob[0].SendMessage("SetPlayer_Gun", SendMessageOptions.DontRequireReceiver);
			break;
		case 2:
			this.Friend_Ob[1].SendMessage("SetPlayer_Gun", SendMessageOptions.DontRequireReceiver);
			break;
		case 3:
			break;
		}
		UIEF_W_Script.instance.Make_UI_Effect(1);
		GameScript_UI.instance.SelectInven_2_break_close();
		this.SetUI_Weapon();
		EffectManager.instance.AudioPlay_Success(0);
	}

	/// <summary>
	/// Opens the upgrade popup through GameScript_UI; the popup's contents come from
	/// SetUI_Weapon_Upgrade.
	/// </summary>
	private void toupgrade()
	{
		GameScript_UI.instance.SelectInven_2_Upgrade_on();
	}

	/// <summary>
	/// Fixed +4 for 4 materials, with no random roll. The result message always uses prefab 1. The
	/// matching button appears only at +0, so the usual outcome is +0 to +4.
	/// </summary>
	private void toupgrade_end_4()
	{
		if (GameScript_GSM.instance.Now_Material(DataBaseScript.instance.GetMat_Break_Weapon_Index(this.w_star)) >= 4)
		{
			GameScript_GSM.instance.Minus_Material(DataBaseScript.instance.GetMat_Break_Weapon_Index(this.w_star), 4);
			int message_index = 1;
			int plus_added = 0;
			plus_added = 4;
			switch (this.State_Selected_Type)
			{
			case 0:
				Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Plus[0] += plus_added;
				break;
			case 1:
				Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Plus[0] += plus_added;
				break;
			case 2:
				Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Plus[1] += plus_added;
				break;
			case 3:
				Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[this.State_Weapon_Inven_Number] += plus_added;
				break;
			}
			GameScript_GSM.instance.PlayerData_Save();
			// Result layout is weapon index, old plus, new plus. w_plus_ins[3] still holds the
			// pre-upgrade value cached by SetUI_Weapon, so +0 gives {weapon, 0, 4}.
			int[] upgrade_result = new int[3];
			upgrade_result[0] = this.w_numb_ins[3];
			upgrade_result[1] = this.w_plus_ins[3];
			upgrade_result[2] = this.w_plus_ins[3] + plus_added;
			GameObject message_ob = UnityEngine.Object.Instantiate<GameObject>(EffectManager.instance.SystemMessageOb_Weapon_Upgrade[message_index]);
			message_ob.SendMessage("GetNum_", upgrade_result, SendMessageOptions.DontRequireReceiver);
			GameScript_UI.instance.toclose();
			switch (this.State_Selected_Type)
			{
			case 0:
				Player_Hero_Lobby.instance.SetPlayer_Gun();
				break;
			case 1:
				this.Friend_Ob[0].SendMessage("SetPlayer_Gun", SendMessageOptions.DontRequireReceiver);
				break;
			case 2:
				this.Friend_Ob[1].SendMessage("SetPlayer_Gun", SendMessageOptions.DontRequireReceiver);
				break;
			case 3:
				break;
			}
			UIEF_W_Script.instance.Make_UI_Effect(1);
		}
	}

	/// <summary>
	/// Single upgrade for 1 material. GetWeapon_Upgrade_Success yields 0, 1 or 2. That value is
	/// both the plus gain and the index into SystemMessageOb_Weapon_Upgrade, so that array needs at
	/// least three prefabs.
	/// </summary>
	private void toupgrade_end()
	{
		if (GameScript_GSM.instance.Now_Material(DataBaseScript.instance.GetMat_Break_Weapon_Index(this.w_star)) >= 1)
		{
			GameScript_GSM.instance.Minus_Material(DataBaseScript.instance.GetMat_Break_Weapon_Index(this.w_star), 1);
			int weapon_Upgrade_Success = DataBaseScript.instance.GetWeapon_Upgrade_Success(this.w_star, this.w_plus_ins[3]);
			int plus_added = 0;
			int new_sp = 0;
			int plus_result = 0;
			// Any other result leaves plus_added at 0 while still spending the material.
			switch (weapon_Upgrade_Success)
			{
			case 0:
				plus_added = 0;
				break;
			case 1:
				plus_added = 1;
				break;
			case 2:
				plus_added = 2;
				break;
			}
			switch (this.State_Selected_Type)
			{
			case 0:
				Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Plus[0] += plus_added;
				break;
			case 1:
				Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Plus[0] += plus_added;
				break;
			case 2:
				Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Plus[1] += plus_added;
				break;
			case 3:
				Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[this.State_Weapon_Inven_Number] += plus_added;
				break;
			}
			// A new Sp is assigned only when this upgrade crosses from below 10 to 10 or more. For
			// example, +9 gaining 1 reaches +10 and gets one, +8 gaining 2 also does, and +10
			// gaining 1 keeps its Sp.
			if (this.w_plus_ins[3] + plus_added >= 10 && this.w_plus_ins[3] < 10)
			{
				new_sp = DataBaseScript.instance.Get_Num_Sp_By_Upgrade();
				switch (this.State_Selected_Type)
				{
				case 0:
					Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Sp[0] = new_sp;
					break;
				case 1:
					Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Sp[0] = new_sp;
					break;
				case 2:
					Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Sp[1] = new_sp;
					break;
				case 3:
					Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[this.State_Weapon_Inven_Number] = new_sp;
					break;
				}
			}
			// Built from the cached pre-upgrade plus, not re-read from gameData.
			plus_result = this.w_plus_ins[3] + plus_added;
			// The lifetime upgrade counter rises on every attempt, including those that gain
			// nothing.
			int infor_Upgrade_Weapon = Singleton<DataManager>.Instance.gameData.Infor_Upgrade_Weapon;
			Singleton<DataManager>.Instance.gameData.Infor_Upgrade_Weapon = infor_Upgrade_Weapon + 1;
			GameScript_GSM.instance.PlayerData_Save();
			int[] upgrade_result = new int[3];
			upgrade_result[0] = this.w_numb_ins[3];
			upgrade_result[1] = this.w_plus_ins[3];
			upgrade_result[2] = this.w_plus_ins[3] + plus_added;
			GameObject message_ob = UnityEngine.Object.Instantiate<GameObject>(EffectManager.instance.SystemMessageOb_Weapon_Upgrade[weapon_Upgrade_Success]);
			message_ob.SendMessage("GetNum_", upgrade_result, SendMessageOptions.DontRequireReceiver);
			// Closes the popup before refreshing the holder, the same order the other handlers
			// use.
			GameScript_UI.instance.toclose();
			switch (this.State_Selected_Type)
			{
			case 0:
				Player_Hero_Lobby.instance.SetPlayer_Gun();
				break;
			case 1:
				this.Friend_Ob[0].SendMessage("SetPlayer_Gun", SendMessageOptions.DontRequireReceiver);
				break;
			case 2:
				this.Friend_Ob[1].SendMessage("SetPlayer_Gun", SendMessageOptions.DontRequireReceiver);
				break;
			case 3:
				break;
			}
			UIEF_W_Script.instance.Make_UI_Effect(1);
			// A cloud save runs only when the result reaches +4 or more; for example, +2 to +3 is
			// saved locally only.
			if (plus_result >= 4)
			{
				Singleton<DataManager>.Instance.SaveData_Cloud();
			}
		}
	}

	/// <summary>
	/// Ten-material upgrade using its own roll, GetWeapon_Upgrade_Success_10x, with the same 0/1/2
	/// gain mapping and message indexing as toupgrade_end.
	/// </summary>
	private void toupgrade_end_x10()
	{
		if (GameScript_GSM.instance.Now_Material(DataBaseScript.instance.GetMat_Break_Weapon_Index(this.w_star)) >= 10)
		{
			GameScript_GSM.instance.Minus_Material(DataBaseScript.instance.GetMat_Break_Weapon_Index(this.w_star), 10);
			int weapon_Upgrade_Success_10x = DataBaseScript.instance.GetWeapon_Upgrade_Success_10x(this.w_star, this.w_plus_ins[3]);
			int plus_added = 0;
			int new_sp = 0;
			int plus_result = 0;
			switch (weapon_Upgrade_Success_10x)
			{
			case 0:
				plus_added = 0;
				break;
			case 1:
				plus_added = 1;
				break;
			case 2:
				plus_added = 2;
				break;
			}
			switch (this.State_Selected_Type)
			{
			case 0:
				Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Plus[0] += plus_added;
				break;
			case 1:
				Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Plus[0] += plus_added;
				break;
			case 2:
				Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Plus[1] += plus_added;
				break;
			case 3:
				Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[this.State_Weapon_Inven_Number] += plus_added;
				break;
			}
			// Here Sp is assigned only when starting from exactly +9. Because this option is
			// offered from +9 upward, a weapon starting at +10 or more never gets a new Sp from
			// it.
			if (this.w_plus_ins[3] + plus_added >= 10 && this.w_plus_ins[3] == 9)
			{
				new_sp = DataBaseScript.instance.Get_Num_Sp_By_Upgrade();
				switch (this.State_Selected_Type)
				{
				case 0:
					Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Sp[0] = new_sp;
					break;
				case 1:
					Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Sp[0] = new_sp;
					break;
				case 2:
					Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Sp[1] = new_sp;
					break;
				case 3:
					Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[this.State_Weapon_Inven_Number] = new_sp;
					break;
				}
			}
			plus_result = this.w_plus_ins[3] + plus_added;
			int infor_Upgrade_Weapon = Singleton<DataManager>.Instance.gameData.Infor_Upgrade_Weapon;
			Singleton<DataManager>.Instance.gameData.Infor_Upgrade_Weapon = infor_Upgrade_Weapon + 1;
			GameScript_GSM.instance.PlayerData_Save();
			int[] upgrade_result = new int[3];
			upgrade_result[0] = this.w_numb_ins[3];
			upgrade_result[1] = this.w_plus_ins[3];
			upgrade_result[2] = this.w_plus_ins[3] + plus_added;
			GameObject message_ob = UnityEngine.Object.Instantiate<GameObject>(EffectManager.instance.SystemMessageOb_Weapon_Upgrade[weapon_Upgrade_Success_10x]);
			message_ob.SendMessage("GetNum_", upgrade_result, SendMessageOptions.DontRequireReceiver);
			GameScript_UI.instance.toclose();
			switch (this.State_Selected_Type)
			{
			case 0:
				Player_Hero_Lobby.instance.SetPlayer_Gun();
				break;
			case 1:
				this.Friend_Ob[0].SendMessage("SetPlayer_Gun", SendMessageOptions.DontRequireReceiver);
				break;
			case 2:
				this.Friend_Ob[1].SendMessage("SetPlayer_Gun", SendMessageOptions.DontRequireReceiver);
				break;
			case 3:
				break;
			}
			UIEF_W_Script.instance.Make_UI_Effect(1);
			if (plus_result >= 4)
			{
				Singleton<DataManager>.Instance.SaveData_Cloud();
			}
		}
	}

	/// <summary>
	/// Opens the Sp change popup, filled by SetUI_Weapon_ChangeSp.
	/// </summary>
	private void tochangesp()
	{
		GameScript_UI.instance.SelectInven_2_ChangeSp_on();
	}

	/// <summary>
	/// Opens the break popup, filled by SetUI_Weapon_Break.
	/// </summary>
	private void tobreak()
	{
		GameScript_UI.instance.SelectInven_2_break_on();
	}

	/// <summary>
	/// Breaks the inspected weapon into materials, only for inventory weapons. Material index and
	/// count come from the cached star and plus, so they are fixed before the inventory is
	/// rearranged.
	/// </summary>
	private void tobreak_end()
	{
		if (this.State_Weapon_Inven_Number != 0)
		{
			int mat_index = DataBaseScript.instance.GetMat_Break_Final(this.w_star, this.w_plus_ins[3])[0];
			int mat_count = DataBaseScript.instance.GetMat_Break_Final(this.w_star, this.w_plus_ins[3])[1];
			// Copies the whole inventory into the scratch buffers, then moves each entry after the
			// removed slot up by one. Breaking slot 2 of [_,A,B,C,D] gives [_,A,C,D,...]. Both
			// loops index the gameData arrays up to 199, so those arrays must hold at least 200
			// entries.
			for (int i = 0; i < this.ins_weapon_inven.Length; i++)
			{
				this.ins_weapon_inven[i] = Singleton<DataManager>.Instance.gameData.Weapon_Inven[i];
				this.ins_weapon_inven_plus[i] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[i];
				this.ins_weapon_inven_lock[i] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Locked[i];
				this.ins_weapon_inven_sp[i] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[i];
			}
			for (int j = this.State_Weapon_Inven_Number; j < this.ins_weapon_inven.Length - 1; j++)
			{
				this.ins_weapon_inven[j] = Singleton<DataManager>.Instance.gameData.Weapon_Inven[j + 1];
				this.ins_weapon_inven_plus[j] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[j + 1];
				this.ins_weapon_inven_lock[j] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Locked[j + 1];
				this.ins_weapon_inven_sp[j] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[j + 1];
			}
			// Writes back only from the removed slot onward; earlier slots are already correct.
			for (int k = this.State_Weapon_Inven_Number; k < this.ins_weapon_inven.Length - 1; k++)
			{
				Singleton<DataManager>.Instance.gameData.Weapon_Inven[k] = this.ins_weapon_inven[k];
				Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[k] = this.ins_weapon_inven_plus[k];
				Singleton<DataManager>.Instance.gameData.Weapon_Inven_Locked[k] = this.ins_weapon_inven_lock[k];
				Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[k] = this.ins_weapon_inven_sp[k];
			}
			// Materials are granted and saved before the result message and the cloud save.
			GameScript_GSM.instance.Plus_Material(mat_index, mat_count);
			GameScript_GSM.instance.PlayerData_Save();
			int[] break_result = new int[2];
			break_result[0] = mat_index;
			break_result[1] = mat_count;
			int message_index = 0;
			// Message prefab 0 is used for a count of exactly 1, prefab 1 for any other count.
			if (mat_count == 1)
			{
				message_index = 0;
			}
			else
			{
				message_index = 1;
			}
			GameObject message_ob = UnityEngine.Object.Instantiate<GameObject>(EffectManager.instance.SystemMessageOb_Weapon_Break[message_index]);
			message_ob.SendMessage("GetNum_", break_result, SendMessageOptions.DontRequireReceiver);
			GameScript_UI.instance.toclose();
			Singleton<DataManager>.Instance.SaveData_Cloud();
		}
	}

	/// <summary>
	/// Flips the lock flag in whichever array owns the inspected weapon. SetUI_Weapon runs before
	/// the save so the lock sprite and sell button update at once.
	/// </summary>
	private void tolock()
	{
		switch (this.State_Selected_Type)
		{
		case 0:
			Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Locked[0] = !Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Locked[0];
			break;
		case 1:
			Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Locked[0] = !Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Locked[0];
			break;
		case 2:
			Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Locked[1] = !Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Locked[1];
			break;
		case 3:
			Singleton<DataManager>.Instance.gameData.Weapon_Inven_Locked[this.State_Weapon_Inven_Number] = !Singleton<DataManager>.Instance.gameData.Weapon_Inven_Locked[this.State_Weapon_Inven_Number];
			break;
		}
		this.SetUI_Weapon();
		GameScript_GSM.instance.PlayerData_Save();
		EffectManager.instance.AudioPlay_Click(0);
	}

	/// <summary>
	/// Moves the chosen inventory weapon into the equipped slot named by State_Weapon_Top. The old
	/// equipped weapon goes to inventory slot 1, and entries before the chosen slot move down one.
	/// With equipped E, inventory [_,A,B,C,D] and slot 3 chosen, the result is [_,E,A,B,D] and C
	/// becomes equipped.
	/// </summary>
	private void toequip()
	{
		// Kept in locals because State_Weapon_Inven_Number is reset to 0 further down.
		int state_Weapon_Inven_Number = this.State_Weapon_Inven_Number;
		int state_Weapon_Top = this.State_Weapon_Top;
		// The scratch buffers hold 200 entries, so the gameData inventory arrays must hold at
		// least that many for these reads and the write-back below.
		for (int i = 0; i < this.ins_weapon_inven.Length; i++)
		{
			this.ins_weapon_inven[i] = Singleton<DataManager>.Instance.gameData.Weapon_Inven[i];
			this.ins_weapon_inven_plus[i] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[i];
			this.ins_weapon_inven_lock[i] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Locked[i];
			this.ins_weapon_inven_sp[i] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[i];
		}
		// The old equipped weapon is placed in scratch slot 1 before the equipped slot is
		// overwritten with the chosen entry's data.
		switch (this.State_Weapon_Top)
		{
		case 0:
			this.ins_weapon_inven[1] = Singleton<DataManager>.Instance.gameData.Weapon_Equiped[0];
			this.ins_weapon_inven_plus[1] = Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Plus[0];
			this.ins_weapon_inven_lock[1] = Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Locked[0];
			this.ins_weapon_inven_sp[1] = Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Sp[0];
			Singleton<DataManager>.Instance.gameData.Weapon_Equiped[0] = Singleton<DataManager>.Instance.gameData.Weapon_Inven[state_Weapon_Inven_Number];
			Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Plus[0] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[state_Weapon_Inven_Number];
			Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Locked[0] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Locked[state_Weapon_Inven_Number];
			Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Sp[0] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[state_Weapon_Inven_Number];
			break;
		case 1:
			this.ins_weapon_inven[1] = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped[0];
			this.ins_weapon_inven_plus[1] = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Plus[0];
			this.ins_weapon_inven_lock[1] = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Locked[0];
			this.ins_weapon_inven_sp[1] = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Sp[0];
			Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped[0] = Singleton<DataManager>.Instance.gameData.Weapon_Inven[state_Weapon_Inven_Number];
			Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Plus[0] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[state_Weapon_Inven_Number];
			Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Locked[0] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Locked[state_Weapon_Inven_Number];
			Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Sp[0] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[state_Weapon_Inven_Number];
			break;
		case 2:
			this.ins_weapon_inven[1] = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped[1];
			this.ins_weapon_inven_plus[1] = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Plus[1];
			this.ins_weapon_inven_lock[1] = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Locked[1];
			this.ins_weapon_inven_sp[1] = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Sp[1];
			Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped[1] = Singleton<DataManager>.Instance.gameData.Weapon_Inven[state_Weapon_Inven_Number];
			Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Plus[1] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[state_Weapon_Inven_Number];
			Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Locked[1] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Locked[state_Weapon_Inven_Number];
			Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Sp[1] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[state_Weapon_Inven_Number];
			break;
		}
		// Copies entries 1 to n-1 into 2 to n; the chosen slot n is overwritten by its
		// predecessor, so the chosen weapon leaves the inventory.
		for (int j = 1; j < state_Weapon_Inven_Number; j++)
		{
			this.ins_weapon_inven[j + 1] = Singleton<DataManager>.Instance.gameData.Weapon_Inven[j];
			this.ins_weapon_inven_plus[j + 1] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[j];
			this.ins_weapon_inven_lock[j + 1] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Locked[j];
			this.ins_weapon_inven_sp[j + 1] = Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[j];
		}
		// Writes back the whole buffer, including slots after the chosen one, which are unchanged
		// copies.
		for (int k = 0; k < this.ins_weapon_inven.Length; k++)
		{
			Singleton<DataManager>.Instance.gameData.Weapon_Inven[k] = this.ins_weapon_inven[k];
			Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[k] = this.ins_weapon_inven_plus[k];
			Singleton<DataManager>.Instance.gameData.Weapon_Inven_Locked[k] = this.ins_weapon_inven_lock[k];
			Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[k] = this.ins_weapon_inven_sp[k];
		}
		// Selection returns to 0 so the refreshed panel shows the newly equipped weapon against
		// itself.
		this.State_Weapon_Inven_Number = 0;
		GameScript_GSM.instance.PlayerData_Save();
		this.SetUI_Weapon();
		// The lobby hero is refreshed on every equip; a friend object is refreshed as well when
		// top slot 1 or 2 changed.
		Player_Hero_Lobby.instance.SetPlayer_Gun();
		EffectManager.instance.AudioPlay_Click(0);
		if (state_Weapon_Top == 1)
		{
			this.Friend_Ob[0].SendMessage("SetPlayer_Gun", SendMessageOptions.DontRequireReceiver);
		}
		else if (state_Weapon_Top == 2)
		{
			this.Friend_Ob[1].SendMessage("SetPlayer_Gun", SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Crafts the weapon selected in GameScript_UI from its table row. Gold and the three material
	/// counts are checked against their costs, and any shortfall returns silently without a
	/// message.
	/// </summary>
	private void tocraft()
	{
		this.weapon_index = GameScript_UI.instance.Craft_Selected_Weapon_Number;
		this.star_this = DataTableManager.Instance.refWeapons[this.weapon_index].W_STAR;
		this.now_gold = GameScript_GSM.instance.Now_Gold();
		this.need_gold = DataTableManager.Instance.refWeapons[this.weapon_index].W_CRAFT_PRICE;
		this.m1_index = DataTableManager.Instance.refWeapons[this.weapon_index].W_M1_INDEX;
		this.m2_index = DataTableManager.Instance.refWeapons[this.weapon_index].W_M2_INDEX;
		this.m3_index = DataTableManager.Instance.refWeapons[this.weapon_index].W_M3_INDEX;
		this.now_m1 = GameScript_GSM.instance.Now_Material(this.m1_index);
		this.now_m2 = GameScript_GSM.instance.Now_Material(this.m2_index);
		this.now_m3 = GameScript_GSM.instance.Now_Material(this.m3_index);
		this.need_now_m1 = DataTableManager.Instance.refWeapons[this.weapon_index].W_M1_NUMB;
		this.need_now_m2 = DataTableManager.Instance.refWeapons[this.weapon_index].W_M2_NUMB;
		this.need_now_m3 = DataTableManager.Instance.refWeapons[this.weapon_index].W_M3_NUMB;
		this.bool_CanBuy = true;
		if (this.now_m1 < this.need_now_m1)
		{
			this.bool_CanBuy = false;
		}
		if (this.now_m2 < this.need_now_m2)
		{
			this.bool_CanBuy = false;
		}
		if (this.now_m3 < this.need_now_m3)
		{
			this.bool_CanBuy = false;
		}
		if (this.now_gold < this.need_gold)
		{
			this.bool_CanBuy = false;
		}
		if (this.bool_CanBuy)
		{
			// The free slot is found before anything is spent, so a full inventory costs nothing
			// and shows text 196 instead. A slot of 0 means none was free, and slots past
			// Max_Weapon_Inven are refused.
			int empty_slot = this.Check_Weapon_Inven();
			if (empty_slot != 0 && empty_slot <= DataBaseScript.instance.Max_Weapon_Inven())
			{
				Singleton<DataManager>.Instance.gameData.Weapon_Inven[empty_slot] = this.weapon_index;
				Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[empty_slot] = 0;
				Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[empty_slot] = 0;
				GameScript_GSM.instance.Minus_Gold(this.need_gold);
				GameScript_GSM.instance.Minus_Material(this.m1_index, this.need_now_m1);
				GameScript_GSM.instance.Minus_Material(this.m2_index, this.need_now_m2);
				GameScript_GSM.instance.Minus_Material(this.m3_index, this.need_now_m3);
				// Marks the weapon in Weapon_Book the first time it is obtained.
				if (!Singleton<DataManager>.Instance.gameData.Weapon_Book[this.weapon_index])
				{
					Singleton<DataManager>.Instance.gameData.Weapon_Book[this.weapon_index] = true;
				}
				int infor_Dev_Weapon = Singleton<DataManager>.Instance.gameData.Infor_Dev_Weapon;
				Singleton<DataManager>.Instance.gameData.Infor_Dev_Weapon = infor_Dev_Weapon + 1;
				GameScript_GSM.instance.PlayerData_Save();
				EffectManager.instance.AudioPlay_Success(0);
				GameScript_UI.instance.toclose();
				GameObject message_ob = UnityEngine.Object.Instantiate<GameObject>(EffectManager.instance.SystemMessageOb_Weapon);
				message_ob.SendMessage("GetNum_", this.weapon_index, SendMessageOptions.DontRequireReceiver);
				UIEF_W_Script.instance.Make_UI_Effect(1);
			}
			else
			{
				EffectManager.instance.SystemMessage(string.Empty + DataTableManager.Instance.GetInfortextData(196), 10);
			}
		}
	}

	/// <summary>
	/// Adds weapon w_numb to the first free inventory slot at no cost, called from outside this
	/// class. When no slot is free or the slot is beyond Max_Weapon_Inven, nothing happens and no
	/// message is shown.
	/// </summary>
	public void tocraft_free(int w_numb)
	{
		int empty_slot = this.Check_Weapon_Inven();
		if (empty_slot != 0)
		{
			if (empty_slot <= DataBaseScript.instance.Max_Weapon_Inven())
			{
				Singleton<DataManager>.Instance.gameData.Weapon_Inven[empty_slot] = w_numb;
				Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[empty_slot] = 0;
				Singleton<DataManager>.Instance.gameData.Weapon_Inven_Sp[empty_slot] = 0;
				if (!Singleton<DataManager>.Instance.gameData.Weapon_Book[w_numb])
				{
					Singleton<DataManager>.Instance.gameData.Weapon_Book[w_numb] = true;
				}
				GameScript_GSM.instance.PlayerData_Save();
				EffectManager.instance.AudioPlay_Success(0);
				GameScript_UI.instance.toclose();
				GameObject message_ob = UnityEngine.Object.Instantiate<GameObject>(EffectManager.instance.SystemMessageOb_Get_Weapon[0]);
				message_ob.SendMessage("GetNum_", w_numb, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	/// <summary>
	/// Crafts the selected robot. The table row is one past the unlock index: selection 0 reads
	/// refRobot[1] but sets Robot_Unlock[0] and Robot_Active[0].
	/// </summary>
	private void tocraft_robot()
	{
		int robot_index = GameScript_UI.instance.Craft_Selected_Robot_Number + 1;
		int w_STAR = DataTableManager.Instance.refRobot[robot_index].W_STAR;
		int have_gold = GameScript_GSM.instance.Now_Gold();
		int w_CRAFT_PRICE = DataTableManager.Instance.refRobot[robot_index].W_CRAFT_PRICE;
		int w_M1_INDEX = DataTableManager.Instance.refRobot[robot_index].W_M1_INDEX;
		int w_M2_INDEX = DataTableManager.Instance.refRobot[robot_index].W_M2_INDEX;
		int w_M3_INDEX = DataTableManager.Instance.refRobot[robot_index].W_M3_INDEX;
		int have_m1 = GameScript_GSM.instance.Now_Material(w_M1_INDEX);
		int have_m2 = GameScript_GSM.instance.Now_Material(w_M2_INDEX);
		int have_m3 = GameScript_GSM.instance.Now_Material(w_M3_INDEX);
		int w_M1_NUMB = DataTableManager.Instance.refRobot[robot_index].W_M1_NUMB;
		int w_M2_NUMB = DataTableManager.Instance.refRobot[robot_index].W_M2_NUMB;
		int w_M3_NUMB = DataTableManager.Instance.refRobot[robot_index].W_M3_NUMB;
		bool can_buy = true;
		if (have_m1 < w_M1_NUMB)
		{
			can_buy = false;
		}
		if (have_m2 < w_M2_NUMB)
		{
			can_buy = false;
		}
		if (have_m3 < w_M3_NUMB)
		{
			can_buy = false;
		}
		if (have_gold < w_CRAFT_PRICE)
		{
			can_buy = false;
		}
		if (can_buy)
		{
			GameScript_GSM.instance.Minus_Gold(w_CRAFT_PRICE);
			GameScript_GSM.instance.Minus_Material(w_M1_INDEX, w_M1_NUMB);
			GameScript_GSM.instance.Minus_Material(w_M2_INDEX, w_M2_NUMB);
			GameScript_GSM.instance.Minus_Material(w_M3_INDEX, w_M3_NUMB);
			// The robot is unlocked and made active in one step, and SetRobot_Ob then shows it in
			// the lobby.
			Singleton<DataManager>.Instance.gameData.Robot_Unlock[GameScript_UI.instance.Craft_Selected_Robot_Number] = true;
			Singleton<DataManager>.Instance.gameData.Robot_Active[GameScript_UI.instance.Craft_Selected_Robot_Number] = true;
			GameScript_GSM.instance.PlayerData_Save();
			EffectManager.instance.AudioPlay_Success(0);
			GameScript_UI.instance.toclose();
			this.SetRobot_Ob();
			UIEF_W_Script.instance.Make_UI_Effect(1);
		}
	}

	/// <summary>
	/// Returns the first inventory index from 1 upward whose weapon value is 0, or 0 when none is
	/// free. The loop keeps running, but the found flag keeps the first match; for example,
	/// [x,5,0,3,0] returns 2.
	/// </summary>
	public int Check_Weapon_Inven()
	{
		int result = 0;
		bool found = false;
		for (int i = 1; i < Singleton<DataManager>.Instance.gameData.Weapon_Inven.Length; i++)
		{
			if (!found)
			{
				if (Singleton<DataManager>.Instance.gameData.Weapon_Inven[i] == 0)
				{
					result = i;
					found = true;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Assigned in Awake; other scripts reach this component through it.
	/// </summary>
	public static GameScript_UI_Weapon instance;

	public GameObject[] Friend_Ob;

	public GameObject[] Robot_Ob;

	/// <summary>
	/// Inventory index being inspected; 0 means the equipped weapon of State_Weapon_Top.
	/// </summary>
	public int State_Weapon_Inven_Number;

	/// <summary>
	/// Which equipped slot is in focus: 0 is Weapon_Equiped[0], and 1 and 2 are
	/// Weapon_Friend_Equiped[0] and [1].
	/// </summary>
	public int State_Weapon_Top;

	/// <summary>
	/// Entries 0 to 2 show the three equipped weapons; entry 3 shows the inspected one.
	/// Label_Weapon_Plus below uses the same layout.
	/// </summary>
	public UISprite[] Sprite_Weapon_Icon = new UISprite[4];

	public UILabel[] Label_Weapon_Plus = new UILabel[4];

	public GameObject UI_INVEN;

	public GameObject StarOb;

	public UILabel Label_Weapon_Name;

	/// <summary>
	/// Index 0 is damage, 1 ammo, 2 attack speed, 3 reload time and 4 the Sp text; SetUI_Weapon
	/// writes all five.
	/// </summary>
	public UILabel[] Label_Weapon_Ability;

	public GameObject OB_UP_DAMAGE;

	public GameObject OB_DOWN_DAMAGE;

	public UILabel LABEL_UP_DOWN_DAMAGE;

	/// <summary>
	/// Two frame sprites tinted with the inspected weapon's star colour.
	/// </summary>
	public UISprite[] Sprite_Weapon_Frame;

	public GameObject BTN_EQUIP;

	public GameObject BTN_EQUIPED;

	public GameObject BTN_SELL;

	public GameObject BTN_UPGRADE;

	public GameObject BTN_MAXLV;

	public GameObject BTN_LOCK;

	public GameObject BTN_CHANGESP;

	public GameObject SPRITE_LOCK_BTN;

	public GameObject SPRITE_LOCKED;

	/// <summary>
	/// Lock flag of the inspected weapon, cached by SetUI_Weapon; it gates the sell and Sp change
	/// buttons.
	/// </summary>
	private bool w_lock;

	/// <summary>
	/// Star of the inspected weapon, cached by SetUI_Weapon. It picks the break and upgrade
	/// material and the display colours.
	/// </summary>
	private int w_star;

	private int w_sp;

	public GameObject UIOB_SP_VIEW;

	public GameObject UIOB_SP_VIEW_UPGRADE;

	private int damage_ins_;

	private int ammo_ins_;

	private float at_speed_ins_;

	private float reload_time_ins_;

	private int damage_plus_ins_;

	/// <summary>
	/// Inspected total damage minus baseline total damage; its sign chooses the up or down
	/// indicator.
	/// </summary>
	private int damage_diffience;

	/// <summary>
	/// Baseline base damage, from the equipped weapon of the current top slot.
	/// </summary>
	private int dif_damage_default;

	private int dif_damage_plus_ins_default;

	private int dif_plus_default;

	/// <summary>
	/// Weapon index of the baseline, set in SetUI_Weapon's switch and kept when no case matches.
	/// </summary>
	private int dif_weapon_index_default;

	/// <summary>
	/// Which gameData array owns the inspected weapon: 0 Weapon_Equiped, 1 and 2 the friend slots,
	/// 3 the inventory at State_Weapon_Inven_Number.
	/// </summary>
	private int State_Selected_Type;

	/// <summary>
	/// The fields from here to need_now_m3 are filled by tocraft for one craft attempt and are not
	/// read elsewhere in this class.
	/// </summary>
	private int weapon_index;

	private int star_this;

	private int now_gold;

	private int need_gold;

	private int m1_index;

	private int m2_index;

	private int m3_index;

	private int now_m1;

	private int now_m2;

	private int now_m3;

	private int need_now_m1;

	private int need_now_m2;

	private int need_now_m3;

	public UISprite SP_BU_Weapon;

	public GameObject OB_BU_Weapon_Star;

	public UILabel Label_BU_Weapon_Plus;

	public UILabel Label_BU_Weapon_Name;

	public UISprite SP_BU_WB_M1;

	public UISprite SP_BU_WB_M2;

	public UILabel Label_BU_WB_M1_NUMB;

	public UILabel Label_BU_WB_M2_NUMB;

	public UISprite[] SP_SP_FLAME_CHANGE_Weapon;

	public UISprite SP_SP_CHANGE_Weapon;

	public GameObject OB_SP_CHANGE_Weapon_Star;

	public UILabel Label_SP_CHANGE_Weapon_Plus;

	public UILabel Label_SP_CHANGE_Weapon_Name;

	public UILabel Label_SP_CHANGE_Weapon_NOWSP;

	public GameObject BTN_SP_CHANGE_END;

	public GameObject BTN_SP_CHANGE_END_BUG;

	public UISprite SP_UU_Weapon_1;

	public UISprite SP_UU_Weapon_2;

	public GameObject OB_UU_Weapon_Star_1;

	public GameObject OB_UU_Weapon_Star_2;

	public UILabel Label_UU_Weapon_Plus_1;

	public UILabel Label_UU_Weapon_Plus_2;

	public UILabel Label_UU_Weapon_Name;

	public UILabel Label_UU_Dam;

	public UILabel Label_UU_Ammo;

	public UILabel Label_UU_FireRate;

	public UILabel Label_UU_Reload;

	public UISprite SP_UU_MAT;

	public UILabel Label_UU_MAT_NUMB;

	public UISprite SP_UU_UPGRADE_BTN;

	public UISprite SP_UU_MAT_4;

	public UILabel Label_UU_MAT_NUMB_4;

	public UISprite SP_UU_UPGRADE_BTN_4;

	public GameObject BTN_UU_UPGRADE;

	public GameObject BTN_UU_UPGRADE_4;

	public UISprite SP_UU_MAT_x10;

	public UILabel Label_UU_MAT_NUMB_x10;

	public UISprite SP_UU_UPGRADE_BTN_x10;

	public GameObject BTN_UU_UPGRADE_x10;

	public UILabel Label_Upgrade_Persent;

	public UILabel Label_Upgrade_Persent_10x;

	/// <summary>
	/// Weapon table indexes: 0 to 2 equipped, 3 inspected. w_plus_ins below holds the plus levels
	/// in the same layout.
	/// </summary>
	private int[] w_numb_ins = new int[4];

	private int[] w_plus_ins = new int[4];

	/// <summary>
	/// Scratch buffers for toequip and tobreak_end, sized to match the gameData inventory arrays
	/// they mirror.
	/// </summary>
	private int[] ins_weapon_inven = new int[200];

	private int[] ins_weapon_inven_plus = new int[200];

	private bool[] ins_weapon_inven_lock = new bool[200];

	private int[] ins_weapon_inven_sp = new int[200];

	/// <summary>
	/// Reset to true at the start of every tocraft call and cleared by any unmet cost.
	/// </summary>
	private bool bool_CanBuy = true;
}
