/*
 * Lobby weapon flows driven through taps and checked against the shown labels and the saved data:
 * crafting, equipping and locking, the inventory rows, upgrades, special-shot rerolls, breaking,
 * and book rewards. Each test seeds the save through Saved, opens the lobby, and sends command
 * strings to Type. Gold, gems and materials are read through GameScript_GSM, and the other fields
 * come straight from GameData.
 */
using UnityEngine;
using Xunit;

public class WeaponTests : Game
{
	/// <summary>
	/// Both singletons are read on each access so that the instances created by Lobby are the ones
	/// inspected.
	/// </summary>
	static GameData Data { get { return DataManager.Instance.gameData; } }
	static GameScript_GSM Gsm { get { return GameScript_GSM.instance; } }

	[Fact]
	public void CraftingSpendsGoldAndMaterialsAndIsRefusedWithOneShort()
	{
		// weapon 2: 5 of material 1, 2 of 16, 1 of 25, 1000 gold; weapon 3 needs 5 of material 2
		Saved(d => { d.playerLevel = 12; d.gold = 5000; d.Unlock_Weapon[2] = d.Unlock_Weapon[3] = true; d.Item_Material[1] = 5; d.Item_Material[16] = 2; d.Item_Material[25] = 1; });
		Lobby();
		// Weapon 3 is tried first with no material 2 saved. The label shows 0/5, and BTN_tocraft
		// changes nothing: gold stays 5000, material 25 stays 1 and inventory slot 1 stays empty.
		Type("tap BTN_selectbot_9", "tap BTN_craft_btn_3");
		Assert.Contains("Label_Need_M1: 0/5", Type("show UI_10_IN_2"));
		Type("tap BTN_tocraft");
		Assert.Equal(5000, Gsm.Now_Gold());
		Assert.Equal(1, Gsm.Now_Material(25));
		Assert.Equal(0, Data.Weapon_Inven[1]);

		// Weapon 2 then succeeds. Gold goes from 5000 to 4000, and every material it lists drops
		// to zero. The new gun lands in inventory slot 1 as id 2, and its book entry is set.
		Type("tap BTN_selectbot_9", "tap BTN_craft_btn_2", "tap BTN_tocraft");
		string shown = Type("show");
		Assert.Contains("Label_Title: New weapon", shown);
		Assert.Contains("Label_Name: Gun 2", shown);
		Assert.Contains("Label_Gold: 4,000", shown);
		Assert.Equal(new[] { 0, 0, 0 }, new[] { Gsm.Now_Material(1), Gsm.Now_Material(16), Gsm.Now_Material(25) });
		Assert.Equal(2, Data.Weapon_Inven[1]);
		Assert.True(Data.Weapon_Book[2]);
	}

	[Fact]
	public void WeaponsAreEquippedAndLockedOnTheHeroAndAMercenary()
	{
		Saved(d => { d.playerLevel = 12; d.Friend_Unlock[0] = d.Friend_Active[0] = true; d.Weapon_Inven[1] = 5; d.Weapon_Inven[2] = 10; });
		Lobby();
		Type("tap BTN_selectbot_1", "tap BTN_select_weapon_1");
		Assert.Contains("Label_Weapon_Name: Gun 5", Type("show UI_1_1"));
		// After the equip, slot 1 holds gun 1 instead of gun 5, so equipping swaps the hero's
		// weapon into the inventory rather than removing it.
		Type("tap BTN_EQUIP", "tap BTN_LOCK");
		string shown = Type("show UI_1_1");
		Assert.Contains("BTN_EQUIPED: Equipped", shown);
		Assert.Contains("SPRITE_LOCKED: Locked", shown);
		Assert.Equal(5, Player_Hero_Lobby.instance.GUN_NUMBER);
		Assert.True(Active("Player_Hero_Lobby/Gun_Ob/Gun_5"));
		Assert.True(Data.Weapon_Equiped_Locked[0]);
		Assert.Equal(new[] { 1, 10 }, new[] { Data.Weapon_Inven[1], Data.Weapon_Inven[2] });

		// On the mercenary tab, gun 10 is locked while it is still in slot 2. Equipping it carries
		// the lock over to Weapon_Friend_Equiped_Locked.
		Type("tap BTN_SelectInven_2_in_1", "tap BTN_select_weapon_2", "tap BTN_LOCK");
		Assert.DoesNotContain("BTN_SELL", Type("show UI_1_1"));	// a locked weapon can't be broken
		Type("tap BTN_EQUIP");
		Assert.Equal(10, Data.Weapon_Friend_Equiped[0]);
		Assert.True(Data.Weapon_Friend_Equiped_Locked[0]);
		Assert.Contains("Label_Weapon_Name: Gun 10", Type("show UI_1_1"));
		Type("wait 2");	// gun 10 is a shotgun: its three pellets share its 28 damage
		Assert.True(Active("Friend_Ob_0/Gun_Ob/Gun_10"));
		// The shown 9 is 28 split three ways and rounded down.
		Assert.Contains("9", FightTests.DamageShown());
	}

	[Fact]
	public void TheInventoryRowsShowTheirWeaponsAndEmptySlotsAreHidden()
	{
		Saved(d => { d.playerLevel = 12; d.Weapon_Inven[1] = 5; d.Weapon_Inven_Plus[1] = 3; d.Weapon_Inven_Locked[1] = true; d.Weapon_Inven[2] = 7; });
		Lobby();
		// Rows follow slot order. Slot 1 shows its +3 and its lock marker, and slot 2's lock
		// marker stays hidden. Slot 3 is empty, so its button is hidden.
		Assert.Contains(string.Join(System.Environment.NewLine, "BTN_select_weapon_0: Gun 1", "BTN_select_weapon_1: Gun 5", "BTN_select_weapon_1: +3",
			"OB_LOCKED: Locked", "BTN_select_weapon_2: Gun 7"), Type("tap BTN_selectbot_1", "show UI_INVEN"));
		Assert.False(Active("Inven_2/BTN_select_weapon_2/OB_LOCKED"));
		Assert.False(Active("BTN_select_weapon_3"));
		// Breaking the last occupied row hides its button as well.
		Type("tap BTN_select_weapon_2", "tap BTN_SELL", "tap BTN_tobreak_end", "tap BTN_DesThis");
		Assert.False(Active("BTN_select_weapon_2"));
	}

	[Fact]
	public void UpgradesSpendStonesAndTheSpecialShotIsRerolledForGems()
	{
		Saved(d => { d.playerLevel = 12; d.gem = 150; d.Item_Material[25] = 30; d.Weapon_Inven[1] = 2; d.Weapon_Inven_Plus[1] = 9; });
		Lobby();
		Type("tap BTN_selectbot_1", "tap BTN_UPGRADE", "tap BTN_UU_UPGRADE_4");
		Assert.Contains("Label_Numb_next: +4", Type("show"));
		Assert.Equal(4, Data.Weapon_Equiped_Plus[0]);
		Type("tap BTN_DesThis", "tap BTN_UPGRADE", "tap BTN_UU_UPGRADE");
		// Between the two upgrades the stones fall from 30 to 25, and Infor_Upgrade_Weapon counts
		// one upgrade.
		Assert.Equal(25, Gsm.Now_Material(25));
		Assert.Equal(1, Data.Infor_Upgrade_Weapon);

		// at +9 one stone has a 10% chance, ten stones 100%; reaching +10 gives a special shot
		Type("tap BTN_DesThis", "tap BTN_select_weapon_1", "tap BTN_UPGRADE", "tap BTN_UU_UPGRADE_x10");
		// The x10 button spends ten stones, going from 25 to 15. The level is checked with >=
		// because one success can add more than one step.
		Assert.Equal(15, Gsm.Now_Material(25));
		Assert.True(Data.Weapon_Inven_Plus[1] >= 10);
		Assert.NotEqual(0, Data.Weapon_Inven_Sp[1]);

		Type("tap BTN_DesThis", "tap BTN_CHANGESP", "tap BTN_SP_CHANGE_END");
		int sp = Data.Weapon_Inven_Sp[1];
		// A reroll costs 100 gems, taking the count from 150 to 50. The ability label then shows
		// the text for the new special shot.
		Assert.Equal(50, Gsm.Now_Gem());
		Assert.Contains("Label_Weapon_Ability_4: " + DataBaseScript.instance.Get_String_Sp_By_Num(sp), Type("show UI_1_1"));
		Type("tap BTN_CHANGESP", "tap BTN_SP_CHANGE_END");	// 50 gems: refused
		Assert.Equal(50, Gsm.Now_Gem());
		Assert.Equal(sp, Data.Weapon_Inven_Sp[1]);
	}

	[Fact]
	public void AnUpgradeOfTwoStepsFromEightReachesTenWithASpecialShot()
	{
		Saved(d => { d.playerLevel = 12; d.Item_Material[25] = 1; d.Weapon_Equiped_Plus[0] = 8; });
		Lobby();
		Type("tap BTN_selectbot_1", "tap BTN_UPGRADE");
		// With a fixed seed the roll is repeatable, and +8 plus two steps lands exactly on +10.
		Random.InitState(18);	// this roll succeeds (20% at +8) by two steps (one success in ten)
		Type("tap BTN_UU_UPGRADE");
		Assert.Equal(10, Data.Weapon_Equiped_Plus[0]);
		Assert.NotEqual(0, Data.Weapon_Equiped_Sp[0]);
	}

	[Fact]
	public void BreakingAWeaponGivesItsStonesAndTheInventoryCloses()
	{
		Saved(d => { d.playerLevel = 12; d.Weapon_Inven[1] = 5; d.Weapon_Inven_Plus[1] = 3; d.Weapon_Inven[2] = 7; d.Weapon_Inven_Locked[2] = true; });
		Lobby();
		Type("tap BTN_selectbot_1", "tap BTN_select_weapon_1", "tap BTN_SELL");
		// A +3 weapon shows a range of 2 to 5 stones. The stones actually gained are rolled within
		// it and echoed in the result label.
		Assert.Contains("Label_BU_WB_M2_NUMB: 2 ~ 5", Type("show UI_2_BREAK_1"));
		Type("tap BTN_tobreak_end");
		int stones = Gsm.Now_Material(25);
		Assert.InRange(stones, 2, 5);
		Assert.Contains("Label_Numb: +" + stones, Type("show"));
		// Once slot 1 is broken, gun 7 moves up from slot 2 together with its lock, leaving slot 2
		// empty.
		Assert.Equal(new[] { 7, 0 }, new[] { Data.Weapon_Inven[1], Data.Weapon_Inven[2] });
		Assert.True(Data.Weapon_Inven_Locked[1]);
	}

	[Fact]
	public void TheBooksShowDetailsAndPayTheirGemsOnce()
	{
		Saved(d => { d.playerLevel = 12; d.Weapon_Book[2] = true; d.Zombie_Book[2] = true; });
		Lobby();
		Type("tap BTN_selectbot_6", "tap BTN_weapon_book_infor_3");
		Assert.Contains("Label_Name: Gun 3", Type("show UI_7_IN_3"));
		Type("tap BTN_SelectInven_7_in_0", "tap BTN_weapon_book_getgem_2");
		Assert.Contains("Label_SystemMessageOb_Gem_0: 10", Type("show"));
		// Gems stand at 10 after both the tap and the direct send, so weapon 2's reward is paid
		// only once.
		Type("send GameScript_UI weapon_book_getgem 2");
		Assert.Equal(10, Gsm.Now_Gem());

		Type("tap BTN_selectbot_6", "tap BTN_SelectInven_7_in_1");
		Assert.False(Active("BTN_zombie_book_getgem_1"));	// not met yet
		Type("tap BTN_zombie_book_getgem_2", "tap BTN_selectbot_6", "tap BTN_SelectInven_7_in_2", "tap BTN_skin_book_getgem_3");
		// The total is 10 from the weapon book, 14 from zombie 2, and ten gems per star of skin 3.
		Assert.Equal(10 + 14 + DataTableManager.Instance.refSkin[3].S_STAR * 10, Gsm.Now_Gem());
		Type("tap BTN_selectbot_6", "tap BTN_SelectInven_7_in_2");
		// Once paid, skin 3's button is hidden and its reward flag is set.
		Assert.False(Active("BTN_skin_book_getgem_3"));
		Assert.True(Data.Skin_Book_Reward[3]);
	}
}
