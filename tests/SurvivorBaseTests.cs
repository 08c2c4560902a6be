/*
 * Each test saves a player with a fixed purse, taps a chain of rows on the survivor or base
 * screens, and then asserts balances that end at exact values, often zero. A price that changes
 * therefore shows up as money left over or as a step that was refused. Refused steps are checked
 * by levels or flags that do not change.
 */
using UnityEngine;
using Xunit;

// The survivor and base screens' rows, each tapped as a player would; each with too little once.
public class SurvivorBaseTests : Game
{
	static GameData Data { get { return DataManager.Instance.gameData; } }

	[Fact]
	public void AbilitiesArePaidEachTheirWay()
	{
		// The purse covers exactly one upgrade for each of the seven abilities, with each one paid
		// in its own currency.
		Saved(d => { d.playerLevel = 30; d.sp = 1; d.gold = 60000; d.gem = 100; d.Item_Material[35] = 10; d.Item_Material[39] = 5; d.Item_Material[9] = 10; });
		Lobby();
		Type("tap BTN_selectbot_0", "tap Btn_1_Ability_0/Btn_Upgrade", "tap Btn_1_Ability_7/Btn_Upgrade", "tap Btn_1_Ability_8/Btn_Upgrade",
			"tap BTN_SelectInven_1_1_in_1", "tap Btn_1_Ability_4/Btn_Upgrade", "tap BTN_SelectInven_1_1_in_2", "tap Btn_1_Ability_15/Btn_Upgrade",
			"tap BTN_SelectInven_1_1_in_3", "tap Btn_1_Ability_20/Btn_Upgrade", "tap BTN_SelectInven_1_in_3", "tap BTN_SelectInven_1_4_in_3", "tap Btn_1_Ability_39/Btn_Upgrade");
		foreach (int ab in new[] { 0, 7, 8, 4, 15, 20, 39 }) Assert.Equal(1, Data.Ability_Lv[ab]);
		Assert.Equal(2, Data.sp);
		// The seven upgrades spend 51,000 of the 60,000 gold, and the gem and material balances
		// reach zero.
		Assert.Equal(9000, Data.gold);
		Assert.Equal(0, Data.gem + Data.Item_Material[35] + Data.Item_Material[39] + Data.Item_Material[9]);
		// After these upgrades the occupation ticket cap reads 6, where a plain lobby shows 5.
		Assert.Contains("Label_Ticket_Occupation_inshop: 1/6", Type("show"));
		Assert.Contains("Label_Value: +1% -> [99ff00]+2%", Type("show Btn_1_Ability_39"));
		Type("tap BTN_SelectInven_1_in_0", "tap BTN_SelectInven_1_1_in_0", "tap Btn_1_Ability_7/Btn_Upgrade");
		Assert.Equal(1, Data.Ability_Lv[7]);
		// With nothing left to pay, a second upgrade of ability 7 is refused; its level stays 1
		// and its button is dimmed to alpha 0.4.
		Assert.Equal(0.4f, Shell.Find("Btn_1_Ability_7").GetComponent<Btn_1_Ability>().Sprite_Upgrade.alpha);
	}

	[Fact]
	public void SkillsAreLearnedAndUpgraded()
	{
		Saved(d => { d.playerLevel = 30; d.gold = 520000; });
		Lobby();
		Type("tap BTN_selectbot_0", "tap BTN_SelectInven_1_in_1", "tap Btn_Skill_Learn_0/Btn_Learn", "tap Btn_2_Ability_skillup_0/Btn_Upgrade");
		Assert.True(Data.Skill_Unlock[0]);
		// The expected value is compared to three decimal places, since it is a float.
		Assert.Equal(58.8f, Player_Hero_Lobby.instance.ULT_MAX[0], 3);
		Type("tap BTN_SelectInven_1_2_in_3", "tap Btn_Skill_Learn_3/Btn_Learn", "tap Btn_2_Ability_skillup_7/Btn_Upgrade");
		Assert.Equal(0, Data.gold);
		Assert.Contains("Label_Duration: 205%", Type("show Btn_Skill_Learn_3"));
		Type("tap Btn_2_Ability_skillup_6/Btn_Upgrade");
		// Only skill 0 and skill 7 reach level 1. The upgrade of skill 6 comes after the gold
		// reached 0, so it does nothing.
		Assert.Equal(new[] { 1, 0, 0, 0, 0, 0, 0, 1 }, Data.Skill_Lv);
	}

	[Fact]
	public void AZombieTypeIsBoughtUpgradedAndSelected()
	{
		Saved(d => { d.playerLevel = 30; d.gold = 1900; d.Zombie_Attract_Lv[0] = 4; });
		Lobby(("autooff", 1));	// nobody shoots: the zombie to swap is there once it has come
		Type("tap BTN_selectbot_3", "tap Btn_4_Ability_Zombie_0/Btn_Upgrade", "tap Btn_4_Ability_Zombie_1/Btn_Buy");
		// Zombie 0 goes from level 4 to 5, and buying zombie 1 also records it in the book and
		// selects it for the lobby.
		Assert.Equal(5, Data.Zombie_Attract_Lv[0]);
		Assert.True(Data.Zombie_Attract_Bool[1] && Data.Zombie_Book[1]);
		Assert.Equal(1, Data.Selected_Zombie_Attract);
		Assert.Equal(1, GameScript_GSM.instance.MonsterNumb);
		Assert.Contains("Label_Name: Zombie 2", Type("show UI_ZB_Develop(Clone)"));
		Type("tap BTN_DesThis", "tap BTN_selectbot_3", "tap Btn_4_Ability_Zombie_1/Btn_Upgrade", "wait 0.2", "tap Btn_4_Ability_Zombie_0/Btn_Sel_off");
		Assert.Equal(0, Data.Zombie_Attract_Lv[1]);
		// The 100 gold left is too little for zombie 1's upgrade, so its level stays at 0. The
		// selection can still switch back to zombie 0.
		Assert.Equal(100, Data.gold);
		Assert.Equal(0, Data.Selected_Zombie_Attract);
	}

	[Fact]
	public void AMercenaryIsHiredAndToggled()
	{
		Saved(d => { d.playerLevel = 12; d.gold = 10000; });
		Lobby();
		Type("tap BTN_selectbot_3", "tap BTN_SelectInven_4_in_0", "tap Btn_Mercenary_Hire_0/Btn_Hire");
		Assert.True(Data.Friend_Unlock[0] && Data.Friend_Active[0]);
		Assert.True(Active("Friend_Ob_0"));
		Type("tap Btn_Mercenary_Hire_0/Btn_Hired", "tap Btn_Mercenary_Hire_1/Btn_Hire");
		// Toggling the hired mercenary clears only its active flag. Hiring a second one fails
		// because the first hire used all the gold.
		Assert.False(Data.Friend_Active[0]);
		Assert.False(Data.Friend_Unlock[1]);
		Assert.False(Active("Friend_Ob_1"));
		Assert.Equal(0, Data.gold);
	}

	[Fact]
	public void ARobotIsCraftedUpgradedAndToggled()
	{
		Saved(d => { d.playerLevel = 10; d.gold = 10000; d.Item_Material[25] = 20; d.Item_Material[16] = 5; d.Item_Material[35] = 100; });
		Lobby();
		Type("tap BTN_selectbot_3", "tap BTN_SelectInven_4_in_0", "tap BTN_SelectInven_4_1_in_1");
		Assert.Contains("Label_Unlock_Text: LV.42", Type("show Btn_Robot_Craft_3"));
		Type("tap Btn_Robot_Craft_0/Btn_Craft", "tap BTN_tocraft_robot");
		// The craft uses all 10,000 gold. The robot's object appears in the lobby as soon as it is
		// crafted.
		Assert.True(Data.Robot_Unlock[0]);
		Assert.True(Active("Robot_Ob_0"));
		Assert.Equal(0, Data.gold);
		Type("tap BTN_selectbot_3", "tap Btn_Robot_Craft_0/Btn_Upgrade", "tap Btn_Robot_Craft_0/Btn_Upgrade", "tap Btn_Robot_Craft_0/Btn_Active_Robot");
		// Of the two upgrades only one goes through, since material 25 goes from 20 to 0. The
		// damage label then shows the next level's gain, 22 to 24.
		Assert.Equal(1, Data.Robot_Lv[0]);
		Assert.Equal(0, Data.Item_Material[25]);
		Assert.False(Data.Robot_Active[0]);
		Assert.Contains("Label_Damage: 22 -> [99ff00]24", Type("show Btn_Robot_Craft_0"));
	}

	[Fact]
	public void DronesAreBoughtUpgradedAndFlown()
	{
		Saved(d => { d.playerLevel = 30; d.gold = 50000; d.gem = 2400; d.Item_Material[35] = 10; });
		Lobby();
		Type("tap BTN_selectbot_3", "tap BTN_SelectInven_4_in_0", "tap Btn_Drone_Buy_1/Btn_Buy", "tap Btn_Drone_Buy_1/Btn_Upgrade");
		Assert.True(Active("OB_DRONE_1"));
		Assert.Equal(new[] { 1, 1 }, new[] { Data.Artipact_Lv[0], Data.Artipact_Lv[1] });
		Type("tap Btn_Drone_Buy_8/Btn_Buy", "tap Btn_Drone_Buy_8/Btn_Upgrade");
		Assert.True(Active("OB_DRONE_8"));
		// Drone 8 is bought, but its upgrade does not take, so its level stays 0.
		Assert.Equal(0, Data.Artipact_Lv[8]);
		Type("tap Btn_Drone_Buy_8/Btn_Active_Drone");
		Assert.True(Active("OB_DRONE_0"));
		// The purchases, upgrades and toggles together leave gold, gems and material 35 all at
		// zero.
		Assert.Equal(0, Data.gold + Data.gem + Data.Item_Material[35]);
	}

	[Fact]
	public void ABaseIsBoughtAndSelected()
	{
		Saved(d => { d.playerLevel = 30; d.gem = 300; });
		Lobby();
		Type("tap BTN_selectbot_3", "tap BTN_SelectInven_4_in_1", "tap Btn_Base_1/Btn_Buy");
		Assert.True(Active("MapOb_1") && Active("OB_BASE_BUFF"));
		// Map 1 carries a base gold bonus of 5. Selecting map 0 shows MapOb_0, hides the buff and
		// brings the bonus back to 0.
		Assert.Equal(5, GameScript_GSM.instance.ADDED_GOLD_BASE);
		Type("tap BTN_selectbot_3", "tap Btn_Base_2/Btn_Buy", "tap Btn_Base_0/Btn_Sel_off");
		Assert.True(Active("MapOb_0"));
		Assert.False(Active("OB_BASE_BUFF"));
		Assert.Equal(0, GameScript_GSM.instance.ADDED_GOLD_BASE);
		// Base 2 is refused, so only maps 0 and 1 are unlocked.
		Assert.Equal(new[] { true, true, false }, new[] { Data.Map_Unlock[0], Data.Map_Unlock[1], Data.Map_Unlock[2] });
		Assert.Equal(0, Data.Selected_Map_Number);
	}

	[Fact]
	public void AMaterialIsInspectedFoundAndCrafted()
	{
		Saved(d => { d.playerLevel = 30; d.gold = 50000; d.Item_Material[25] = 5; });
		Lobby();
		Type("tap BTN_selectbot_9", "tap Lobby_Mathave_25/BTN_MAT");
		string shown = Type("show GameScript_Material");
		Assert.Contains("Label_Name: Stone 1", shown);
		Assert.Contains("Label_drop_text_0: Boss Raid", shown);
		// The drop-place button opens the raid tab, where material 25 is listed as dropping.
		Type("tap OB_drop_place_0/BTN_go_mat_place");
		Assert.True(Active("UI_6_IN_1"));
		Type("tap BTN_selectbot_9", "tap BTN_SelectInven_10_2_in_1", "tap Btn_Material_Craft_0/Btn_Craft", "tap Btn_Material_Craft_All_1/Btn_Craft");
		// Five stones of material 25 craft into one of material 26 and use all 50,000 gold;
		// nothing reaches material 27.
		Assert.Equal(new[] { 0, 1, 0 }, new[] { Data.Item_Material[25], Data.Item_Material[26], Data.Item_Material[27] });
		Assert.Equal(0, Data.gold);
	}

	[Fact]
	public void TheStatAndProfilePanelsAddUpTheBonuses()
	{
		Saved(d => { d.playerLevel = 12; d.HVIRUS = 1500; d.Ability_Lv[4] = 2; d.Accessories_Lv[7] = 4; d.Artipact_Lv[0] = 4; });
		Lobby();
		Type("tap BTN_selectbot_0");
		Assert.Contains("Label_Hd_Persent: 10%", Type("show Status_Player"));
		Type("tap BTN_SelectInven_1_in_3");
		// The detail panel reads +6% gold and the honor panel +4%, both built from the levels and
		// HVIRUS value saved above.
		Assert.Contains("Label_Get_Gold: +6%", Type("show Status_Player_Detail"));
		Type("tap BTN_SelectInven_1_4_in_1");
		Assert.Contains("Label_Get_Gold: +4%", Type("show Status_Honor"));
		Type("tap BTN_SelectInven_1_4_in_2");
		Assert.Contains("Label_HVIRUS: 1500", Type("show Status_Player_infor"));
		Type("tap BTN_selectbot_5");
		// At player level 12, the raid tab's label reads LV.13.
		Assert.Contains("Label_This: LV.13", Type("show BTN_SelectInven_6_in_1"));
	}
}
