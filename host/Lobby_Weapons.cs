// The lobby's weapon parts: the weapon menu UI_1[1] (the weapon shown, its buttons, the
// inventory rows, the break / upgrade / special-shot panels UI_2_BREAK[1-3]), the craft menu UI_1[9]
// (a row a weapon in UI_10_IN[1], the weapon to craft in UI_10_IN[2]), the books UI_1[6] (weapons,
// zombies, skins in UI_7_IN[0-2], a weapon's details in UI_7_IN[3]), and the popups they open.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using static Build;

public static partial class Scenes
{
	static partial void LobbyWeapons(GameScript_GSM gsm, GameScript_UI ui)
	{
		EffectManager effects = UnityEngine.Object.FindObjectOfType<EffectManager>();
		// These assign over whatever EffectManager held in the fields. Upgrade popups go by index
		// as 0 failed, 1 success, 2 great success; break popups as 0 broken, 1 great.
		effects.SystemMessageOb_Weapon = WeaponPopup<UI_WP_Develop>("SystemMessageOb_Weapon", "New weapon");
		effects.SystemMessageOb_Get_Weapon = new[] { WeaponPopup<UI_WP_Develop>("SystemMessageOb_Get_Weapon_0", "Weapon got") };
		effects.SystemMessageOb_Weapon_Upgrade = new[] { WeaponPopup<UI_WP_Upgrade>("SystemMessageOb_Weapon_Upgrade_0", "Upgrade failed"),
			WeaponPopup<UI_WP_Upgrade>("SystemMessageOb_Weapon_Upgrade_1", "Upgrade success"), WeaponPopup<UI_WP_Upgrade>("SystemMessageOb_Weapon_Upgrade_2", "Great success") };
		effects.SystemMessageOb_Weapon_Break = new[] { WeaponPopup<UI_WP_Break>("SystemMessageOb_Weapon_Break_0", "Broken"),
			WeaponPopup<UI_WP_Break>("SystemMessageOb_Weapon_Break_1", "Broken: great") };

		GameScript_UI_Weapon weapon = UnityEngine.Object.FindObjectOfType<GameScript_UI_Weapon>();
		GameObject w = weapon.gameObject;
		// Prefixes match the start of field names, so each takes every field named that way. For
		// example, BTN_UU_ below also takes BTN_UU_UPGRADE, _4 and _x10.
		Move(weapon, ui.UI_1[1], "Label_Weapon", "Sprite_Weapon", "StarOb", "OB_UP", "OB_DOWN", "LABEL_UP", "UIOB_SP_VIEW");
		Move(weapon, ui.UI_2_BREAK[0], "BTN_EQUIP", "BTN_SELL", "BTN_UPGRADE", "BTN_MAXLV", "BTN_LOCK", "BTN_CHANGESP", "UI_INVEN");
		Move(weapon, ui.UI_2_BREAK[1], "SP_BU_", "OB_BU_", "Label_BU_");
		Move(weapon, ui.UI_2_BREAK[2], "SP_UU_", "OB_UU_", "Label_UU_", "BTN_UU_", "Label_Upgrade", "UIOB_SP_VIEW_UPGRADE");
		Move(weapon, ui.UI_2_BREAK[3], "SP_SP_", "OB_SP_", "Label_SP_", "BTN_SP_");
		// what shows only with a button goes in it (the x1 move takes the +4 and x10 ones too, the next two take them on)
		Move(weapon, weapon.BTN_LOCK, "SPRITE_LOCK");
		// The x1 prefixes also match the +4 and x10 fields. This line must therefore run before
		// the next two, which move those fields on.
		Move(weapon, weapon.BTN_UU_UPGRADE, "SP_UU_MAT", "Label_UU_MAT_NUMB", "SP_UU_UPGRADE_BTN");
		Move(weapon, weapon.BTN_UU_UPGRADE_4, "SP_UU_MAT_4", "Label_UU_MAT_NUMB_4", "SP_UU_UPGRADE_BTN_4");
		Move(weapon, weapon.BTN_UU_UPGRADE_x10, "SP_UU_MAT_x10", "Label_UU_MAT_NUMB_x10", "SP_UU_UPGRADE_BTN_x10", "Label_Upgrade_Persent_10x");
		// Ability label 4 shows in the special-shot view rather than with the other ability
		// labels.
		weapon.Label_Weapon_Ability[4].transform.SetParent(weapon.UIOB_SP_VIEW.transform, false);
		// Each of these fields must hold a GameObject, or the cast throws.
		foreach (string star in new[] { "StarOb", "OB_BU_Weapon_Star", "OB_UU_Weapon_Star_1", "OB_UU_Weapon_Star_2", "OB_SP_CHANGE_Weapon_Star" })
			Stars((GameObject)typeof(GameScript_UI_Weapon).GetField(star).GetValue(weapon));
		Wire(weapon.BTN_EQUIP, w, "toequip", "Equip");
		Wire(weapon.BTN_LOCK, w, "tolock", null);
		Wire(weapon.BTN_UPGRADE, w, "toupgrade", "Upgrade");
		Wire(weapon.BTN_SELL, w, "tobreak", "Break");
		Wire(weapon.BTN_CHANGESP, w, "tochangesp", "Change special shot");
		Wire(weapon.BTN_UU_UPGRADE, w, "toupgrade_end", "x1");
		Wire(weapon.BTN_UU_UPGRADE_x10, w, "toupgrade_end_x10", "x10");
		Wire(weapon.BTN_UU_UPGRADE_4, w, "toupgrade_end_4", "+4");
		Wire(weapon.BTN_SP_CHANGE_END, w, "touchange_end", "Change (100 gems)");
		Wire(weapon.BTN_SP_CHANGE_END_BUG, w, "touchange_end_bug", "Change (free)");
		Wire(weapon.BTN_EQUIPED, null, null, "Equipped");
		Wire(weapon.BTN_MAXLV, null, null, "MAX");
		Wire(weapon.SPRITE_LOCK_BTN, null, null, "Lock");
		Wire(weapon.SPRITE_LOCKED, null, null, "Locked");
		Button("BTN_tobreak_end", ui.UI_2_BREAK[1], w, "tobreak_end");
		// row 0 is the weapon equipped, rows 1.. the inventory's slots: the button shows the weapon's name and +level.
		// The rows refresh when the inventory is turned on (SetUI_ON_OFF_UI, as the weapon screen opens), not before.
		weapon.UI_INVEN.SetActive(false);
		// <= makes Max_Weapon_Inven() + 1 rows: row 0 for the weapon equipped, then one row per
		// slot.
		for (int i = 0; i <= DataBaseScript.instance.Max_Weapon_Inven(); i++)
		{
			Lobby_GunInven row = Add<Lobby_GunInven>("Inven_" + i, weapon.UI_INVEN);
			row.Numb = i;
			row.OB_ACTIVE = Button("BTN_select_weapon_" + i, row.gameObject, w, "select_weapon", num: i);
			// The name and the plus level are two UILabels on the same button object.
			row.Label_Name = row.OB_ACTIVE.AddComponent<UILabel>();
			row.Label_Plus = row.OB_ACTIVE.AddComponent<UILabel>();
			row.OB_LOCKED = Label("OB_LOCKED", "Locked", row.OB_ACTIVE).gameObject;
		}

		GameObject craft = Make("UI_10_IN_2", ui.UI_1[9]);
		// Only the first two panels and sprites are kept, with the craft page as the third. Fewer
		// than two throws.
		ui.UI_10_IN = new[] { ui.UI_10_IN[0], ui.UI_10_IN[1], craft };
		ui.UI_10_IN_Sprite = new[] { ui.UI_10_IN_Sprite[0], ui.UI_10_IN_Sprite[1], craft.AddComponent<UISprite>() };
		Craft_Enable craft_enable = Add<Craft_Enable>("Craft_Enable", craft);
		Sized(craft_enable, ("Sprite_Weapon_Flame", 2));
		craft_enable.OB_STAR = Stars(Make("OB_STAR", craft_enable.gameObject));
		Fill(craft_enable);
		Button("BTN_tocraft", craft, w, "tocraft");
		Book_Wp_Enable book_enable = Add<Book_Wp_Enable>("Book_Wp_Enable", ui.UI_7_IN[3]);
		book_enable.with_sp = true;
		Sized(book_enable, ("Sprite_Weapon_Flame", 2));
		book_enable.OB_STAR = Stars(Make("OB_STAR", book_enable.gameObject));
		Fill(book_enable);

		// Weapon index 0 gets no craft row or book row.
		for (int n = 1; n < DataBaseScript.instance.MAX_WEAPON_INDEX; n++)
		{
			Lobby_GunCraft row = Row<Lobby_GunCraft>(ui.UI_10_IN[1], "Craft_" + n, n);
			row.OB_ACTIVE = Button("BTN_craft_btn_" + n, row.gameObject, ui.gameObject, "craft_btn");
			Fill(row);
			BookRow<Lobby_GunBook>(ui, ui.UI_7_IN[0], "weapon", n);
		}
		// Zombie books run from 0 to 29 and skin books from 1 to 199.
		for (int n = 0; n < 30; n++) BookRow<Lobby_Book_Zombie>(ui, ui.UI_7_IN[1], "zombie", n);
		for (int n = 1; n < 200; n++) BookRow<Lobby_Book_Skin>(ui, ui.UI_7_IN[2], "skin", n);
	}

	/// <summary>A popup carrying the script that receives its message (GetNum_), with a title and a close button.</summary>
	static GameObject WeaponPopup<T>(string name, string title) where T : MonoBehaviour
	{
		// The prefab already carries T, and Fill is called on that component rather than on a new
		// one.
		GameObject popup = Prefab(name, typeof(T));
		Label("Label_Title", title, popup);
		Button("BTN_DesThis", popup, popup, "DesThis");
		Fill(popup.GetComponent<T>());
		return popup;
	}

	/// <summary>Puts the objects of the component's fields whose names start so under parent.</summary>
	static void Move(Component owner, GameObject parent, params string[] prefixes)
	{
		// Array fields move each element. Every matched field or element must be a GameObject or
		// Component: a null throws NullReferenceException and any other type throws
		// InvalidCastException.
		foreach (FieldInfo f in owner.GetType().GetFields().Where(f => prefixes.Any(p => f.Name.StartsWith(p))))
			foreach (object o in f.GetValue(owner) is Array a ? a.Cast<object>() : new[] { f.GetValue(owner) })
				((o as GameObject) ?? ((Component)o).gameObject).transform.SetParent(parent.transform, false);
	}

	/// <summary>Makes the object a button sending handler to target (if any), with a caption (if any).</summary>
	static void Wire(GameObject button, GameObject target, string handler, string caption)
	{
		if (handler != null) Wired(button, target, handler);
		if (caption != null) button.AddComponent<UILabel>().text = caption;
	}

	/// <summary>Five stars (Set_Star_Grade) on the object.</summary>
	static GameObject Stars(GameObject go)
	{
		go.AddComponent<Set_Star_Grade>().Sprite_Star = Enumerable.Range(0, 5).Select(i => go.AddComponent<UISprite>()).ToArray();
		return go;
	}

	/// <summary>A row of a list: its number, with its label and sprites on the row itself (few objects: there are many rows).</summary>
	static T Row<T>(GameObject panel, string name, int n) where T : MonoBehaviour
	{
		// T must have public fields Numb, Label_No_Numb, Sprite_Weapon and Sprite_Flame. OB_STAR
		// is optional and gets five stars when present.
		T row = Add<T>(name, panel);
		typeof(T).GetField("Numb").SetValue(row, n);
		typeof(T).GetField("Label_No_Numb").SetValue(row, row.gameObject.AddComponent<UILabel>());
		typeof(T).GetField("Sprite_Weapon").SetValue(row, row.gameObject.AddComponent<UISprite>());
		typeof(T).GetField("Sprite_Flame").SetValue(row, row.gameObject.AddComponent<UISprite>());
		FieldInfo star = typeof(T).GetField("OB_STAR");
		if (star != null) star.SetValue(row, Stars(Make("OB_STAR", row.gameObject)));
		return row;
	}

	/// <summary>A book's row: the buttons in OB_ACTIVE send kind_book_infor and kind_book_getgem with its number.</summary>
	static void BookRow<T>(GameScript_UI ui, GameObject panel, string kind, int n) where T : MonoBehaviour
	{
		// Names carry kind and n, e.g. BTN_weapon_book_infor_3 sending weapon_book_infor. This
		// keeps each row's buttons apart for Shell.Find, which matches on the end of the path.
		T row = Row<T>(panel, "Book_" + kind + "_" + n, n);
		GameObject active = Make("OB_ACTIVE", row.gameObject);
		GameObject infor = Button("BTN_" + kind + "_book_infor_" + n, active, ui.gameObject, kind + "_book_infor");
		GameObject getgem = Button("BTN_" + kind + "_book_getgem_" + n, active, ui.gameObject, kind + "_book_getgem");
		Wire(infor, null, null, "Details");
		Wire(getgem, null, null, "Get gems");
		typeof(T).GetField("OB_ACTIVE").SetValue(row, active);
		typeof(T).GetField("OB_BOOK_INFOR").SetValue(row, infor);
		typeof(T).GetField("OB_BOOK_GETGEM").SetValue(row, getgem);
		Fill(row);
	}
}
