// The lobby's hunting menu (UI_1[5]): mission stage cards five a page (UI_6_1_IN, each page's tab a BTN_STAGE
// showing its first stage), raid cards (UI_6_IN 1), base defense (2) and the two events (3); each card's
// BTN_ENTER sends its stage to GameScript_UI's play_hunting / play_boss.
using UnityEngine;
using static Build;

public static partial class Scenes
{
	static Btn_Exploration Card(int mode, int stage, GameObject page, GameObject ui, string handler)
	{
		Btn_Exploration card = Add<Btn_Exploration>((mode == 0 ? "Stage_" : "Raid_") + stage, page);
		card.mode = mode;
		card.stage = stage;
		card.BTN_ENTER = Button("BTN_ENTER", card.gameObject, ui, handler);
		card.BTN_LOCKED = Label("BTN_LOCKED", "Locked", card.gameObject).gameObject;
		card.Label_Stage = Label("Label_Stage", "", card.gameObject);
		card.Label_Lv = Label("Label_Lv", "", card.gameObject);
		// The arrays are sized before Fill so that each gets more than one slot.
		Sized(card, ("Sprite_DropItem_1_Flame", 2), ("Sprite_DropItem_2_Flame", 2), ("Sprite_Boss", 3));
		return Fill(card);
	}

	static partial void LobbyHunting(GameScript_GSM gsm, GameScript_UI ui)
	{
		GameObject u = ui.gameObject;
		// Stages start at 1 and fill pages five at a time: stages 1 to 5 go on page 0, 6 to 10 on
		// page 1.
		for (int n = 1; n <= 5 * ui.UI_6_1_IN.Length; n++) Card(0, n, ui.UI_6_1_IN[(n - 1) / 5], u, "play_hunting");
		for (int p = 0; p < ui.UI_6_1_IN.Length; p++)
		{
			BTN_STAGE tab = ui.UI_6_1_IN_Sprite[p].gameObject.AddComponent<BTN_STAGE>();
			// Each tab shows its page's first stage: 1, 6, 11, and so on.
			tab.num = 5 * p + 1;
			tab.Label_Stage = Label("Label_Stage", "", tab.gameObject);
			tab.BTN_ACTVIE = Make("BTN_ACTVIE", tab.gameObject);
			tab.BTN_LOCKED = Label("BTN_LOCKED", "Locked", tab.gameObject).gameObject;
			tab.OB_FLAME_GLOW = Make("OB_FLAME_GLOW", tab.gameObject);
		}
		// There is one raid card per refStage_B row, numbered from 1.
		for (int n = 1; n <= DataTableManager.Instance.refStage_B.Count; n++) Card(1, n, ui.UI_6_IN[1], u, "play_boss");

		// base defense, with the best score; from a best of 1000 on, a start at 1000
		foreach (GameObject shown in new[] { ui.Label_Score_Basedefense.gameObject, ui.Ob_Basedefense_1000, ui.Ob_Basedefense_1000_lock })
			shown.transform.SetParent(ui.UI_6_IN[2].transform, false);
		Button("BTN_play_basedefense", ui.UI_6_IN[2], u, "play_basedefense");
		Button("BTN_play_basedefense_1000", ui.Ob_Basedefense_1000, u, "play_basedefense_1000");
		// the events: 1 eggs, 2 orbs
		for (int e = 1; e <= 2; e++) Button("BTN_play_event_" + e, ui.UI_6_IN[3], u, "play_event", num: e);
	}
}
