// The survivor and base screens of the lobby: every row of each kind under its tab panel,
// each row handing its id to its buttons (SetNum), the buttons sending the handlers of GameScript_UI and
// GameScript_UI_Weapon; the robot craft page, the material screens, the stat panels, the zombie popup.
using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>A row of kind T for id n under parent (named T_n), with its buttons: pairs of field and handler sent to
	/// target (a plain object when there is none).</summary>
	static T Row<T>(int n, GameObject parent, GameObject target, params string[] buttons) where T : MonoBehaviour
	{
		// T needs a public field Numb and one for each button name, or GetField gives null and
		// SetValue throws. Buttons come in pairs of field and handler, and a null handler makes a
		// plain object, as for Btn_Locked.
		T row = Add<T>(typeof(T).Name + "_" + n, parent);
		typeof(T).GetField("Numb").SetValue(row, n);
		for (int i = 0; i < buttons.Length; i += 2)
			typeof(T).GetField(buttons[i]).SetValue(row, buttons[i + 1] == null ? Make(buttons[i], row.gameObject) : Button(buttons[i], row.gameObject, target, buttons[i + 1]));
		return row;
	}

	/// <summary>Puts the row's labels on the objects they belong to (pairs of label and object field), as a price on its
	/// button, so that they hide with it.</summary>
	static T On<T>(T row, params string[] labels) where T : MonoBehaviour
	{
		// The object field must already be set, by Row, before a label is put on it. Labels come
		// in pairs of label field and object field.
		for (int i = 0; i < labels.Length; i += 2)
			typeof(T).GetField(labels[i]).SetValue(row, Label(labels[i], "", (GameObject)typeof(T).GetField(labels[i + 1]).GetValue(row)));
		return row;
	}

	/// <summary>A material recipe (DataBaseScript.GetData_Craft_Material) that makes one of the next star.</summary>
	static bool NextStar(int[] recipe)
	{
		// recipe[0] is the material used and recipe[1] the one made. The result is true when the
		// made one has exactly one star more.
		return DataBaseScript.instance.Get_Star_by_Material(recipe[1]) == DataBaseScript.instance.Get_Star_by_Material(recipe[0]) + 1;
	}

	static partial void LobbySurvivorBase(GameScript_GSM gsm, GameScript_UI ui)
	{
		GameObject u = ui.gameObject;
		DataBaseScript db = DataBaseScript.instance;
		DataTableManager tables = DataTableManager.Instance;
		// survivor menu, abilities (UI_1_IN 0, its tabs UI_1_1_IN): 0 SP, 1 gold, 2 silver, 3 purple; materials on the
		// stats tab (UI_1_IN 3, its tabs UI_1_4_IN: 0 stats, 1 honor, 2 profile, 3 materials). Each number DataBaseScript
		// gives an effect (its top: 0-39), on the tab and with the handler of what it is paid with.
		for (int n = 0; n < 40; n++)
		{
			// Numbers for which GetData_Ability(n, 1) is 0 get no row.
			if (db.GetData_Ability(n, 1) == 0) continue;
			// The n == 8 case must stay above the plain 1 case, or type 1 at number 8 would go to
			// the gold tab with the other type 1 numbers.
			var (panel, handler) = db.Get_Type_Ability_Need_Index(n) switch
			{
				0 => (ui.UI_1_1_IN[0], "toupgrade_ability_LV"),
				1 when n == 8 => (ui.UI_1_1_IN[0], "toupgrade_ability_Gold"),
				1 => (ui.UI_1_1_IN[1], "toupgrade_ability"),
				2 => (ui.UI_1_1_IN[0], "toupgrade_ability_Gem"),
				35 => (ui.UI_1_1_IN[2], "toupgrade_ability_Sliver"),
				39 => (ui.UI_1_1_IN[3], "toupgrade_ability_Pupple"),
				_ => (ui.UI_1_4_IN[3], "toupgrade_ability_Material"),
			};
			// bool_plus is on only for numbers 0 to 3.
			Fill(On(Row<Btn_1_Ability>(n, panel, u, "Btn_Upgrade", handler), "Label_UpgradePrice", "Btn_Upgrade")).bool_plus = n < 4;
		}
		// skills (UI_1_IN 1), a tab each: learn, and its two upgrades (slots 2 sk, 2 sk + 1)
		for (int sk = 0; sk < ui.UI_1_2_IN.Length; sk++)
		{
			Btn_Skill_Learn learn = Row<Btn_Skill_Learn>(sk, ui.UI_1_2_IN[sk], u, "Btn_Learn", "tolearn_skill", "Btn_Locked", null);
			Fill(On(learn, "Label_BuyPrice", "Btn_Learn", "Label_NeedLv", "Btn_Locked"));
			// Skill sk owns slots 2 sk and 2 sk + 1, so skill 2 has slots 4 and 5.
			for (int slot = 2 * sk; slot <= 2 * sk + 1; slot++)
				Fill(On(Row<Btn_2_Ability_skillup>(slot, ui.UI_1_2_IN[sk], u, "Btn_Upgrade", "toupgrade_skill"), "Label_UpgradePrice", "Btn_Upgrade")).Skill_Numb = sk;
		}
		// the stat and profile panels
		Fill(Add<Status_Player>("Status_Player", ui.UI_1_IN[0]));
		Fill(Add<Status_Player>("Status_Player_Detail", ui.UI_1_4_IN[0])).Bool_Detail = true;
		Fill(Add<Status_Honor>("Status_Honor", ui.UI_1_4_IN[1])).Bool_Detail = true;
		Status_Player_infor profile = Add<Status_Player_infor>("Status_Player_infor", ui.UI_1_4_IN[2]);
		// There are four thresholds, one for each of the four Label_Honor, OB_FLAME_ROUND and
		// Alpha_Honor.
		profile.Need_Honor = new double[] { 0, 1000, 10000, 100000 };
		Sized(profile, ("Label_Honor", 4), ("OB_FLAME_ROUND", 4), ("Alpha_Honor", 4));
		Fill(profile);
		// Lock images 3, 4 and 5 of BTN_TAP_LOCKIMG go with the boss raid, base defense and event
		// tabs.
		foreach (var (j, type) in new[] { (3, Label_NeedLv.Type_State.TAP_BOSSRAID), (4, Label_NeedLv.Type_State.TAP_BASEDEFENSE), (5, Label_NeedLv.Type_State.TAP_EVENT) })
		{
			Label_NeedLv need = ui.BTN_TAP_LOCKIMG[j].AddComponent<Label_NeedLv>();
			need.Type_This = type;
			Fill(need);
		}

		// base menu, supporters (UI_4_IN 0): 0 mercenaries and drones, 1 robots, 2 the robot craft page
		GameObject weapon = Object.FindObjectOfType<GameScript_UI_Weapon>().gameObject;
		for (int m = 0; m < 2; m++)
			Fill(On(Row<Btn_Mercenary_Hire>(m, ui.UI_4_1_IN[0], u, "Btn_Hire", "tohire", "Btn_Hired", "tohire_on", "Btn_Locked", null), "Label_BuyPrice", "Btn_Hire", "Label_Unlock_Text", "Btn_Locked"));
		foreach (int d in tables.refDrone.Keys)
			Fill(On(Row<Btn_Drone_Buy>(d, ui.UI_4_1_IN[0], u, "Btn_Buy", "tobuy_drone", "Btn_Upgrade", "todrone_upgrade", "Btn_Active_Drone", "todrone_on"), "Label_BuyPrice", "Btn_Buy", "Label_UpgradePrice", "Btn_Upgrade"));
		// every robot of Robot.csv (its ids from 1; row r shows robot r + 1)
		for (int r = 0; r < tables.refRobot.Count; r++)
			Fill(On(Row<Btn_Robot_Craft>(r, ui.UI_4_1_IN[1], u, "Btn_Craft", "torobot_craft", "Btn_Upgrade", "torobot_upgrade", "Btn_Active_Robot", "torobot_on", "Btn_Locked", null), "Label_UpgradePrice", "Btn_Upgrade", "Label_Unlock_Text", "Btn_Locked"));
		Fill(ui.UI_4_1_IN[2].AddComponent<Craft_Enable_Robot>());
		Button("BTN_tocraft_robot", ui.UI_4_1_IN[2], weapon, "tocraft_robot");
		// bases (UI_4_IN 1) and the zombie attractor (UI_4_IN 2), whose rows GameScript_UI shows as they unlock
		foreach (int b in tables.refBase.Keys)
			Fill(On(Row<Btn_Base>(b, ui.UI_4_2_IN[0], u, "Btn_Buy", "tobuy_base", "Btn_Sel_off", "toselect_base", "Btn_Locked", null), "Label_BuyPrice", "Btn_Buy", "Label_Unlock_infor", "Btn_Locked"));
		// The row count comes from UI_1_ZOMBIE_INVEN_INDIVIDAL, and each of its entries is
		// replaced by its row.
		for (int z = 0; z < ui.UI_1_ZOMBIE_INVEN_INDIVIDAL.Length; z++)
		{
			Btn_4_Ability_Zombie row = Row<Btn_4_Ability_Zombie>(z, ui.UI_4_3_IN[0], u, "Btn_Buy", "tobuy_zombie", "Btn_Upgrade", "toupgrade_zombie", "Btn_Sel_off", "toselect_zombie", "Btn_Locked", null);
			On(row, "Label_BuyPrice", "Btn_Buy", "Label_UpgradePrice", "Btn_Upgrade", "Label_Unlock_infor", "Btn_Locked");
			Sized(row, ("Sprite_Flame_1", 2), ("Sprite_Flame_2", 2));
			ui.UI_1_ZOMBIE_INVEN_INDIVIDAL[z] = Fill(row).gameObject;
		}
		// toselect_zombie finds the zombie walking in by its tag
		foreach (GameObject zombie in gsm.EnemyOb) zombie.tag = "ENEMY";
		// The popup is kept both in EffectManager and here, so it can be given its close button.
		GameObject popup = Object.FindObjectOfType<EffectManager>().SystemMessageOb_Dev_Zombie = Prefab("UI_ZB_Develop", typeof(UI_ZB_Develop));
		Button("BTN_DesThis", popup, popup, "DesThis");
		Fill(popup.GetComponent<UI_ZB_Develop>());

		// craft menu, materials (UI_10_IN 1): 0 the materials had (those that drop somewhere), 1 material craft, a row
		// for each recipe that makes one of the next star, and craft all; the places a material drops
		foreach (var (id, mat) in tables.refMaterial)
		{
			if (mat.S_DROP_1 == 0) continue;
			// Material ids start at 1 and rows at 0, so id 1 is row 0.
			Lobby_Mathave have = Row<Lobby_Mathave>(id - 1, ui.UI_10_2_IN[0], u, "BTN_MAT", "mat_btn");
			Sized(have, ("Sprite_Flame", 2));
			Fill(have);
		}
		// The loop stops at the first recipe that doesn't make the next star. Any recipe after it
		// gets no row, even one that would.
		for (int c = 0; NextStar(db.GetData_Craft_Material(c)); c++)
			Fill(Row<Btn_Material_Craft>(c, ui.UI_10_2_IN[1], u, "Btn_Craft", "tocraft_material"));
		// Craft all is a single row, numbered 1, sending the same handler as the single recipes.
		Fill(Row<Btn_Material_Craft_All>(1, ui.UI_10_2_IN[1], u, "Btn_Craft", "tocraft_material"));
		GameScript_Material material = Object.FindObjectOfType<GameScript_Material>();
		for (int a = 0; a < 4; a++)
			Button("BTN_go_mat_place", material.OB_drop_place[a], material.gameObject, "go_mat_place", num: a);
	}
}
