/*
 * Runs one hunting battle scene. Awake reads the mode and stage from PlayerPrefs and sets the
 * player's HP, and Start brings up the friend and robot companions according to their unlock
 * flags. During play the Get* methods gather gold, materials, blueprint scrolls and one weapon
 * drop in this object's fields, and Get_Damage lowers the HP. At the end, Clear_Save or Over_Save
 * calls Save_Result_Data to merge that loot into the shared game data, then records stage
 * progress, rankings or mode-specific results and saves. Save_Result_Data_2x is a separate merge
 * path that saves and updates the UI itself.
 */
using UnityEngine;
using System.Collections;

public class GameScript_Hunting : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so other scripts can reach this scene's controller only after this object has
	/// awoken.
	/// </summary>
	public static GameScript_Hunting instance;
	public GameObject Player_Ob;
	public GameObject[] Friend_Ob;
	public GameObject[] Robot_Ob;
	/// <summary>
	/// Gold gathered this run, capped at 500,000,000 by GetGold and added to the stored gold on
	/// save.
	/// </summary>
	[HideInInspector]
	public int GET_GOLD;
	public int Player_Hp;
	public int Max_Hp;
	public int MODE;
	public int STAGE;
	public bool weapon_get_bool;
	public int getweapon_index;
	/// <summary>
	/// Per-run material counts, added index by index into Item_Material on save, so Item_Material
	/// needs at least 100 entries.
	/// </summary>
	public int[] GET_MATERIAL = new int[100];
	/// <summary>
	/// Indexed by weapon number, the same index used for refWeapons and Unlock_Weapon.
	/// GetWeapon_Scroll fills it only for weapons that were still locked at pickup.
	/// </summary>
	public int[] GET_WEAPONSCROLL = new int[200];

	void Awake(){
		PlayerPrefs.SetInt("bgm", 1);
		BGM_MANAGER.instance.SetBgm();
		instance = this;
		weapon_get_bool = false;
		// Both values come from PlayerPrefs. MODE selects the branches in Clear_Save and Over_Save
		// and indexes Maxstageclear.
		MODE = PlayerPrefs.GetInt("MODE");
		STAGE = PlayerPrefs.GetInt("STAGE");
		// Reset_Data must run before any pickup, and Get_Player_Data_Hunting fills Player_Hp and
		// Max_Hp before Get_Damage can be called.
		Reset_Data();
		Get_Player_Data_Hunting();
	}

	/// <summary>
	/// Clears the gold and the material counts only. The weapon scroll counts and the weapon drop
	/// flags are left as they are.
	/// </summary>
	void Reset_Data(){
		GET_GOLD = 0;
		for (int i = 0; i < GET_MATERIAL.Length; i++) {
			GET_MATERIAL[i] = 0;
		}
	}

	/// <summary>
	/// Unlike Save_Result_Data, every nonzero scroll count becomes blueprint material, whatever the
	/// weapon's unlock state. The weapon drop, event timers and skill cooldowns are not stored
	/// here.
	/// </summary>
	public void Save_Result_Data_2x(){
		if (GET_GOLD > 0) {
			Singleton<DataManager>.Instance.gameData.gold += GET_GOLD;
			// Overflow past 1,000,000,000 moves into Added_Gold. For example, 999,000,000 stored
			// plus 3,000,000 earned gives 1,002,000,000, so Added_Gold gains 2,000,000 and gold is
			// set to 1,000,000,000. With stored gold at most 1,000,000,000 and GET_GOLD at most
			// 500,000,000, the sum stays under int's maximum of about 2.147 billion.
			if (Singleton<DataManager>.Instance.gameData.gold > 1000000000) {
				Singleton<DataManager>.Instance.gameData.Added_Gold += Singleton<DataManager>.Instance.gameData.gold - 1000000000;
				Singleton<DataManager>.Instance.gameData.gold = 1000000000;
			}
		}
		for (int i = 0; i < GET_MATERIAL.Length; i++) {
			Singleton<DataManager>.Instance.gameData.Item_Material[i] += GET_MATERIAL[i];
		}
		for (int i = 0; i < GET_WEAPONSCROLL.Length; i++) {
			if (GET_WEAPONSCROLL[i] > 0) {
				// The weapon's star rating picks which blueprint material slot receives the scroll
				// count.
				int star = DataTableManager.Instance.refWeapons[i].W_STAR;
				Singleton<DataManager>.Instance.gameData.Item_Material[DataBaseScript.instance.Get_Material_Index_Blueprint_Star(star)] += GET_WEAPONSCROLL[i];
			}
		}
		Singleton<DataManager>.Instance.SaveData();
		GameScript_UI_Hunting.instance.SetUI_Result_UI_2X();
		EffectManager.instance.AudioPlay_Success(0);
	}

	/// <summary>
	/// Does not call SaveData itself. Clear_Save and Over_Save save after it returns.
	/// </summary>
	public void Save_Result_Data(){
		if (GET_GOLD > 0) {
			Singleton<DataManager>.Instance.gameData.gold += GET_GOLD;
			if (Singleton<DataManager>.Instance.gameData.gold > 1000000000) {
				Singleton<DataManager>.Instance.gameData.Added_Gold += Singleton<DataManager>.Instance.gameData.gold - 1000000000;
				Singleton<DataManager>.Instance.gameData.gold = 1000000000;
			}
		}
		for (int i = 0; i < GET_MATERIAL.Length; i++) {
			Singleton<DataManager>.Instance.gameData.Item_Material[i] += GET_MATERIAL[i];
		}
		// Only one weapon drop is kept per run. It is placed in the inventory slot returned by
		// Check_Weapon_Inven_Gloval with its plus level reset to 0, and it is marked in the weapon
		// book.
		if (weapon_get_bool) {
			int invenSlot = DataBaseScript.instance.Check_Weapon_Inven_Gloval();
			Singleton<DataManager>.Instance.gameData.Weapon_Inven[invenSlot] = getweapon_index;
			Singleton<DataManager>.Instance.gameData.Weapon_Inven_Plus[invenSlot] = 0;
			Singleton<DataManager>.Instance.gameData.Weapon_Book[getweapon_index] = true;
		}
		// Copies the four timers from DataStreamManager into the saved data so the next save
		// persists them.
		Singleton<DataManager>.Instance.gameData.RaidTime = DataStreamManager.instance.Time_raid_T;
		Singleton<DataManager>.Instance.gameData.DefenseTime = DataStreamManager.instance.Time_defense_T;
		Singleton<DataManager>.Instance.gameData.OccupationTime = DataStreamManager.instance.Time_occupation_T;
		Singleton<DataManager>.Instance.gameData.EventTime = DataStreamManager.instance.Time_event_T;
		// Ensures that, when several weapons unlock in one run, only the first one found in index
		// order gets the delayed message.
		bool messageShown = false;
		for (int i = 0; i < GET_WEAPONSCROLL.Length; i++) {
			if (GET_WEAPONSCROLL[i] > 0) {
				// A still-locked weapon is unlocked, and in that branch its scroll count is not
				// turned into material. A weapon already unlocked by save time has its count
				// turned into material of its star slot instead.
				if (!Singleton<DataManager>.Instance.gameData.Unlock_Weapon[i]) {
					Singleton<DataManager>.Instance.gameData.Unlock_Weapon[i] = true;
					if (!messageShown) {
						StartCoroutine("Wait_Get_BP_Weapon", i);
						messageShown = true;
					}
				} else {
					int star = DataTableManager.Instance.refWeapons[i].W_STAR;
					Singleton<DataManager>.Instance.gameData.Item_Material[DataBaseScript.instance.Get_Material_Index_Blueprint_Star(star)] += GET_WEAPONSCROLL[i];
				}
			}
		}
		// The four ULT_Stream values go into PlayerPrefs keys SKILL_CT_1 to SKILL_CT_4, separate
		// from the DataManager save.
		PlayerPrefs.SetFloat("SKILL_CT_1", Player_Hero_Lobby.instance.ULT_Stream[0]);
		PlayerPrefs.SetFloat("SKILL_CT_2", Player_Hero_Lobby.instance.ULT_Stream[1]);
		PlayerPrefs.SetFloat("SKILL_CT_3", Player_Hero_Lobby.instance.ULT_Stream[2]);
		PlayerPrefs.SetFloat("SKILL_CT_4", Player_Hero_Lobby.instance.ULT_Stream[3]);
	}

	/// <summary>
	/// Started by name, with a one-second delay. It creates the blueprint message object and passes
	/// it the weapon index through GetNum_.
	/// </summary>
	IEnumerator Wait_Get_BP_Weapon(int get_bp_w_){
		yield return new WaitForSeconds(1f);
		GameObject BP_TEXT_UI_HUNTING = Instantiate<GameObject>(EffectManager.instance.SystemMessageOb_Weapon_BluePrint_Hunting);
		BP_TEXT_UI_HUNTING.SendMessage("GetNum_", get_bp_w_, SendMessageOptions.DontRequireReceiver);
	}

	public void Clear_Save(){
		Save_Result_Data();
		// Maxstageclear is raised only when this stage is higher than the stored record, so
		// replaying an earlier stage leaves it unchanged.
		if (Singleton<DataManager>.Instance.gameData.Maxstageclear[MODE] < STAGE) {
			Singleton<DataManager>.Instance.gameData.Maxstageclear[MODE] = STAGE;
			Debug.Log("FIRST CLEAR STAGE : " + STAGE);
		}
		Singleton<DataManager>.Instance.SaveData();
		// Mode 0 reports ranking board 2 with the stage and unlocks achievements 0 to 5 at stages
		// 1, 10, 20, 30, 40 and 50. Mode 1 reports board 4. Modes 2 and 3 report nothing on clear.
		switch (MODE) {
		case 0:
			SocialManager.instance.RankEnd(2, STAGE);
			if (STAGE == 1) {
				SocialManager.instance.AchieveEnd(0);
			} else if (STAGE == 10) {
				SocialManager.instance.AchieveEnd(1);
			} else if (STAGE == 20) {
				SocialManager.instance.AchieveEnd(2);
			} else if (STAGE == 30) {
				SocialManager.instance.AchieveEnd(3);
			} else if (STAGE == 40) {
				SocialManager.instance.AchieveEnd(4);
			} else if (STAGE == 50) {
				SocialManager.instance.AchieveEnd(5);
			}
			break;
		case 1:
			SocialManager.instance.RankEnd(4, STAGE);
			break;
		case 2:
			break;
		case 3:
			break;
		}
	}

	public void Over_Save(){
		Save_Result_Data();
		// Mode 1 gives back one RaidTicket on failure. Mode 2 keeps the best kill count as
		// Score_BaseDefense, shows the new record UI only when it is beaten, and always submits
		// the kill count to board 3.
		switch (MODE) {
		case 0:
			break;
		case 1:
			Singleton<DataManager>.Instance.gameData.RaidTicket++;
			break;
		case 2:
			if (Mission_Manager.instance.Killed_Enemy > Singleton<DataManager>.Instance.gameData.Score_BaseDefense) {
				Singleton<DataManager>.Instance.gameData.Score_BaseDefense = Mission_Manager.instance.Killed_Enemy;
				GameScript_UI_Hunting.instance.SetUI_Result_New();
			}
			SocialManager.instance.RankEnd(3, Mission_Manager.instance.Killed_Enemy);
			break;
		case 3:
			break;
		}
		// Saving after the switch keeps the ticket and score changes, which Save_Result_Data does
		// not save.
		Singleton<DataManager>.Instance.SaveData();
	}

	/// <summary>
	/// The HP comes from Get_Fense_Hp, and the run starts at full HP.
	/// </summary>
	void Get_Player_Data_Hunting(){
		Player_Hp = DataBaseScript.instance.Get_Fense_Hp();
		Max_Hp = Player_Hp;
	}

	void Start(){
		SetFriend_Ob_First();
		SetRobot_Ob_First();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	/// <summary>
	/// Only unlocked robots are deactivated. The player and unlocked friends get Death_Player
	/// instead.
	/// </summary>
	public void Death_All(){
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[0]) {
			Robot_Ob[0].SendMessage("Active_This", false, SendMessageOptions.DontRequireReceiver);
		}
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[1]) {
			Robot_Ob[1].SendMessage("Active_This", false, SendMessageOptions.DontRequireReceiver);
		}
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[2]) {
			Robot_Ob[2].SendMessage("Active_This", false, SendMessageOptions.DontRequireReceiver);
		}
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[3]) {
			Robot_Ob[3].SendMessage("Active_This", false, SendMessageOptions.DontRequireReceiver);
		}
		Player_Ob.SendMessage("Death_Player", SendMessageOptions.DontRequireReceiver);
		if (Singleton<DataManager>.Instance.gameData.Friend_Unlock[0]) {
			Friend_Ob[0].SendMessage("Death_Player", SendMessageOptions.DontRequireReceiver);
		}
		if (Singleton<DataManager>.Instance.gameData.Friend_Unlock[1]) {
			Friend_Ob[1].SendMessage("Death_Player", SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Toggles all unlocked companions and the player to the same state, so locked slots are never
	/// messaged.
	/// </summary>
	public void Start_Active_F_R(bool active_this){
		if (Singleton<DataManager>.Instance.gameData.Friend_Unlock[0]) {
			Friend_Ob[0].SendMessage("Active_This", active_this, SendMessageOptions.DontRequireReceiver);
		}
		if (Singleton<DataManager>.Instance.gameData.Friend_Unlock[1]) {
			Friend_Ob[1].SendMessage("Active_This", active_this, SendMessageOptions.DontRequireReceiver);
		}
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[0]) {
			Robot_Ob[0].SendMessage("Active_This", active_this, SendMessageOptions.DontRequireReceiver);
		}
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[1]) {
			Robot_Ob[1].SendMessage("Active_This", active_this, SendMessageOptions.DontRequireReceiver);
		}
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[2]) {
			Robot_Ob[2].SendMessage("Active_This", active_this, SendMessageOptions.DontRequireReceiver);
		}
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[3]) {
			Robot_Ob[3].SendMessage("Active_This", active_this, SendMessageOptions.DontRequireReceiver);
		}
		Player_Ob.SendMessage("Active_This", active_this, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Locked companions have their GameObject disabled, and unlocked ones are enabled, skinned and
	/// left inactive until Start_Active_F_R switches them on.
	/// </summary>
	public void SetFriend_Ob_First(){
		if (Singleton<DataManager>.Instance.gameData.Friend_Unlock[0]) {
			Friend_Ob[0].SetActive(true);
			Friend_Ob[0].SendMessage("SetPlayerSkinData", SendMessageOptions.DontRequireReceiver);
			Friend_Ob[0].SendMessage("Active_This", false, SendMessageOptions.DontRequireReceiver);
		} else {
			Friend_Ob[0].SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.Friend_Unlock[1]) {
			Friend_Ob[1].SetActive(true);
			Friend_Ob[1].SendMessage("SetPlayerSkinData", SendMessageOptions.DontRequireReceiver);
			Friend_Ob[1].SendMessage("Active_This", false, SendMessageOptions.DontRequireReceiver);
		} else {
			Friend_Ob[1].SetActive(false);
		}
	}

	/// <summary>
	/// Same pattern for the four robot slots, with SetTurret in place of skin setup.
	/// </summary>
	public void SetRobot_Ob_First(){
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[0]) {
			Robot_Ob[0].SetActive(true);
			Robot_Ob[0].SendMessage("SetTurret", SendMessageOptions.DontRequireReceiver);
			Robot_Ob[0].SendMessage("Active_This", false, SendMessageOptions.DontRequireReceiver);
		} else {
			Robot_Ob[0].SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[1]) {
			Robot_Ob[1].SetActive(true);
			Robot_Ob[1].SendMessage("SetTurret", SendMessageOptions.DontRequireReceiver);
			Robot_Ob[1].SendMessage("Active_This", false, SendMessageOptions.DontRequireReceiver);
		} else {
			Robot_Ob[1].SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[2]) {
			Robot_Ob[2].SetActive(true);
			Robot_Ob[2].SendMessage("SetTurret", SendMessageOptions.DontRequireReceiver);
			Robot_Ob[2].SendMessage("Active_This", false, SendMessageOptions.DontRequireReceiver);
		} else {
			Robot_Ob[2].SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[3]) {
			Robot_Ob[3].SetActive(true);
			Robot_Ob[3].SendMessage("SetTurret", SendMessageOptions.DontRequireReceiver);
			Robot_Ob[3].SendMessage("Active_This", false, SendMessageOptions.DontRequireReceiver);
		} else {
			Robot_Ob[3].SetActive(false);
		}
	}

	/// <summary>
	/// Like SetFriend_Ob_First, but each unlocked friend's active state comes from the saved
	/// Friend_Active flag instead of false.
	/// </summary>
	public void SetFriend_Ob(){
		if (Singleton<DataManager>.Instance.gameData.Friend_Unlock[0]) {
			Friend_Ob[0].SetActive(true);
			Friend_Ob[0].SendMessage("SetPlayerSkinData", SendMessageOptions.DontRequireReceiver);
			Friend_Ob[0].SendMessage("Active_This", Singleton<DataManager>.Instance.gameData.Friend_Active[0], SendMessageOptions.DontRequireReceiver);
		} else {
			Friend_Ob[0].SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.Friend_Unlock[1]) {
			Friend_Ob[1].SetActive(true);
			Friend_Ob[1].SendMessage("SetPlayerSkinData", SendMessageOptions.DontRequireReceiver);
			Friend_Ob[1].SendMessage("Active_This", Singleton<DataManager>.Instance.gameData.Friend_Active[1], SendMessageOptions.DontRequireReceiver);
		} else {
			Friend_Ob[1].SetActive(false);
		}
	}

	/// <summary>
	/// Robot counterpart that takes each active state from Robot_Active.
	/// </summary>
	public void SetRobot_Ob(){
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[0]) {
			Robot_Ob[0].SetActive(true);
			Robot_Ob[0].SendMessage("SetTurret", SendMessageOptions.DontRequireReceiver);
			Robot_Ob[0].SendMessage("Active_This", Singleton<DataManager>.Instance.gameData.Robot_Active[0], SendMessageOptions.DontRequireReceiver);
		} else {
			Robot_Ob[0].SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[1]) {
			Robot_Ob[1].SetActive(true);
			Robot_Ob[1].SendMessage("SetTurret", SendMessageOptions.DontRequireReceiver);
			Robot_Ob[1].SendMessage("Active_This", Singleton<DataManager>.Instance.gameData.Robot_Active[1], SendMessageOptions.DontRequireReceiver);
		} else {
			Robot_Ob[1].SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[2]) {
			Robot_Ob[2].SetActive(true);
			Robot_Ob[2].SendMessage("SetTurret", SendMessageOptions.DontRequireReceiver);
			Robot_Ob[2].SendMessage("Active_This", Singleton<DataManager>.Instance.gameData.Robot_Active[2], SendMessageOptions.DontRequireReceiver);
		} else {
			Robot_Ob[2].SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.Robot_Unlock[3]) {
			Robot_Ob[3].SetActive(true);
			Robot_Ob[3].SendMessage("SetTurret", SendMessageOptions.DontRequireReceiver);
			Robot_Ob[3].SendMessage("Active_This", Singleton<DataManager>.Instance.gameData.Robot_Active[3], SendMessageOptions.DontRequireReceiver);
		} else {
			Robot_Ob[3].SetActive(false);
		}
	}

	public void Get_Damage(int dam_){
		// The integer Random.Range excludes its upper bound, so roll is 1 to 100. With
		// Drone_Dodge_Persent at 25, rolls 1 to 25 dodge, a 25 percent chance, and 0 never dodges.
		int roll = Random.Range(1, 101);
		if (roll <= Mission_Manager.instance.Drone_Dodge_Persent) {
			Mission_Manager.instance.Make_Miss_Ef();
		} else {
			Player_Hp -= dam_;
		}
		// The HP bar refreshes on a dodge as well, and GameOver is called on any hit that leaves
		// HP at 0 or below.
		GameScript_UI_Hunting.instance.SetUI_Hp_Bar();
		if (Player_Hp <= 0) {
			GameScript_UI_Hunting.instance.GameOver();
		}
	}

	public void GetGold(int gg_){
		GET_GOLD += gg_;
		if (GET_GOLD > 500000000) {
			GET_GOLD = 500000000;
		}
	}

	public void GetMaterial(int gm_){
		// gm_ must be a valid material index from 0 to 99.
		GET_MATERIAL[gm_]++;
	}

	public void GetWeapon(int w_numb_){
		// A later drop in the same run replaces the earlier index, since only one weapon is
		// stored.
		weapon_get_bool = true;
		getweapon_index = w_numb_;
	}

	public void GetMaterial(int gm_index, int gm_numb_){
		GET_MATERIAL[gm_index] += gm_numb_;
	}

	public void GetWeapon_Scroll(int ws_numb_){
		// A scroll for a locked weapon is counted for unlocking on save. A scroll for an unlocked
		// weapon is turned at once into one material of the slot for that weapon's star rating.
		if (!Singleton<DataManager>.Instance.gameData.Unlock_Weapon[ws_numb_]) {
			GET_WEAPONSCROLL[ws_numb_]++;
		} else {
			int star = DataTableManager.Instance.refWeapons[ws_numb_].W_STAR;
			GetMaterial(DataBaseScript.instance.Get_Material_Index_Blueprint_Star(star));
		}
	}
}
