/*
 * Tests of the fight scene, each run through the Game base class. A test may first change the
 * saved game data passed to the lambda given to Saved, then calls Lobby and drives frames and
 * input by passing text commands (wait, tap, touch, show) to Type. Assertions read game state
 * straight from static instances (GameScript_GSM, DataManager, GameScript_UI, Game_Option) and
 * from the text that Type returns for show. DamageShown turns the damage numbers on screen into
 * strings, so a test can check how much damage a gun deals.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FightTests : Game
{
	/// <summary>
	/// This reads the static instance on every use, so it follows whichever instance the current
	/// scene has set.
	/// </summary>
	static GameScript_GSM Gsm { get { return GameScript_GSM.instance; } }

	/// <summary>The damage numbers of the hits (not headshots) shown now, each read from its digits.</summary>
	internal static string[] DamageShown()
	{
		// Each number object's child renderers are read back to front and their sprite names
		// joined, so renderers named 5 then 1 give "15". Distinct folds equal numbers from several
		// hits into one entry, which is why a test can expect a single "15" while many hits are on
		// screen.
		return Runtime.ActiveObjects().Where(g => g.name == "Sprite_Number_0(Clone)")
			.Select(g => string.Concat(g.GetComponentsInChildren<SpriteRenderer>().Reverse().Select(r => r.sprite.name))).Distinct().ToArray();
	}

	[Fact]
	public void TheHeroShootsZombiesForGoldAndExp()
	{
		Lobby();
		Type("wait 2");
		Assert.True(Active("Sprite_Number_0(Clone)"));
		Type("wait 30");
		Assert.True(Gsm.KILL_ENEMY >= 3);
		Assert.True(Active("Zombie_0(Clone)"));
		string shown = Type("show");
		Assert.Contains("Label_Gold: " + Gsm.Now_Gold(), shown);
		Assert.True(Gsm.Now_Gold() >= 30);
		Assert.DoesNotContain("Label_LV: LV.0", shown);
	}

	[Fact]
	public void TheHeroShootsWithWhatTheStatsScreenShowsAndAShieldTakesItFirst()
	{
		// gun 1: 10 damage, +5 from an accessory; ten levels of the damage ability add 20%. Zombie 5 at level 20 (630 HP)
		// carries a shield of half its HP
		Saved(d => { d.playerLevel = 30; d.sp = 1000; d.Accessories_Lv[1] = 5; d.Selected_Zombie_Attract = 4; d.Zombie_Attract_Bool[4] = true; d.Zombie_Attract_Lv[4] = 20; });
		Lobby();
		Type("wait 2");
		Assert.Equal(new[] { "15" }, DamageShown());
		Type("tap BTN_selectbot_0");
		for (int i = 0; i < 10; i++) Type("tap Btn_1_Ability_0/Btn_Upgrade");
		// The ten upgrades raise the gun's own 10 damage by 20% to 12, which the label shows apart
		// from the accessory's +5. Shots after the next wait then show 12 + 5 = 17.
		Assert.Contains("Label_Damage: 12(+5)", Type("tap BTN_selectbot_0", "tap BTN_selectbot_0", "show Status_Player"));
		Type("wait 2");
		Assert.Equal(new[] { "17" }, DamageShown());
		Assert.Equal(630, Object.FindObjectOfType<Enemy_InGame>().HP);	// every shot so far hit the shield
	}

	[Fact]
	public void DropsAreCollectedByTouchOrByTheirTimerAndChestsOpen()
	{
		// at attract level 19 zombie 0 always drops material 0 (5% and 5% a level); the +15 gun kills it in about 6 s
		Saved(d => { d.Zombie_Attract_Lv[0] = 19; d.Weapon_Equiped_Plus[0] = 15; });
		Lobby();
		Gsm.ADDED_CHEST = 900;
		Type("wait 8");
		Assert.Equal(29, Gsm.Now_Gold());
		Type("touch Item_Chest_1(Clone)");
		int spilled = Runtime.ActiveObjects().Count(g => g.name == "Item_Material_0(Clone)");
		Assert.InRange(spilled, 4, 6);
		Type("touch Item_Material_0(Clone)");
		Assert.Equal(1, Gsm.Now_Material(0));
		Type("wait 10");
		// The material touched above, plus those collected by their timer during the 10 s wait,
		// add up to one for each material the chest spilled.
		Assert.Equal(spilled, Gsm.Now_Material(0));
	}

	[Fact]
	public void EnoughExpRaisesTheLevelWithItsPopupAndReward()
	{
		// Level 3 needs 160 exp, so 158 leaves the player 2 short, and the exp from kills during
		// the wait raises the level to 4.
		Saved(d => { d.playerLevel = 3; d.playerExp = 158; d.OccupationTicket = 0; });
		Lobby();
		Type("wait 8");
		string shown = Type("show");
		Assert.Contains("Label_LV: LV.4", shown);
		Assert.Contains("Label_value: LV.3 ->  [99ff00]LV.4", shown);
		Assert.Contains("Label_Unlock_Data_0: Shop", shown);
		Assert.Contains("Label_Ticket_Occupation_inshop: 5/5", shown);
		Type("wait 6", "touch Item_Weapon(Clone)");
		Assert.Equal(2, DataManager.Instance.gameData.Weapon_Inven[1]);
		Type("tap SystemMessageOb_LVUP(Clone)/BTN_DesThis", "tap SystemMessageOb_Get_Weapon_0(Clone)/BTN_DesThis");
		Assert.False(Active("SystemMessageOb_LVUP(Clone)"));
		Assert.True(GameScript_UI.instance.UI_ACTIVE);
	}

	[Fact]
	public void ExpEnoughForTwoLevelsRaisesBothWithTheirPointsAndPopups()
	{
		Saved(d => { d.playerLevel = 3; d.playerExp = 160 + 248; d.sp = 0; });	// levels 3 and 4 need 160 and 250
		Lobby();
		// Of the 408 exp, level 3 takes 160 and leaves 248, which is 2 short of level 4's 250.
		// Kills during the 8 s wait supply the rest, so the player gains two levels and sp goes
		// from 0 to 2.
		string shown = Type("wait 8", "show");
		Assert.Contains("Label_LV: LV.5", shown);
		Assert.Contains("Label_value: LV.4 ->  [99ff00]LV.5", shown);
		Assert.Equal(2, DataManager.Instance.gameData.sp);
	}

	[Fact]
	public void TheGemDroneTouchedDropsGems()
	{
		Lobby();
		Game_Option.instance.GEM_DRONE_PERSENT = 100;
		Type("wait 8", "touch Drone_Gem");
		Assert.True(Active("BTN_GetGem_End"));
		Type("tap BTN_GetGem_End", "wait 3.1");
		Assert.False(Active("BTN_GetGem_End"));
		Assert.Contains("Label_Gem: 6", Type("show Label_Gem"));
	}
}
