/*
 * Runs each hunting mode end to end. Player writes a save, the test boots into the lobby, taps the
 * mode's entry buttons and waits game time, then compares the result panels' labels with the saved
 * data and the live hunt's counters. Player resets the runtime as it saves, so calling it again
 * partway through a test starts over from a fresh lobby. BackInTheLobby closes the result and
 * returns to the lobby scene. Until steps the game in short waits until a condition holds. Every
 * wait length here depends on the seeded Random and on the preferences the test starts with, such
 * as fastmove.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HuntingTests : Game
{
	/// <summary>
	/// Looked up on each read rather than cached, because a reset hands DataManager a new gameData
	/// object (SaveTests asserts NotSame after Runtime.Reset).
	/// </summary>
	static GameData Data { get { return DataManager.Instance.gameData; } }
	static GameScript_Hunting Hunt { get { return GameScript_Hunting.instance; } }

	/// <summary>A player at level 30 with the tickets (none refilling soon), the given weapon and +15 unless said.</summary>
	void Player(int weapon, int plus = 15, System.Action<GameData> more = null)
	{
		Saved(d =>
		{
			// Each timer is set to 600 s, so no ticket refills during a test and ticket counts can
			// be asserted exactly: for example, 3 raid tickets before a raid leave 2 after it.
			d.playerLevel = 30; d.OccupationTicket = 5; d.RaidTicket = 3; d.DefenseTicket = 3; d.EventTicket = 2;
			d.OccupationTime = 600; d.RaidTime = 600; d.DefenseTime = 600; d.EventTime = 600;
			// Only slot 0 is set, and only that slot's weapon and plus level are overwritten.
			d.Weapon_Equiped[0] = weapon; d.Weapon_Equiped_Plus[0] = plus;
			// Runs after the defaults, so it can override them; one test sets OccupationTicket to
			// 0 this way.
			more?.Invoke(d);
		});
	}

	/// <summary>Leaves the result for the lobby; what the lobby shows under the named object.</summary>
	string BackInTheLobby(string show)
	{
		// The 2.1 s wait covers the loading scene between the result and the lobby; the next line
		// checks that the lobby was reached.
		Type("tap BTN_toexit", "wait 2.1");
		Assert.Equal("Gameplay", Application.loadedLevelName);
		return Type("show " + show);
	}

	/// <summary>
	/// Formats gold the same way the lobby's gold label does; LobbyTests shows 1234567 displayed as
	/// 1.23M. The result panel shows the raw number, while the lobby shows this form.
	/// </summary>
	static string Gold(int gold) { return DataBaseScript.instance.Get_String_Number_Gold(gold); }

	/// <summary>The gold of each gold drop lying in the hunt now.</summary>
	static int[] Golds() { return Runtime.ActiveObjects().Where(g => g.name == "Item_Gold(Clone)").Select(g => g.GetComponent<Item_Gold>().GETGOLD).ToArray(); }

	/// <summary>Runs frame by frame (a minute at most) until the hunt is so far.</summary>
	void Until(System.Func<bool> done)
	{
		// The condition is checked before every 0.02 s step. If the cap is reached the loop simply
		// stops without failing, so the assertion after each Until does the real checking.
		for (int i = 0; i < 3000 && !done(); i++) Type("wait 0.02");
	}

	[Fact]
	public void AStageCardStartsTheHuntForATicketAndNoneLeftSaysSo()
	{
		// The override sets occupation tickets to zero for this first lobby only.
		Player(1, 0, d => d.OccupationTicket = 0);
		Lobby();
		Type("tap BTN_selectbot_5");
		// Stage 2 has no enter button, because a new save has cleared no stage in mode 0.
		Assert.False(Active("Stage_2/BTN_ENTER"));
		// With no tickets, the tap only shows the message, and the next line confirms the game
		// stayed in the lobby.
		Assert.Contains("Not enough tickets.", Type("tap Stage_1/BTN_ENTER", "show"));
		Assert.Equal("Gameplay", Application.loadedLevelName);
		// Saves again with the defaults, so the second half starts with 5 tickets.
		Player(1, 0);
		Lobby();
		Type("tap BTN_selectbot_5", "tap Stage_1/BTN_ENTER");
		// Entering the stage costs one ticket (5 becomes 4) and stores the chosen stage in the
		// STAGE preference.
		Assert.Equal(4, Data.OccupationTicket);
		Assert.Equal(1, PlayerPrefs.GetInt("STAGE"));
		Assert.Equal("4_Loading_tohunting", Application.loadedLevelName);
		Type("wait 2.1");
		Assert.Equal(Scenes.Hunting, Application.loadedLevelName);
		// The hunt's start banner for stage 1 is checked, along with the equipped gun 1 and skin
		// 1, which is a new save's default skin (SaveTests).
		Assert.Contains("UI_START_1_0: Clear the three waves", Type("show"));
		Assert.True(Active("Player_Hero_Lobby/Gun_Ob/Gun_1") && Active("Player_Hero_Lobby/Player_Ob/OB_HEAD/Skin_1"));
	}

	[Fact]
	public void AMissionStagePlayedToTheClearBanksItsReward()
	{
		Player(50);
		Lobby(("fastmove", 3));
		// At fastmove 3, 18 s is enough for gun 50 at +15 to clear stage 1's waves.
		Type("tap BTN_selectbot_5", "tap Stage_1/BTN_ENTER", "wait 18");
		// GET_GOLD is read while the result is still up. The lobby check later compares against
		// this value alone, which relies on the save starting with no gold.
		int gold = Hunt.GET_GOLD;
		string shown = Type("show UI_REWARD");
		Assert.Contains("Label_Result_Mode_Stage: Hunting 1", shown);
		Assert.Contains("Label_GetGold: +" + gold, shown);
		Assert.True(gold > 0);
		// Clearing stage 1 raises the mode-0 best clear to 1, and that unlocks Stage_2's enter
		// button below.
		Assert.Equal(1, Data.Maxstageclear[0]);
		Assert.Contains("Label_Gold: " + Gold(gold), BackInTheLobby("Label_Gold"));
		Type("tap BTN_selectbot_5");
		Assert.True(Active("Stage_2/BTN_ENTER"));
	}

	[Fact]
	public void TheWallBrokenEndsTheGameWithTheLootKept()
	{
		// stage 40's zombies outlast the gun and bite the wall down
		Player(50, 15, d => d.Maxstageclear[0] = 39);
		Lobby(("fastmove", 3));
		Type("tap BTN_selectbot_5", "tap Stage_40/BTN_ENTER", "wait 20");
		// After 20 s the HP label must exist and must no longer read 1000/, which shows the wall
		// has taken damage.
		Assert.Contains("Label_Hp: ", Type("show Label_Hp"));
		Assert.DoesNotContain("Label_Hp: 1000/", Type("show Label_Hp"));
		// After 14 s more the wall is down and the game-over panel is up.
		Type("wait 14");
		Assert.True(Active("UI_OVER_END"));
		int gold = Hunt.GET_GOLD;
		Assert.True(gold > 0);
		Assert.Contains("Label_GetGold: +" + gold, Type("show UI_REWARD"));
		// A lost stage leaves the best clear where the save put it (39), yet the gold earned is
		// still banked.
		Assert.Equal(39, Data.Maxstageclear[0]);
		Assert.Contains("Label_Gold: " + Gold(gold), BackInTheLobby("Label_Gold"));
	}

	[Fact]
	public void TheResultIsDoubledAfterAVideo()
	{
		Player(50);
		Lobby(("fastmove", 3));
		Type("tap BTN_selectbot_5", "tap Stage_1/BTN_ENTER", "wait 18");
		// These values are read before the video; afterwards both the gold and material 0 in the
		// save must be exactly twice them.
		int gold = Hunt.GET_GOLD, material = Hunt.GET_MATERIAL[0];
		Assert.True(Active("UI_REWARD2X"));
		string shown = Type("tap BTN_toreward2x", "show");
		Assert.Contains("Ad: video rewardedVideo watched to the end", shown);
		Assert.Contains("Label_GetGold: +" + 2 * gold, shown);
		Assert.True(Active("UI_REWARD2X_END"));
		Assert.Equal(2 * gold, Data.gold);
		Assert.Equal(2 * material, Data.Item_Material[0]);
		Assert.Contains("Label_Gold: " + Gold(2 * gold), BackInTheLobby("Label_Gold"));
	}

	[Fact]
	public void ABossRaidsShieldThenBodyFallsWhileItsShotsHitTheWall()
	{
		Player(50, 0);
		Lobby();
		// The 6_in_1 tab lists the raids. Gun 50 is at +0 here, so the boss is still alive when
		// the wall gets hit.
		Type("tap BTN_selectbot_5", "tap BTN_SelectInven_6_in_1", "tap Raid_1/BTN_ENTER", "wait 9");
		Assert.True(Active("Boss_Shield"));
		Type("wait 10");
		// 19 s in, the shield is gone and the boss body remains, and the wall is below full.
		Assert.False(Active("Boss_Shield"));
		Assert.True(Active("Raid_Boss_0(Clone)"));
		Assert.DoesNotContain("Label_Hp: 1000/", Type("show Label_Hp"));
		Type("wait 16");
		Assert.Contains("Label_Result_Mode_Stage: Boss Raid 1", Type("show UI_REWARD"));
		Assert.Equal(1, Data.Maxstageclear[1]);
		// A raid costs a raid ticket (3 becomes 2) and records Boss Raid 1 as cleared in slot 1.
		Assert.Equal(2, Data.RaidTicket);
		// Label_Pupple shows Item_Material[39] (see LobbyTests), so 10 is what the raid added to a
		// save that set none.
		Assert.Contains("Label_Pupple: 10", BackInTheLobby("Label_Pupple"));
	}

	[Fact]
	public void BaseDefenseKeepsTheBestScore()
	{
		// at 1X the gun has time for a few of the level-50 zombies before they break the wall
		Player(50, 15, d => d.Score_BaseDefense = 1000);
		Lobby();
		Type("tap BTN_selectbot_5", "tap BTN_SelectInven_6_in_2", "tap BTN_play_basedefense_1000", "wait 30");
		// The score is the kill counter. It must beat the saved 1000 for the New best sprite to
		// show and for Score_BaseDefense to be overwritten.
		int score = Mission_Manager.instance.Killed_Enemy;
		Assert.True(score > 1000);
		string shown = Type("show UI_OVER_END", "show UI_REWARD");
		Assert.Contains("Label_Score_End: " + score, shown);
		Assert.Contains("UI_SPRITE_NEW: New best", shown);
		Assert.Equal(score, Data.Score_BaseDefense);
		// Base defense uses a defense ticket, so 3 become 2.
		Assert.Equal(2, Data.DefenseTicket);
		BackInTheLobby("Label_Gold");
		Type("tap BTN_selectbot_5", "tap BTN_SelectInven_6_in_2");
		Assert.Contains("Label_Score_Basedefense: " + score, Type("show UI_6_IN_2"));
	}

	[Fact]
	public void TheEventsEggsBreakIntoGoldAndStonesForAMinute()
	{
		Player(50);
		Lobby();
		Type("tap BTN_selectbot_5", "tap BTN_SelectInven_6_in_3", "tap BTN_play_event_1", "wait 20");
		Assert.True(Active("Egg_1(Clone)") || Active("Egg_2(Clone)"));
		// 20 s into the event, the remaining-time label reads 46. The 51 s wait that follows
		// passes that point, so the result is up.
		Assert.Contains("Label_RemainTime: 46", Type("show Label_RemainTime"));
		Type("wait 51");
		Assert.Contains("Label_Result_Mode_Stage: Daily Hunt", Type("show UI_REWARD"));
		// Material 25 is the stone the eggs drop. Event clears are counted in slot 3, and one
		// event ticket is used (2 become 1).
		Assert.True(Data.Item_Material[25] > 0);
		Assert.Equal(1, Data.Maxstageclear[3]);
		Assert.Equal(1, Data.EventTicket);
		Assert.Contains("Label_Gold: " + Gold(Hunt.GET_GOLD), BackInTheLobby("Label_Gold"));
	}

	[Fact]
	public void PauseResumeFastAutoEscapeAndGivingUp()
	{
		Player(50);
		Lobby();
		// The short wait after each pause or Escape lets the panel come up before it is checked.
		Type("tap BTN_selectbot_5", "tap Stage_1/BTN_ENTER", "wait 8", "tap BTN_topause", "wait 0.1");
		Assert.True(Active("UI_PAUSE"));
		int made = Mission_Manager.instance.Out_Enemy;
		Type("wait 5");
		// While paused the count of enemies sent out does not change; after resuming it grows
		// again.
		Assert.Equal(made, Mission_Manager.instance.Out_Enemy);
		Type("tap BTN_toresume", "wait 3");
		Assert.True(Mission_Manager.instance.Out_Enemy > made);
		Type("key Escape", "wait 0.1");
		Assert.True(Active("UI_PAUSE"));
		// The first Escape closes the pause. The two taps on the fast button leave the speed at
		// 4X, both on the label and in Player_X_Speed.
		Type("key Escape", "wait 0.1", "tap BTN_tofast", "tap BTN_tofast");
		Assert.Contains("Label_Fast: 4X", Type("show BTN_tofast"));
		Assert.Equal(4, Mission_Manager.instance.Player_X_Speed);
		Type("tap BTN_toauto");
		Assert.True(Active("BTN_AUTO_ON"));
		// With the auto button showing on, the autooff preference reads 1.
		Assert.Equal(1, PlayerPrefs.GetInt("autooff"));
		// Giving up from the pause reaches the game-over panel within 4.1 s. Gold is kept, but no
		// stage counts as cleared.
		Type("tap BTN_toauto", "tap BTN_topause", "wait 0.1", "tap BTN_togiveup", "wait 4.1");
		Assert.True(Active("UI_OVER_END"));
		int gold = Hunt.GET_GOLD;
		Assert.True(gold > 0);
		Assert.Equal(0, Data.Maxstageclear[0]);
		Assert.Contains("Label_Gold: " + Gold(gold), BackInTheLobby("Label_Gold"));
	}

	[Fact]
	public void BaseDefensesZombiesFrom101To120AndItsBossesGoldAreTheirOwn()
	{
		Player(50);
		Lobby(("fastmove", 3));
		Type("tap BTN_selectbot_5", "tap BTN_SelectInven_6_in_2", "tap BTN_play_basedefense", "wait 2.1");
		// the boss at 20 (boss 2, level 0) drops the boss table's gold, a quarter of it
		Until(() => Active("Boss_1(Clone)"));
		Until(() => !Active("Boss_1(Clone)"));
		// At least one drop lying in the hunt must be worth a quarter or more of the boss table's
		// gold value for boss 1, level 0.
		Assert.Contains(Golds(), g => g >= DataBaseScript.instance.GetData_Zombie_B_Value(1, 0)[1] / 4);
		// the zombies after the 100th are kinds 6-13, not yet the last step's 8-34
		int kind = 0;
		Until(() => Mission_Manager.instance.Out_Enemy > 100);
		Until(() =>
		{
			// Keeps a running maximum of the Zombie_Index of non-boss enemies. Appending kind also
			// keeps the sequence non-empty, so Max does not throw when no enemy is active.
			kind = Runtime.ActiveObjects().Select(g => g.GetComponent<Enemy_Hunting>()).Where(e => e != null && !e.Boss_Bool).Select(e => e.Zombie_Index).Append(kind).Max();
			return Mission_Manager.instance.Out_Enemy > 121;
		});
		// Only zombies seen while the spawn count runs from 101 to 121 feed kind, so the highest
		// kind must fall between 6 and 13.
		Assert.InRange(kind, 6, 13);
	}

	[Fact]
	public void AStunnedAndSlowedEnemyStandsStill()
	{
		Player(1, 0);
		Lobby();
		Type("tap BTN_selectbot_5", "tap Stage_1/BTN_ENTER", "wait 2.1");
		Until(() => Active("Zombie_0(Clone)"));
		Transform zombie = Shell.Find("Zombie_0(Clone)").transform;
		// Both effects are sent in the same frame and last 2.5 s, so the 2 s wait stays inside
		// them.
		Type("send Zombie_0(Clone) Stun 2.5", "send Zombie_0(Clone) Slow 2.5");
		float x = zombie.position.x;
		Type("wait 2");
		// The comparison is exact: the zombie must not move at all, not just slow down.
		Assert.Equal(x, zombie.position.x);
		// nor does a raid boss's clock run: it flies up (and shoots) 3 s after the stun, not halfway through it
		Player(1, 0);
		Lobby();
		Type("tap BTN_selectbot_5", "tap BTN_SelectInven_6_in_1", "tap Raid_1/BTN_ENTER", "wait 6.6",
			"send Raid_Boss_0(Clone) Stun 8", "send Raid_Boss_0(Clone) Slow 8", "wait 7");
		Enemy_BossRaid boss = Shell.Find("Raid_Boss_0(Clone)").GetComponent<Enemy_BossRaid>();
		// Seven seconds into the 8 s stun the boss is still in phase 0; five seconds later it has
		// reached phase 1.
		Assert.Equal(0, boss.PHASE_BOSS);
		Type("wait 5");
		Assert.Equal(1, boss.PHASE_BOSS);
	}

	[Fact]
	public void AnEggBrokenFromWholeByOneHitGivesBothPhasesDrops()
	{
		Player(1, 0);
		Lobby();
		// The drops are counted right after the send, with no wait, so every one of them must be
		// spawned during the damage call.
		Type("tap BTN_selectbot_5", "tap BTN_SelectInven_6_in_3", "tap BTN_play_event_1", "wait 2.1", "send Egg_0(Clone) GetDamage 4000");
		// a round for the 4000 damage, five as it cracks, ten as it breaks
		Assert.Equal(16, Golds().Length);
	}
}
