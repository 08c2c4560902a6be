/*
 * Boots the lobby over a save written just before it and checks what the lobby does with it: the
 * labels and map object shown, menus that unlock by level, the periodic autosave, ticket refills,
 * and withdrawing stored gold. Every test writes its values with Saved before calling Lobby, so
 * each expected label traces back to that save.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class LobbyTests : Game
{
	static GameData Data { get { return DataManager.Instance.gameData; } }

	[Fact]
	public void TheLobbyShowsTheSavedGame()
	{
		// Label_Sliver shows Item_Material[35] and Label_Pupple shows Item_Material[39]. RaidTime
		// adds a countdown in brackets after 2/3. Map 1 decides which map object is shown.
		Saved(d => { d.gold = 1234567; d.gem = 56; d.Item_Material[35] = 7; d.Item_Material[39] = 8; d.playerLevel = 3; d.RaidTicket = 2; d.RaidTime = 100; d.Selected_Map_Number = 1; });
		Lobby();
		string shown = Type("show");
		Assert.Contains("Label_Gold: 1.23M", shown);
		Assert.Contains("Label_Gem: 56", shown);
		Assert.Contains("Label_Sliver: 7", shown);
		Assert.Contains("Label_Pupple: 8", shown);
		Assert.Contains("Label_LV: LV.3", shown);
		Assert.Contains("Label_Ticket_Boss: 2/3 (", shown);
		Assert.True(Active("MapOb_1"));
		Assert.False(Active("MapOb_0"));
		// The base's gold bonus comes from the reference table row of the selected map (1).
		Assert.Equal(DataTableManager.Instance.refBase[1].BASE_ABILITY_VALUE, GameScript_GSM.instance.ADDED_GOLD_BASE);
	}

	[Fact]
	public void MenusOpenCloseAndUnlockWithTheLevel()
	{
		Lobby();
		// A new save's level 0 keeps menu 0 locked. Level 12 opens it, and an unspent skill point
		// lights its red icon.
		Assert.Contains("is locked", Type("tap BTN_selectbot_0"));
		Saved(d => { d.playerLevel = 12; d.sp = 1; });
		Lobby();
		Type("tap BTN_selectbot_0");
		Assert.True(Active("UI_1_0"));
		Assert.True(Active("RedIcon_0_Ability_Sp_0"));
		Type("tap BTN_SelectInven_1_in_1");
		Assert.True(Active("UI_1_IN_1"));
		Assert.False(Active("UI_1_IN_0"));
		Type("tap BTN_toclose");
		Assert.False(Active("UI_1_0"));
		// With no panel open, Escape toggles the exit dialog. Tapping its exit button only marks a
		// quit request in the runtime.
		Type("key Escape");
		Assert.True(Active("UI_2_EXIT"));
		Type("key Escape");
		Assert.False(Active("UI_2_EXIT"));
		Type("key Escape", "tap BTN_toexit");
		Assert.True(Runtime.QuitRequested);
	}

	[Fact]
	public void TheGameSavesItselfAndARestartShowsTheSame()
	{
		Lobby();
		string path = Path.Combine(Folder, "gamedata.json");
		File.Delete(path);
		// The save file is deleted first, so its existence after 16 s proves the game wrote it on
		// its own.
		Type("wait 16");
		Assert.True(File.Exists(path));
		string before = Type("show Label_Ticket_Event_inshop");
		Lobby();
		Assert.Equal(before, Type("show Label_Ticket_Event_inshop"));
	}

	[Fact]
	public void TicketsRefillInTheLobbyAndInOtherScenes()
	{
		Saved(d => { d.OccupationTicket = 1; d.OccupationTime = 5; });
		Lobby();
		Assert.Contains("Label_Ticket_Occupation_inshop: 1/5", Type("show"));
		// The refill is due at 5 s. The lobby's own 3.1 s boot wait plus 3 s more makes 6.1 s, so
		// 1 ticket becomes 2.
		Assert.Contains("Label_Ticket_Occupation_inshop: 2/5", Type("wait 3", "show"));
		Saved(d => { d.OccupationTicket = 1; d.OccupationTime = 5; });
		// Tutorial 0 boots into the comic instead of the lobby, which shows the timer also runs
		// outside the lobby.
		Start(("Tutorial", 0));
		Type("wait 8");
		Assert.Equal(Scenes.Comic, Application.loadedLevelName);
		Assert.Equal(2, Data.OccupationTicket);
	}

	[Fact]
	public void StoredGoldIsWithdrawnUpToTheCap()
	{
		Saved(d => { d.gold = 999999000; d.Added_Gold = 2500; });
		Lobby();
		Type("tap BTN_withdraw_gold");
		// The 1,000-gold room left under the 1,000,000,000 cap is all that moves: 2500 stored
		// becomes 1500. In the second case 1000 + 500 fits, so all of it moves.
		Assert.Equal(1000000000, Data.gold);
		Assert.Equal(1500, Data.Added_Gold);
		Saved(d => { d.gold = 1000; d.Added_Gold = 500; });
		Lobby();
		Type("tap BTN_withdraw_gold");
		Assert.Equal(1500, Data.gold);
		Assert.Equal(0, Data.Added_Gold);
	}
}
