// The lobby's skin screen (menu 2), shop (menu 4: draws, tickets, packs), quests (menu 7), the
// coupon button (options, menu 8), the draw popups and the review popup.
// Shop tabs UI_5_IN: 0 gems (UI_5_1_IN: 0 gem packs, 1 packs, 2 offerwall), 1 tickets, 3 draws
// (UI_5_4_IN: 0 skins, 1 stones, 2 blueprints). Skin tabs UI_3_IN 0 survivor, 1-2 mercenaries, the
// inventory shared by them; UI_3_1_IN: 1 mix (stars UI_3_1_2_IN, kinds UI_3_1_2_1_IN), 2 collections, 3 their bonuses.
using System.Linq;
using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>A popup prefab carrying T (set up, then filled) and a button that sends close to it.</summary>
	static GameObject Drawn<T>(string name, System.Action<T> setup = null, string close = "Desthis") where T : Component
	{
		// The prefab comes first, so T's component and the close button both go onto the popup
		// that Prefab returns.
		GameObject popup = Prefab(name);
		// The optional setup runs on the new component before Fill does, so Fill already sees the
		// fields it sets, such as WEAPONOB or GREAT_ELECT.
		Part(popup, setup);
		// The close button is named BTN_ plus the close handler, sits under the popup and sends
		// that handler to the popup itself. The review popup passes "DesThis" instead of the
		// default.
		Button("BTN_" + close, popup, popup, close);
		return popup;
	}

	static T Part<T>(GameObject go, System.Action<T> setup) where T : Component
	{
		// Each call adds a new T, even when go already carries one, and returns the component as
		// Fill hands it back.
		T script = go.AddComponent<T>();
		if (setup != null) setup(script);
		return Fill(script);
	}

	/// <summary>The cards of a popup of many (its WEAPONOB): children carrying T each.</summary>
	static GameObject[] Cards<T>(GameObject popup, int count, System.Action<T> setup) where T : Component
	{
		// The cards are children named Card_0 to Card_{count-1}, each given T through Part with
		// the same setup, and they are returned in that order. For example, count 11 gives Card_0
		// to Card_10.
		return Enumerable.Range(0, count).Select(i => Part(Make("Card_" + i, popup), setup).gameObject).ToArray();
	}

	static GameObject Great(string name, GameObject parent)
	{
		// The label is made inactive, so it stays hidden until a draw script turns it on.
		GameObject great = Label(name, "GREAT SUCCESS", parent).gameObject;
		great.SetActive(false);
		return great;
	}

	/// <summary>An object of the scene made a button: it sends functionName(num) to target, from under parent.</summary>
	static void Wire(GameObject button, GameObject parent, GameObject target, string functionName, int num = 0)
	{
		// SetParent with false keeps the button's local position, rotation and scale, rather than
		// its world placement, under the new parent.
		button.transform.SetParent(parent.transform, false);
		Wired(button, target, functionName, num);
	}

	static void Buttons(GameObject parent, GameObject target, params string[] functionNames)
	{
		// Each function name gets its own button named BTN_ plus the name, sending that name to
		// target with no number.
		foreach (string f in functionNames) Button("BTN_" + f, parent, target, f);
	}

	static void Numbered(GameObject parent, GameObject target, string functionName, int from, int count)
	{
		// The buttons are numbered from `from` up to `from + count - 1`, and each sends its own
		// number as num. For example, from 1 and count 5 gives BTN_buy_blueprint_1 to _5, sending
		// 1 to 5.
		for (int i = from; i < from + count; i++)
			Button("BTN_" + functionName + "_" + i, parent, target, functionName, num: i);
	}

	static partial void LobbyShop(GameScript_GSM gsm, GameScript_UI ui)
	{
		DataTableManager tables = DataTableManager.Instance;
		// skinCard is the setup of a skin card shown alone. skinCardOfMany sets bool_10x before
		// applying it, for the cards inside the multi-draw and multi-mix popups.
		System.Action<Draw_Weapon> skinCard = d => Sized(d, ("Sprite_Star", 5));
		System.Action<Draw_Weapon> skinCardOfMany = d => { d.bool_10x = true; skinCard(d); };

		// skins: the inventory, the equip button and the skin's data, shared by the three tabs
		GameScript_UI_Skin skin = UnityEngine.Object.FindObjectOfType<GameScript_UI_Skin>();
		// The skin's data labels, names, inventory and equip-state buttons are moved once under
		// UI_1[2], so the survivor and mercenary tabs all show the same set.
		foreach (Component c in skin.Label_Data_Skin.Concat(new Component[] { skin.Label_Skin_Name, skin.Label_Sp_Name, skin.UI_INVEN.transform, skin.BTN_EQUIPPED.transform, skin.BTN_LOCKED.transform }))
			c.transform.SetParent(ui.UI_1[2].transform, false);
		Wire(skin.BTN_EQUIP, ui.UI_1[2], skin.gameObject, "toequip_skin");
		skin.BTN_EQUIPPED.AddComponent<UILabel>().text = "EQUIPPED";
		skin.BTN_LOCKED.AddComponent<UILabel>().text = "LOCKED";
		// Each key of refSkin except 0 gets a row in the skin inventory, and the row sends
		// select_skin with its key as num.
		foreach (int n in tables.refSkin.Keys.Where(n => n != 0))
		{
			BTN_Skin_ row = Add<BTN_Skin_>("BTN_Skin_" + n, skin.UI_INVEN);
			row.num = n;
			row.target = skin.gameObject;
			row.functionName = "select_skin";
			row.ACTIVE_BUTTON = true;
			Fill(row);
		}

		// mixes: the kinds of mix for every star
		string[] mixes = { "", "_20", "_55", "_220" };
		// Index k pairs the kind panel with a suffix from mixes. For k 0 the buttons are
		// toselect_mix_in and toselect_mix; for k 2 they are toselect_mix_in_55 and
		// toselect_mix_55.
		for (int k = 0; k < 4; k++)
		{
			ui.UI_3_1_2_1_IN[k].transform.SetParent(ui.UI_3_1_IN[1].transform, false);
			Child(ui.gameObject, "BTN_SelectInven_3_1_2_1_in_" + k).transform.SetParent(ui.UI_3_1_IN[1].transform, false);
			Buttons(ui.UI_3_1_2_1_IN[k], skin.gameObject, "toselect_mix_in" + mixes[k], "toselect_mix" + mixes[k]);
		}
		// The 55 and 220 labels go under kinds 2 and 3, the kinds whose handlers carry the same
		// suffixes.
		skin.Label_mix_55.transform.SetParent(ui.UI_3_1_2_1_IN[2].transform, false);
		skin.Label_mix_220.transform.SetParent(ui.UI_3_1_2_1_IN[3].transform, false);

		// collections and what the complete ones give
		foreach (int k in tables.refSkinCollect.Keys)
		{
			// Each key of refSkinCollect gets one collection row, and its number is stored in
			// SCL_Numb.
			BTN_SkinCollect row = Add<BTN_SkinCollect>("BTN_SkinCollect_" + k, ui.UI_3_1_IN[2]);
			row.SCL_Numb = k;
			// Every collection row gets exactly six icon cards, whatever the table holds for that
			// collection.
			row.Ob_Skin = Cards<SkinCollect_Icon>(row.gameObject, 6, icon => Sized(icon, ("Sprite_Flame", 2)));
			Fill(row);
		}
		Part<Status_Skin_Collection>(Make("Status_Skin_Collection", ui.UI_3_1_IN[3]), s => Sized(s, ("Label_Value", 23)));

		// draws and their popups; tickets; packs
		Shop_Script shop = UnityEngine.Object.FindObjectOfType<Shop_Script>();
		// These prices are set on the shop here, before any of its buttons are wired.
		shop.SKIN_PRICE = 100; shop.SKIN_PRICE_11X = 1000;
		shop.SKIN_PRICE_GOLD = 20000; shop.SKIN_PRICE_GOLD_11X = 200000; shop.SKIN_PRICE_GOLD_55X = 1000000; shop.SKIN_PRICE_GOLD_220X = 4000000;
		shop.STONE_PRICE = 50; shop.STONE_PRICE_11X = 500;
		shop.STONE_PRICE_GOLD = 10000; shop.STONE_PRICE_GOLD_11X = 100000; shop.STONE_PRICE_GOLD_220X = 2000000;
		shop.OCC_TICKET_PRICE = 10; shop.DEF_TICKET_PRICE = 20; shop.BOR_TICKET_PRICE = 30; shop.EVE_TICKET_PRICE = 30;
		shop.OB_SKIN_BUY = Drawn("OB_SKIN_BUY", skinCard);
		// The 10X popup holds 11 cards and the 50X popup holds 55, matching the 11X and 55X price
		// fields set above.
		shop.OB_SKIN_BUY_10X = Drawn<Draw_Weapon_10X>("OB_SKIN_BUY_10X", p => p.WEAPONOB = Cards(p.gameObject, 11, skinCardOfMany));
		shop.OB_SKIN_BUY_50X = Drawn<Draw_Weapon_50X>("OB_SKIN_BUY_50X", p => p.WEAPONOB = Cards(p.gameObject, 55, skinCardOfMany));
		// The 220X popups, for skins and stones alike, get no cards, only Label_GetNum with five
		// entries.
		shop.OB_SKIN_BUY_220X = Drawn<Draw_Weapon_220X>("OB_SKIN_BUY_220X", p => Sized(p, ("Label_GetNum", 5)));
		shop.OB_SKIN_MIX = Drawn("OB_SKIN_MIX", skinCard);
		shop.OB_SKIN_MIX_SUCCESS = Drawn("OB_SKIN_MIX_SUCCESS", skinCard);
		// This label is added to the success popup without being stored in any field of the shop.
		Label("GREAT_SUCCESS", "GREAT SUCCESS", shop.OB_SKIN_MIX_SUCCESS);
		// The 5X and 11X mix popups get one hidden GREAT_ELECT label per card, so the two arrays
		// have the same length and can be indexed together.
		shop.OB_SKIN_MIX_5X = Drawn<Draw_Weapon_5X_MIX>("OB_SKIN_MIX_5X", p => { p.WEAPONOB = Cards(p.gameObject, 5, skinCardOfMany); p.GREAT_ELECT = Enumerable.Range(0, 5).Select(i => Great("GREAT_ELECT_" + i, p.gameObject)).ToArray(); });
		shop.OB_SKIN_MIX_11X = Drawn<Draw_Weapon_11X_MIX>("OB_SKIN_MIX_11X", p => { p.WEAPONOB = Cards(p.gameObject, 11, skinCardOfMany); p.GREAT_ELECT = Enumerable.Range(0, 11).Select(i => Great("GREAT_ELECT_" + i, p.gameObject)).ToArray(); });
		shop.OB_SKIN_MIX_55X = Drawn<Draw_Weapon_50X_Mix>("OB_SKIN_MIX_55X", p => p.WEAPONOB = Cards(p.gameObject, 55, skinCardOfMany));
		shop.OB_SKIN_MIX_55X_FAST = Drawn<Mix_Skin_55X_Fast>("OB_SKIN_MIX_55X_FAST", p => Sized(p, ("Label_GetNum", 5)));
		shop.OB_STONE_BUY = Drawn<UI_Stone_Draw>("OB_STONE_BUY");
		// The stone 10X popup holds 11 stone cards, each with Bool_10x set.
		shop.OB_STONE_BUY_10X = Drawn<Draw_Stone_10X>("OB_STONE_BUY_10X", p => p.WEAPONOB = Cards<UI_Stone_Draw>(p.gameObject, 11, s => s.Bool_10x = true));
		shop.OB_STONE_BUY_220X = Drawn<Draw_Stone_220X>("OB_STONE_BUY_220X", p => Sized(p, ("Label_GetNum", 5)));

		GameObject[] draws = ui.UI_5_4_IN;
		// The gem packs send purchase_inapp with num 0 to 3, and the packs below continue from 4.
		Numbered(ui.UI_5_1_IN[0], shop.gameObject, "purchase_inapp", 0, 4);
		GameObject[] packs = { shop.BTN_ONEBUY_1, shop.BTN_ONEBUY_2, shop.BTN_ONEBUY_3, shop.BTN_ONEBUY_4, shop.BTN_ONEBUY_5, shop.BTN_ONEBUY_6, shop.BTN_ONEBUY_7, shop.BTN_ONEBUY_8, shop.BTN_ONEBUY_9 };
		GameObject[] bought = { shop.BTN_ONEBUY_1_BUYED, shop.BTN_ONEBUY_2_BUYED, shop.BTN_ONEBUY_3_BUYED, shop.BTN_ONEBUY_4_BUYED, shop.BTN_ONEBUY_5_BUYED, shop.BTN_ONEBUY_6_BUYED, shop.BTN_ONEBUY_7_BUYED, shop.BTN_ONEBUY_8_BUYED, shop.BTN_ONEBUY_9_BUYED };
		// packs and bought are matched by index, so pack i sends 4 + i. BTN_ONEBUY_1 sends 4 and
		// BTN_ONEBUY_9 sends 12, and its bought marker sits under the same tab.
		for (int i = 0; i < packs.Length; i++)
		{
			Wire(packs[i], ui.UI_5_1_IN[1], shop.gameObject, "purchase_inapp", 4 + i);
			bought[i].transform.SetParent(ui.UI_5_1_IN[1].transform, false);
		}
		// The ticket buttons sit on the tickets tab and send buy_ticket with num 0 to 3.
		Numbered(ui.UI_5_IN[1], shop.gameObject, "buy_ticket", 0, 4);
		Buttons(draws[0], shop.gameObject, "BUY_SKIN_GOLD", "BUY_SKIN_GOLD_10X", "BUY_SKIN_GOLD_50X", "BUY_SKIN_GOLD_220X", "BUY_SKIN", "BUY_SKIN_11X");
		// The ticket draw button already exists on ui; it is moved into the skin draw tab and
		// given BTN_Skin_Ticket.
		Wire(ui.BTN_SKIN_BUY_TICKET, draws[0], shop.gameObject, "BUY_SKIN_TICKET");
		Fill(ui.BTN_SKIN_BUY_TICKET.AddComponent<BTN_Skin_Ticket>());
		Buttons(draws[1], shop.gameObject, "BUY_STONE_GOLD", "BUY_STONE_GOLD_10X", "BUY_STONE_GOLD_220X", "BUY_STONE", "BUY_STONE_11X");

		// white papers and blueprints, in the shop's third draw tab (the popup of a blueprint picked up: Effects())
		GameScript_UI_Blueprint blueprint = UnityEngine.Object.FindObjectOfType<GameScript_UI_Blueprint>();
		// paper gives each blueprint card its own hidden GREAT_SUCCESS label.
		System.Action<Draw_Blueprint> paper = d => d.GREAT_SUCCESS = Great("GREAT_SUCCESS", d.gameObject);
		blueprint.OB_BP_BUY = Drawn("OB_BP_BUY", paper);
		// The blueprint 10X popup holds 10 cards, not the 11 of the skin and stone ones.
		blueprint.OB_BP_BUY_10X = Drawn<Draw_Blueprint_10X>("OB_BP_BUY_10X", p => p.WEAPONOB = Cards<Draw_Blueprint>(p.gameObject, 10, d => { d.bool_10x = true; paper(d); }));
		Buttons(draws[2], blueprint.gameObject, "buy_whitepaper", "buy_whitepaper_10x");
		// Blueprint buttons are numbered from 1, so buy_blueprint and buy_blueprint_10x each send
		// 1 to 5.
		Numbered(draws[2], blueprint.gameObject, "buy_blueprint", 1, 5);
		Numbered(draws[2], blueprint.gameObject, "buy_blueprint_10x", 1, 5);
		foreach (UILabel label in blueprint.Label_Buy_Blueprint.Concat(blueprint.Label_Buy_Blueprint_10x))
			label.transform.SetParent(draws[2].transform, false);

		// the coupon, from the options
		Button("BTN_tocou", ui.UI_1[8], Add<Coupon_Cymelix>("Coupon_Cymelix").gameObject, "tocou");

		// quests (tabs 0 and 1) with their reward and video buttons, and the level rewards (tab 2)
		Add<UnityAds_GSUR>("UnityAds_GSUR");
		Quest_Script quest = Add<Quest_Script>("Quest_Script");
		// Quest rows are split between these two containers, one under each of the first two quest
		// tabs.
		quest.UI_QUEST_ACTIVE_DEACTIVE = new[] { Make("Quests_0", ui.UI_8_IN[0]), Make("Quests_1", ui.UI_8_IN[1]) };
		Sized(quest, ("Red_Icon_InInven", 2));
		// The loop below reads quest.Max_Quest_Inven only after this Fill.
		Fill(quest);
		for (int n = 0; n < quest.Max_Quest_Inven; n++)
		{
			// Rows 0 to 3 go to Quests_0 and the rest to Quests_1; for example, row 5 lands in
			// Quests_1.
			Btn_Quest row = Add<Btn_Quest>("Btn_Quest_" + n, quest.UI_QUEST_ACTIVE_DEACTIVE[n < 4 ? 0 : 1]);
			row.Numb = n;
			// Both buttons are child BtnMsg components aimed at the quest script, one sending
			// QuestEnd and the other QuestEnd_Video.
			row.Btn_Reward = Part<BtnMsg>(Make("Btn_Reward", row.gameObject), b => { b.target = quest.gameObject; b.functionName = "QuestEnd"; }).gameObject;
			row.Btn_Video = Part<BtnMsg>(Make("Btn_Video", row.gameObject), b => { b.target = quest.gameObject; b.functionName = "QuestEnd_Video"; }).gameObject;
			Fill(row);
		}
		// Each pair is a needed level and a weapon number; for example, level 4 gives weapon 2, in
		// a row named Btn_Quest_Lv_4.
		foreach (int[] r in new[] { new[] { 4, 2 }, new[] { 5, 3 }, new[] { 6, 4 } })
			Part<Btn_Quest_Lv>(Make("Btn_Quest_Lv_" + r[0], ui.UI_8_IN[2]), q => { q.Need_Lv = r[0]; q.Reward_Weapon_Numb = r[1]; Sized(q, ("Sprite_Flame_Reward", 2)); });
		// Each triple is a needed level, a material index and a count; for example, level 10 gives
		// 5 of material 25.
		foreach (int[] r in new[] { new[] { 10, 25, 5 }, new[] { 15, 26, 3 } })
			Part<Btn_Quest_Lv_Mat>(Make("Btn_Quest_Lv_" + r[0], ui.UI_8_IN[2]), q => { q.Need_Lv = r[0]; q.Reward_Material_Index = r[1]; q.Reward_Material_Numb = r[2]; Sized(q, ("Sprite_Flame_Reward", 2)); });

		// the review popup
		EffectManager effects = UnityEngine.Object.FindObjectOfType<EffectManager>();
		// The review popup is closed with "DesThis", where Drawn's default would be "Desthis".
		effects.SystemMessageOb_Review = Drawn<UI_Review_View>("SystemMessageOb_Review", null, "DesThis");
		Label("Label_Review", "Enjoying the game? Rate it on the store.", effects.SystemMessageOb_Review);
		// The rate button sends review to the popup itself, next to its close button.
		Button("BTN_review", effects.SystemMessageOb_Review, effects.SystemMessageOb_Review, "review");
	}
}
