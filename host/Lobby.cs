// The lobby scene ("Gameplay"): the managers, GameScript_GSM and GameScript_UI with its menus,
// tabs and buttons, and the screens they drive. Tab panels hang under the panel they belong to:
// UI_1[k] is bottom menu k (0 survivor .. 9 craft), UI_k_IN under UI_1[k-1], UI_k_m_IN under UI_k_IN[m-1].
using System;
using System.Reflection;
using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// Makes a prefab named name with a Des_Second whose DesTime is set to 3, plus an empty label
	/// child named Label_ and the name, for the caller to fill in.
	/// </summary>
	static GameObject Popup(string name)
	{
		GameObject popup = Prefab(name, typeof(Des_Second));
		popup.GetComponent<Des_Second>().DesTime = 3f;
		Label("Label_" + name, "", popup);
		return popup;
	}

	/// <summary>
	/// Gives count popups named name_0 to name_(count-1); Popups("X", 3) makes X_0, X_1 and X_2,
	/// and a count of 0 gives an empty array.
	/// </summary>
	static GameObject[] Popups(string name, int count)
	{
		var popups = new GameObject[count];
		for (int i = 0; i < count; i++) popups[i] = Popup(name + "_" + i);
		return popups;
	}

	/// <summary>
	/// The build order matters: the hero and GameScript_UI_Weapon exist before the skin script
	/// takes their objects, and LobbyUI adds GameScript_UI before FindObjectOfType looks it up for
	/// the five lobby parts.
	/// </summary>
	static void Lobby()
	{
		Effects();
		Add<LV_Manager>("LV_Manager");
		Add<Unlock_Lv_Manager>("Unlock_Lv_Manager");
		Add<SocialManager>("SocialManager");
		Etc_Manager etc = Add<Etc_Manager>("Etc_Manager");
		etc.URL_STORE_ANDROID = "market://details?id=com.cymelix.gsu";
		etc.URL_MOREGAMES = "market://search?q=pub:Cymelix";

		ItemManager items = Add<ItemManager>("ItemManager");
		items.Item = Prefabs("Item", 2);
		items.Item_Chest = Prefabs("Item_Chest", 3);
		items.Item_Hunting = Prefabs("Item_Hunting", 1);
		items.Item_Material = Prefabs("Item_Material", 101);
		items.Item_Material_Hunting = Prefabs("Item_Material_Hunting", 101);
		items.Item_Scroll_Hunting = Prefabs("Item_Scroll_Hunting", 6);
		items.Item_Weapon = Prefab("Item_Weapon");
		items.Item_Weapon_Hunting = Prefab("Item_Weapon_Hunting");
		items.Drone_Ob_Weapon = Prefab("Drone_Ob_Weapon");
		items.Drone_Ob_Material = Prefab("Drone_Ob_Material");

		GameScript_GSM gsm = Add<GameScript_GSM>("GameScript_GSM");
		gsm.EnemyOb = Prefabs("Zombie", 30);
		Sized(gsm, ("MapOb", 5));
		Fill(gsm);
		// Enemy_Pos is read only after Fill, so this line depends on Fill having set it.
		gsm.Enemy_Pos.position = new Vector3(8, 0, 0);

		Player_Hero_Lobby hero = Add<Player_Hero_Lobby>("Player_Hero_Lobby");
		Sized(hero, ("Sprite_Ult", 4));
		Fill(hero);
		Dressed(hero.Player_Ob, hero.Gun_Ob);
		GameScript_Drone drones = Add<GameScript_Drone>("GameScript_Drone");
		Sized(drones, ("OB_DRONE", 9));
		Fill(drones);
		Game_Option option = Add<Game_Option>("Game_Option");
		option.Drone_Ob_Gem = Prefab("Drone_Ob_Gem");
		option.GEM_DRONE_PERSENT = 5;
		Sized(option, ("BTN_VIDEO_BUFF", 3));
		Fill(option);

		LobbyUI(gsm);

		GameScript_UI_Weapon weapon = Add<GameScript_UI_Weapon>("GameScript_UI_Weapon");
		Sized(weapon, ("Friend_Ob", 2), ("Robot_Ob", 4), ("Label_Weapon_Ability", 5), ("Sprite_Weapon_Frame", 2), ("SP_SP_FLAME_CHANGE_Weapon", 2));
		Fill(weapon);
		GameScript_UI_Skin skin = Add<GameScript_UI_Skin>("GameScript_UI_Skin");
		// The hero comes first, then the weapon script's two friend objects, so both scripts must
		// already be built above.
		skin.PLAYER_OB = new[] { hero.gameObject, weapon.Friend_Ob[0], weapon.Friend_Ob[1] };
		Sized(skin, ("Sprite_Skin_Frame", 2));
		Fill(skin);
		GameScript_UI_Blueprint blueprint = Add<GameScript_UI_Blueprint>("GameScript_UI_Blueprint");
		// The ten-packs cost nine singles: 9 × 100 = 900 and 9 × 5 = 45.
		blueprint.buy_price_white_paper = 100;
		blueprint.buy_price_white_paper_10x = 900;
		blueprint.buy_one_price = 5;
		blueprint.buy_ten_price = 45;
		Fill(blueprint);
		GameScript_Material material = Add<GameScript_Material>("GameScript_Material");
		Sized(material, ("Flame_Mat", 2), ("NOWMAT_M1_FLAME", 2), ("NOWMAT_M2_FLAME", 2));
		Fill(material);
		Fill(Add<Shop_Script>("Shop_Script"));

		UIEF_W_Script effects = Add<UIEF_W_Script>("UIEF_W_Script");
		effects.UI_EFFECT = Prefabs("UI_EFFECT", 2);
		Sized(effects, ("UNLOCK_NGUI_EF", 7), ("LVUP_ABILITY", 40), ("LVUP_SKILL", 8), ("LVUP_ROBOT", 5), ("LVUP_ZOMBIE", 30), ("EF_CRAFT_MAT", 5), ("LVUP_DRONE", 9));
		Fill(effects);

		GameScript_UI ui = GameScript_UI.FindObjectOfType<GameScript_UI>();
		LobbyFight(gsm, ui);
		LobbySurvivorBase(gsm, ui);
		LobbyWeapons(gsm, ui);
		LobbyShop(gsm, ui);
		LobbyHunting(gsm, ui);
	}

	// the lobby's parts, each in a file of its own
	static partial void LobbyFight(GameScript_GSM gsm, GameScript_UI ui);
	static partial void LobbySurvivorBase(GameScript_GSM gsm, GameScript_UI ui);
	static partial void LobbyWeapons(GameScript_GSM gsm, GameScript_UI ui);
	static partial void LobbyShop(GameScript_GSM gsm, GameScript_UI ui);
	static partial void LobbyHunting(GameScript_GSM gsm, GameScript_UI ui);

	/// <summary>The panels of one tab row: field[i] (and field_Sprite[i], the tab button's sprite), with a
	/// button for each that sends handler(i) to GameScript_UI.</summary>
	static GameObject[] Tabs(GameScript_UI ui, string field, int count, GameObject panelParent, GameObject buttonParent, string handler)
	{
		var panels = new GameObject[count];
		var sprites = new UISprite[count];
		for (int i = 0; i < count; i++)
		{
			panels[i] = Make(field + "_" + i, panelParent);
			// Each button calls handler on GameScript_UI's object with num i, matching panels[i]
			// and sprites[i].
			GameObject button = Button("BTN_" + handler + "_" + i, buttonParent, ui.gameObject, handler, num: i);
			sprites[i] = button.AddComponent<UISprite>();
		}
		// GetField returns null for a name GameScript_UI lacks as a public field, and this line
		// then throws; the _Sprite field, by contrast, is optional.
		typeof(GameScript_UI).GetField(field).SetValue(ui, panels);
		FieldInfo sprite = typeof(GameScript_UI).GetField(field + "_Sprite");
		if (sprite != null) sprite.SetValue(ui, sprites);
		return panels;
	}

	/// <summary>
	/// Panels and buttons share one parent, and the handler comes from the field name. UI_3_1_IN
	/// drops its first two characters to give _3_1_IN, turns _IN into _in, and becomes
	/// SelectInven_3_1_in. With four tabs, its buttons are BTN_SelectInven_3_1_in_0 to
	/// BTN_SelectInven_3_1_in_3.
	/// </summary>
	static void SubTabs(GameScript_UI ui, string field, int count, GameObject parent)
	{
		Tabs(ui, field, count, parent, parent, "SelectInven" + field.Substring(2).Replace("_IN", "_in"));
	}

	static void LobbyUI(GameScript_GSM gsm)
	{
		GameScript_UI ui = Add<GameScript_UI>("GameScript_UI");
		GameObject normal = ui.UI_0_NORMAL = Make("UI_0_NORMAL", ui.gameObject);
		ui.UI_ON_OFF = new[] { Make("UI_ON_OFF_0", normal), Make("UI_ON_OFF_1", normal) };
		Button("BTN_toclose", ui.UI_ON_OFF[1], ui.gameObject, "toclose");
		Button("BTN_toopen", ui.UI_ON_OFF[0], ui.gameObject, "toopen");
		Button("BTN_withdraw_gold", normal, gsm.gameObject, "withdraw_gold");
		ui.UI_2_EXIT = Make("UI_2_EXIT", ui.gameObject, false);
		Button("BTN_toexit", ui.UI_2_EXIT, ui.gameObject, "toexit");
		Button("BTN_tox", ui.UI_2_EXIT, ui.gameObject, "tox");

		// The ten bottom menus put their panels under UI_ON_OFF[1] and their buttons under
		// UI_0_NORMAL; Tabs also fills UI_1_Sprite, whose buttons the loop below gives colliders
		// and LOCK children.
		GameObject[] menus = Tabs(ui, "UI_1", 10, ui.UI_ON_OFF[1], normal, "selectbot");
		ui.BTN_BOT_COLLIDER = new BoxCollider[10];
		ui.BTN_BOT_LOCKIMG = new GameObject[10];
		for (int k = 0; k < 10; k++)
		{
			GameObject button = ui.UI_1_Sprite[k].gameObject;
			ui.BTN_BOT_COLLIDER[k] = button.AddComponent<BoxCollider>();
			ui.BTN_BOT_LOCKIMG[k] = Make("LOCK", button);
		}
		// Tab count per bottom menu: UI_k_IN takes tabs[k-1] panels under menus[k-1], so UI_1_IN
		// gets 4 and UI_10_IN gets 2; inner is sized 11 so it can be indexed by k, leaving
		// inner[0] empty.
		int[] tabs = { 4, 3, 3, 3, 4, 4, 4, 3, 2, 2 };
		var inner = new GameObject[11][];
		for (int k = 1; k <= 10; k++) SubTabs(ui, "UI_" + k + "_IN", tabs[k - 1], menus[k - 1]);
		for (int k = 1; k <= 10; k++) inner[k] = (GameObject[])typeof(GameScript_UI).GetField("UI_" + k + "_IN").GetValue(ui);
		// Third-level rows sit under a second-level panel: inner[k][m-1] is UI_k_IN[m-1], so
		// UI_1_1_IN hangs under UI_1_IN[0].
		SubTabs(ui, "UI_1_1_IN", 4, inner[1][0]);
		SubTabs(ui, "UI_1_2_IN", 4, inner[1][1]);
		SubTabs(ui, "UI_1_3_IN", 4, inner[1][2]);
		SubTabs(ui, "UI_1_4_IN", 4, inner[1][3]);
		SubTabs(ui, "UI_3_1_IN", 4, inner[3][0]);
		// These two go one and two levels deeper and read the fields that the previous SubTabs
		// call just set, so their order cannot change.
		SubTabs(ui, "UI_3_1_2_IN", 4, ui.UI_3_1_IN[1]);
		SubTabs(ui, "UI_3_1_2_1_IN", 4, ui.UI_3_1_2_IN[0]);
		SubTabs(ui, "UI_4_1_IN", 3, inner[4][0]);
		SubTabs(ui, "UI_4_2_IN", 3, inner[4][1]);
		SubTabs(ui, "UI_4_3_IN", 3, inner[4][2]);
		SubTabs(ui, "UI_5_1_IN", 3, inner[5][0]);
		SubTabs(ui, "UI_5_4_IN", 3, inner[5][3]);
		SubTabs(ui, "UI_6_1_IN", 10, inner[6][0]);
		SubTabs(ui, "UI_10_2_IN", 2, inner[10][1]);
		ui.UI_2_BREAK = new GameObject[4];
		for (int i = 0; i < 4; i++) ui.UI_2_BREAK[i] = Make("UI_2_BREAK_" + i, menus[1]);
		foreach (string handler in new[] { "SelectInven_2_break_on", "SelectInven_2_Upgrade_on", "SelectInven_2_ChangeSp_on", "SelectInven_2_break_close" })
			Button("BTN_" + handler, menus[1], ui.gameObject, handler);

		// the tab buttons that unlock with the player's level: 0 skill, 1 zombie, 2 base, 3 boss,
		// 4 base defense, 5 event, 6 mercenaries, 7 shop gems, 8 base defense 1000, 9 raid
		string[] locked = { "SelectInven_1_in_1", "SelectInven_4_in_2", "SelectInven_4_in_1", "SelectInven_6_in_1", "SelectInven_6_in_2", "SelectInven_6_in_3", "SelectInven_4_in_0" };
		// locked has seven names, so slots 0 to 6 reuse tab buttons already made by SubTabs above,
		// found by name under GameScript_UI, and slots 7 to 9 get new BTN_TAP_ objects under
		// UI_0_NORMAL; each gets a collider and a LOCK child.
		ui.BTN_TAP_COLLIDER = new BoxCollider[10];
		ui.BTN_TAP_LOCKIMG = new GameObject[10];
		for (int j = 0; j < 10; j++)
		{
			GameObject button = j < locked.Length ? Child(ui.gameObject, "BTN_" + locked[j]) : Make("BTN_TAP_" + j, normal);
			ui.BTN_TAP_COLLIDER[j] = button.AddComponent<BoxCollider>();
			ui.BTN_TAP_LOCKIMG[j] = Make("LOCK", button);
		}
		Sized(ui, ("UI_1_ZOMBIE_INVEN_INDIVIDAL", 30), ("RedIcon_5_Hunting_1_2_3_4", 4), ("RedIcon_0_Skill_In", 4), ("BTN_SKILL", 4),
			("BTN_COL_WEAPON_FRIEND", 2), ("BTN_COL_SKIN_FRIEND", 2), ("UI_LOCK_WEAPON_FRIEND", 2), ("UI_LOCK_SKIN_FRIEND", 2));
		for (int i = 0; i < 2; i++)
		{
			// Friend i's weapon and skin colliders go on tab button i+1 of UI_2_IN and of UI_3_IN,
			// so i = 0 uses BTN_SelectInven_2_in_1.
			ui.BTN_COL_WEAPON_FRIEND[i] = Child(ui.gameObject, "BTN_SelectInven_2_in_" + (i + 1)).AddComponent<BoxCollider>();
			ui.BTN_COL_SKIN_FRIEND[i] = Child(ui.gameObject, "BTN_SelectInven_3_in_" + (i + 1)).AddComponent<BoxCollider>();
		}
		// Fill runs last, once all the arrays set by hand and by Sized are in place.
		Fill(ui);
	}
}
