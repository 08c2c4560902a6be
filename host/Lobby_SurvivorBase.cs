// The survivor and base screens of the lobby (jobs C1-C9): a few rows of each kind under their tab panels,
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
		for (int i = 0; i < labels.Length; i += 2)
			typeof(T).GetField(labels[i]).SetValue(row, Label(labels[i], "", (GameObject)typeof(T).GetField(labels[i + 1]).GetValue(row)));
		return row;
	}

	static partial void LobbySurvivorBase(GameScript_GSM gsm, GameScript_UI ui)
	{
		GameObject u = ui.gameObject;
		// survivor menu, abilities (UI_1_IN 0, its tabs UI_1_1_IN): 0 SP, 1 gold, 2 silver, 3 purple; materials on the
		// stats tab (UI_1_IN 3, its tabs UI_1_4_IN: 0 stats, 1 honor, 2 profile, 3 materials)
		foreach (var (n, panel, handler) in new[] {
			(0, ui.UI_1_1_IN[0], "toupgrade_ability_LV"), (1, ui.UI_1_1_IN[0], "toupgrade_ability_LV"),
			(7, ui.UI_1_1_IN[0], "toupgrade_ability_Gem"), (8, ui.UI_1_1_IN[0], "toupgrade_ability_Gold"),
			(4, ui.UI_1_1_IN[1], "toupgrade_ability"), (10, ui.UI_1_1_IN[2], "toupgrade_ability_Sliver"),
			(15, ui.UI_1_1_IN[2], "toupgrade_ability_Sliver"), (20, ui.UI_1_1_IN[3], "toupgrade_ability_Pupple"),
			(30, ui.UI_1_4_IN[3], "toupgrade_ability_Material") })
			Fill(On(Row<Btn_1_Ability>(n, panel, u, "Btn_Upgrade", handler), "Label_UpgradePrice", "Btn_Upgrade")).bool_plus = n < 4;
		// skills (UI_1_IN 1), a tab each: learn, and its two upgrades (slots 2 sk, 2 sk + 1)
		foreach (int sk in new[] { 0, 3 })
		{
			Btn_Skill_Learn learn = Row<Btn_Skill_Learn>(sk, ui.UI_1_2_IN[sk], u, "Btn_Learn", "tolearn_skill", "Btn_Locked", null);
			Fill(On(learn, "Label_BuyPrice", "Btn_Learn", "Label_NeedLv", "Btn_Locked"));
			for (int slot = 2 * sk; slot <= 2 * sk + 1; slot++)
				Fill(On(Row<Btn_2_Ability_skillup>(slot, ui.UI_1_2_IN[sk], u, "Btn_Upgrade", "toupgrade_skill"), "Label_UpgradePrice", "Btn_Upgrade")).Skill_Numb = sk;
		}
		// the stat and profile panels
		Fill(Add<Status_Player>("Status_Player", ui.UI_1_IN[0]));
		Fill(Add<Status_Player>("Status_Player_Detail", ui.UI_1_4_IN[0])).Bool_Detail = true;
		Fill(Add<Status_Honor>("Status_Honor", ui.UI_1_4_IN[1])).Bool_Detail = true;
		Status_Player_infor profile = Add<Status_Player_infor>("Status_Player_infor", ui.UI_1_4_IN[2]);
		profile.Need_Honor = new double[] { 0, 1000, 10000, 100000 };
		Sized(profile, ("Label_Honor", 4), ("OB_FLAME_ROUND", 4), ("Alpha_Honor", 4));
		Fill(profile);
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
		for (int d = 1; d <= 2; d++)
			Fill(On(Row<Btn_Drone_Buy>(d, ui.UI_4_1_IN[0], u, "Btn_Buy", "tobuy_drone", "Btn_Upgrade", "todrone_upgrade", "Btn_Active_Drone", "todrone_on"), "Label_BuyPrice", "Btn_Buy", "Label_UpgradePrice", "Btn_Upgrade"));
		for (int r = 0; r < 2; r++)
			Fill(On(Row<Btn_Robot_Craft>(r, ui.UI_4_1_IN[1], u, "Btn_Craft", "torobot_craft", "Btn_Upgrade", "torobot_upgrade", "Btn_Active_Robot", "torobot_on", "Btn_Locked", null), "Label_UpgradePrice", "Btn_Upgrade", "Label_Unlock_Text", "Btn_Locked"));
		Fill(ui.UI_4_1_IN[2].AddComponent<Craft_Enable_Robot>());
		Button("BTN_tocraft_robot", ui.UI_4_1_IN[2], weapon, "tocraft_robot");
		// bases (UI_4_IN 1) and the zombie attractor (UI_4_IN 2), whose rows GameScript_UI shows as they unlock
		for (int b = 0; b < 3; b++)
			Fill(On(Row<Btn_Base>(b, ui.UI_4_2_IN[0], u, "Btn_Buy", "tobuy_base", "Btn_Sel_off", "toselect_base", "Btn_Locked", null), "Label_BuyPrice", "Btn_Buy", "Label_Unlock_infor", "Btn_Locked"));
		for (int z = 0; z < 3; z++)
		{
			Btn_4_Ability_Zombie row = Row<Btn_4_Ability_Zombie>(z, ui.UI_4_3_IN[0], u, "Btn_Buy", "tobuy_zombie", "Btn_Upgrade", "toupgrade_zombie", "Btn_Sel_off", "toselect_zombie", "Btn_Locked", null);
			On(row, "Label_BuyPrice", "Btn_Buy", "Label_UpgradePrice", "Btn_Upgrade", "Label_Unlock_infor", "Btn_Locked");
			Sized(row, ("Sprite_Flame_1", 2), ("Sprite_Flame_2", 2));
			ui.UI_1_ZOMBIE_INVEN_INDIVIDAL[z] = Fill(row).gameObject;
		}
		// toselect_zombie finds the zombie walking in by its tag
		foreach (GameObject zombie in gsm.EnemyOb) zombie.tag = "ENEMY";
		EffectManager effects = Object.FindObjectOfType<EffectManager>();
		GameObject popup = effects.SystemMessageOb_Dev_Zombie = Prefab("UI_ZB_Develop", typeof(UI_ZB_Develop));
		Button("BTN_DesThis", popup, popup, "DesThis");
		Fill(popup.GetComponent<UI_ZB_Develop>());

		// craft menu, materials (UI_10_IN 1): 0 the materials had, 1 material craft; the places a material drops
		foreach (int mat in new[] { 0, 25, 35 })
		{
			Lobby_Mathave have = Row<Lobby_Mathave>(mat, ui.UI_10_2_IN[0], u, "BTN_MAT", "mat_btn");
			Sized(have, ("Sprite_Flame", 2));
			Fill(have);
		}
		Fill(Row<Btn_Material_Craft>(0, ui.UI_10_2_IN[1], u, "Btn_Craft", "tocraft_material"));
		Fill(Row<Btn_Material_Craft_All>(1, ui.UI_10_2_IN[1], u, "Btn_Craft", "tocraft_material"));
		GameScript_Material material = Object.FindObjectOfType<GameScript_Material>();
		for (int a = 0; a < 4; a++)
			Button("BTN_go_mat_place", material.OB_drop_place[a], material.gameObject, "go_mat_place", num: a);
	}
}
