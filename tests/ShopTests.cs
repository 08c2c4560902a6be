/*
 * Covers the skin, stone, paper and ticket shops, packs, coupons, quests and the review popup,
 * starting from a level-12 lobby. The tests count the rows a result panel shows with Count and
 * compare skin totals before and after with SkinsGot. A refused purchase is recognized by its
 * panel not appearing and by the balances staying at their asserted values.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ShopTests : Game
{
	static GameData Data { get { return DataManager.Instance.gameData; } }

	/// <summary>
	/// Multiline mode anchors at each line start, so each label line of a panel counts once; a 50X
	/// skin draw shows 55 Label_ItemName lines. The label goes into the pattern unescaped.
	/// </summary>
	static int Count(string shown, string label) { return Regex.Matches(shown, "^" + label + ":", RegexOptions.Multiline).Count; }

	/// <summary>
	/// Counts owned skins as set flags plus stacked copies. A draw or mix that adds skins raises
	/// this total by the number it hands out.
	/// </summary>
	static int SkinsGot() { return Data.Skin_Bool.Count(b => b) + Data.Skin_Have.Sum(); }

	void Player(System.Action<GameData> change)
	{
		// The level is set before the change, so a test can still lower it.
		Saved(d => { d.playerLevel = 12; change(d); });
		Lobby();
	}

	[Fact]
	public void ASkinIsSelectedThenEquippedInPlaceOfTheOneWornBeforeIt()
	{
		Player(d => { });
		// Skin 5 is not owned, so only the locked button shows. Skin 2 is owned as a friend on a
		// new save.
		Type("tap BTN_selectbot_2", "tap BTN_Skin_5");
		Assert.True(Active("UI_1_2/BTN_LOCKED"));
		Assert.False(Active("UI_1_2/BTN_EQUIP"));
		Type("tap BTN_Skin_2", "tap UI_1_2/BTN_EQUIP");
		Assert.Equal(2, Data.Skin_Equiped);
		Assert.True(Active("Player_Hero_Lobby/Player_Ob/OB_HEAD/Skin_2"));
		// Skin 2 leaves the friend slots and the previously worn skin 1 takes its place, giving
		// {1, 3}.
		Assert.Equal(new[] { 1, 3 }, Data.Friend_Equiped);
		Assert.Contains("Label_Skin_Name: Skin 2", Type("show UI_1_2"));
		Assert.True(Active("UI_1_2/BTN_EQUIPPED"));
	}

	[Fact]
	public void SkinsOfAStarAreMixedFourOrTwentyAtATimeAndTooFewAreRefused()
	{
		Player(d => d.Skin_Have[1] = 24);
		Type("tap BTN_selectbot_2", "tap BTN_SelectInven_3_1_in_1", "tap BTN_toselect_mix_in", "tap BTN_toselect_mix");
		Assert.True(Active("OB_SKIN_MIX(Clone)") || Active("OB_SKIN_MIX_SUCCESS(Clone)"));
		// A mix of four leaves 20 of the 24 one-star skins. The 20-mix that follows shows 5
		// results and uses up all 20.
		Assert.Equal(20, Data.Skin_Have[1]);
		Type("tap BTN_Desthis", "tap BTN_selectbot_2", "tap BTN_SelectInven_3_1_2_1_in_1", "tap BTN_toselect_mix_in_20", "tap BTN_toselect_mix_20");
		Assert.Equal(5, Count(Type("show OB_SKIN_MIX_5X(Clone)"), "Label_ItemName"));
		Assert.Equal(0, Data.Skin_Have[1]);
		int got = SkinsGot();
		Type("tap BTN_Desthis", "tap BTN_selectbot_2", "tap BTN_SelectInven_3_1_2_1_in_2", "tap BTN_toselect_mix_in_55", "tap BTN_toselect_mix_55");
		// The 55-mix needs 44, and none are left, so it is refused and the skin total does not
		// change.
		Assert.Matches("Label_mix_55: [0-9]+ / 44", Type("show Label_mix_55"));
		Assert.Equal(got, SkinsGot());
		Assert.False(Active("OB_SKIN_MIX_11X(Clone)"));
	}

	[Fact]
	public void ACollectionIsCompleteWithAllItsSkinsAndItsBonusShows()
	{
		Player(d => { d.Skin_Bool[4] = d.Skin_Bool[5] = d.Skin_Bool[6] = true; });
		string shown = Type("tap BTN_selectbot_2", "tap BTN_SelectInven_3_1_in_2", "show");
		// Carriage returns are removed so the two-line match holds whatever line ending the output
		// uses.
		Assert.Contains("Label_Name: Collection 1 (6/6)\nLabel_SP_INDEX_VALUE: Damage +3\n", shown.Replace("\r", ""));
		Assert.Contains("Label_Name: Collection 2 (0/6)", shown);
		Assert.Contains("Label_Value_1: Damage +3", Type("tap BTN_SelectInven_3_1_in_3", "show UI_3_1_IN_3"));
	}

	[Fact]
	public void SkinDrawsSpendGoldGemsOrTicketsAndRefuseWhatCannotBePaid()
	{
		Player(d => { d.gold = 1005000; d.gem = 1100; d.Skin_Ticket = 1; });
		int got = SkinsGot();
		Type("tap BTN_selectbot_4", "tap BTN_BUY_SKIN_GOLD_50X");
		// The 50X gold draw shows 55 skins and leaves 5000 gold, which is too little for a single
		// gold draw afterwards.
		Assert.Equal(55, Count(Type("show"), "Label_ItemName"));
		Assert.Equal(5000, Data.gold);
		Type("tap BTN_Desthis", "tap BTN_BUY_SKIN_GOLD");
		Assert.Equal(5000, Data.gold);
		Assert.Contains("Label_Number: 1 (1)", Type("show BTN_SKIN_BUY_TICKET"));
		Type("tap BTN_SKIN_BUY_TICKET");
		Assert.Equal(1, Count(Type("show OB_SKIN_BUY(Clone)"), "Label_ItemName"));
		Type("tap BTN_Desthis", "tap BTN_selectbot_4", "tap BTN_BUY_SKIN_11X");
		Assert.Equal(11, Count(Type("show OB_SKIN_BUY_10X(Clone)"), "Label_ItemName"));
		Type("tap BTN_Desthis", "tap BTN_selectbot_4", "tap BTN_BUY_SKIN", "tap BTN_Desthis", "tap BTN_selectbot_4", "tap BTN_BUY_SKIN");
		Assert.False(Active("OB_SKIN_BUY(Clone)"));
		Assert.Equal(0, Data.gem);
		Assert.Equal(0, Data.Skin_Ticket);
		Assert.False(Active("BTN_SKIN_BUY_TICKET"));
		// The total rises by exactly the 55 + 1 + 11 + 1 skins from the draws that went through;
		// the second gem single was refused.
		Assert.Equal(got + 55 + 1 + 11 + 1, SkinsGot());
	}

	[Fact]
	public void StoneDrawsGiveStonesAndRefuseWhatCannotBePaid()
	{
		Player(d => { d.gold = 10000; d.gem = 500; });
		Type("tap BTN_selectbot_4", "tap BTN_SelectInven_5_4_in_1", "tap BTN_BUY_STONE_GOLD");
		Assert.Matches("Label_Numb: \\+[1-3]", Type("show OB_STONE_BUY(Clone)"));
		Type("tap BTN_Desthis", "tap BTN_selectbot_4", "tap BTN_BUY_STONE_11X");
		Assert.Equal(11, Count(Type("show OB_STONE_BUY_10X(Clone)"), "Label_Numb"));
		int stones = Enumerable.Range(25, 5).Sum(i => Data.Item_Material[i]);
		// One gold draw plus an 11X draw is 12 draws of 1 to 3 stones each, so the stones across
		// materials 25 to 29 total between 12 and 36.
		Assert.InRange(stones, 12, 36);
		Type("tap BTN_Desthis", "tap BTN_selectbot_4", "tap BTN_BUY_STONE_GOLD", "tap BTN_BUY_STONE");
		Assert.False(Active("OB_STONE_BUY(Clone)"));
		// With no gold and no gems left, both draws are refused and the stone total stays where it
		// was.
		Assert.Equal(new[] { 0, 0, stones }, new[] { Data.gold, Data.gem, Enumerable.Range(25, 5).Sum(i => Data.Item_Material[i]) });
	}

	[Fact]
	public void PapersAreBoughtWithGemsAndBlueprintsWithPapers()
	{
		Player(d => { d.gem = 100; d.Item_Material[40] = 5; });
		Type("tap BTN_selectbot_4", "tap BTN_SelectInven_5_4_in_2", "tap BTN_buy_whitepaper");
		Assert.Contains("Label_ItemName: White Paper", Type("show OB_BP_BUY(Clone)"));
		// Buying one white paper brings the papers in materials 40 to 44 from 5 to 6.
		Assert.Equal(6, Enumerable.Range(40, 5).Sum(i => Data.Item_Material[i]));
		int unlocked = Data.Unlock_Weapon.Count(b => b);
		Type("tap BTN_Desthis", "tap BTN_selectbot_4", "tap BTN_buy_blueprint_10x_1", "tap BTN_buy_blueprint_1");
		Assert.Contains("Label_ItemName: Gun", Type("show OB_BP_BUY(Clone)"));
		Assert.Equal(unlocked + 1, Data.Unlock_Weapon.Count(b => b));
		// GetWeapon_Scroll is called directly on the shop object to grant a specific blueprint
		// without a draw.
		Type("tap BTN_Desthis", "send GameScript_GSM GetWeapon_Scroll 40");
		Assert.Contains("Label_Name: Gun 40", Type("show SystemMessageOb_Weapon_BluePrint(Clone)"));
		Assert.True(Data.Unlock_Weapon[40]);
		int papers = Data.Item_Material[43];
		Type("send GameScript_GSM GetWeapon_Scroll 40");	// unlocked already: a paper of its star (4) instead
		Assert.Equal(papers + 1, Data.Item_Material[43]);
	}

	[Fact]
	public void TicketsAreBoughtWithGemsWhileTheyLast()
	{
		Player(d => d.gem = 30);
		Type("tap BTN_selectbot_4", "tap BTN_SelectInven_5_in_1", "tap BTN_buy_ticket_0", "tap BTN_buy_ticket_2");
		Assert.Contains("Label_Ticket_Occupation_inshop: 2/5", Type("show"));
		// The two ticket purchases together cost 10 of the 30 gems.
		Assert.Equal(20, Data.gem);
		Assert.Equal(1, Data.RaidTicket);
	}

	[Fact]
	public void APackAskedOfTheStoreIsNotPaidAndNothingIsGranted()
	{
		Player(d => d.gem = 7);
		Type("tap BTN_selectbot_4", "tap BTN_SelectInven_5_in_0", "tap BTN_SelectInven_5_1_in_1");
		// The store reports that the pack was not bought. Gems, the INAPP counter and the buy
		// button are all left as they were.
		Assert.Contains("com.cymelix.gsu.pk1 not purchased", Type("tap BTN_ONEBUY_1", "show"));
		Assert.Equal(7, Data.gem);
		Assert.Equal(0, Data.INAPP[4]);
		Assert.True(Active("BTN_ONEBUY_1"));
		Assert.False(Active("BTN_ONEBUY_1_BUYED"));
	}

	[Fact]
	public void ACouponGrantsItsRewardOnceAndAWrongOneShowsTheError()
	{
		Player(d => d.gem = 5);
		// The coupon file maps a code to a number of gems. The first use adds 100 (5 becomes 105);
		// after that the same code is rejected as used.
		File.WriteAllText(Path.Combine(Folder, "coupons.txt"), "GSU100 100\n");
		Assert.Contains("Label_SystemMessageOb_Gem_0: 100", Type("tap BTN_selectbot_8", "tap BTN_tocou", "type GSU100", "show"));
		Assert.Equal(105, Data.gem);
		Assert.Contains("ERROR : invalid or used coupon GSU100", Type("tap BTN_tocou", "type GSU100", "show"));
		Assert.Contains("ERROR : invalid or used coupon NOPE", Type("tap BTN_tocou", "type NOPE", "show"));
		Assert.Equal(105, Data.gem);
		// When no dialog is open, typed text is answered with that notice and is not sent
		// anywhere.
		Assert.Equal("no dialog open", Type("type GSU100").Trim());
	}

	[Fact]
	public void AQuestReachedIsClaimedForGemsOrDoubledAfterAVideo()
	{
		Player(d => d.gem = 0);
		Type("tap BTN_selectbot_7", "tap BTN_SelectInven_8_in_0");
		// Quest 3 counts the player's level, 12 against a goal of 5, and pays 10 gems. Quest 0 is
		// tapped too, but it is not reached, so it adds nothing.
		Assert.Contains("Label_Name: Reach the level (1)\nLabel_Value: 12 / 5\nLabel_GetGem: 10", Type("show Btn_Quest_3").Replace("\r", ""));
		Type("tap Btn_Quest_0/Btn_Reward", "tap Btn_Quest_3/Btn_Reward");
		Assert.Equal(10, Data.gem);
		Assert.Contains("Ad: video", Type("tap BTN_selectbot_7", "tap Btn_Quest_3/Btn_Video", "show"));
		Assert.Equal(50, Data.gem);
		// The video claim adds 40 more gems and moves quest 3 to level 2.
		Assert.Equal(new[] { 0, 0, 0, 2 }, Data.QuestLv.Take(4));
	}

	[Fact]
	public void TheReviewPopupOpensTheStoreOnceABossRaidIsCleared()
	{
		// A cleared raid makes the lobby open the review popup. After one tap it is dismissed, and
		// it does not open on the next boot.
		Player(d => d.Maxstageclear[1] = 1);
		Assert.True(Active("SystemMessageOb_Review(Clone)"));
		Assert.Contains("OpenURL market://details?id=com.cymelix.gsu", Type("tap BTN_review", "show"));
		Assert.False(Active("SystemMessageOb_Review(Clone)"));
		Lobby();
		Assert.False(Active("SystemMessageOb_Review(Clone)"));
	}
}
