/*
 * Runs the lobby scene: it holds the player's currencies, level, skill points, tickets and
 * material counts, and keeps the on-screen labels in step with them. Awake copies the saved game
 * data into private fields, and PlayerData_Save writes them back; it runs every 15 seconds from
 * Update and straight away after gem, level, weapon-scroll and some material gains. Other scripts
 * reach the single live instance through the static field to add or spend resources. Gold is
 * capped at one billion, and anything above the cap is kept in a separate double-valued overflow
 * pool. Monsters are spawned one at a time by a coroutine, using the attract type the save data
 * has selected.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameScript_GSM : MonoBehaviour {
	/// <summary>
	/// Set first thing in Awake, so other scripts can reach this object as soon as the scene loads.
	/// </summary>
	public static GameScript_GSM instance;
	public GameObject BLACK_UI;
	/// <summary>
	/// Indexed by the saved Selected_Zombie_Attract value, so it needs one prefab for each
	/// selectable monster type.
	/// </summary>
	public GameObject[] EnemyOb;
	/// <summary>
	/// Indexed by Map_Numb; SetMap turns on exactly one entry.
	/// </summary>
	public GameObject[] MapOb;
	public Transform Enemy_Pos;
	public int MonsterNumb;
	public int Monster_Lv;

	public int Map_Numb;
	public UILabel Label_Gold;
	public UILabel Label_Gold_ADDED;
	public UILabel Label_Gem;
	public UILabel Label_Sp;
	public TweenAlpha Script_TA_SP;
	public UILabel Label_Sliver;
	public UILabel Label_Pupple;
	public UILabel Label_Ticket_Occupation;
	public UILabel Label_Ticket_Defense;
	public UILabel Label_Ticket_Boss;
	public UILabel Label_Ticket_Event;
	public UILabel Label_Ticket_Occupation_inshop;
	public UILabel Label_Ticket_Defense_inshop;
	public UILabel Label_Ticket_Boss_inshop;
	public UILabel Label_Ticket_Event_inshop;
	public Animation Ani_Gold;
	public Animation Ani_Gem;
	
	private Ray ray;
	private RaycastHit2D hit;
	
	/// <summary>
	/// Capped at 1,000,000,000 by GetGold and withdraw_gold; the amount over the cap goes into
	/// GOLD_ADDED.
	/// </summary>
	private int GOLD;
	/// <summary>
	/// Overflow pool for gold beyond the cap. It is a double, so it can grow past the int range.
	/// </summary>
	private double GOLD_ADDED;
	private int GEM;
	private double HVIRUS;
	
	[HideInInspector]
	public int LV;
	
	[HideInInspector]
	public int EXP;
	private int SP;
	
	[HideInInspector]
	public double KILL_ENEMY;
	
	[HideInInspector]
	public double USED_GOLD;
	
	[HideInInspector]
	public double USED_GEM;
	
	public int RAIDTICKET;
	public int OCCUPATION_TICKET;
	public int DEFENSE_TICKET;
	public int EVENT_TICKET;
	
	/// <summary>
	/// One slot per material index, copied one-to-one to and from gameData.Item_Material, so that
	/// array needs at least 100 entries.
	/// </summary>
	private int[] MATERIAL_HAVE = new int[100];
	
	/// <summary>
	/// Spawn delay picked for each spawn: 0.05 s while hero power-up mode 2 is on, otherwise 0.1 s.
	/// </summary>
	private float WaitTime_NextMonster;
	private float WaitTime_NextMonster_1 = 0.1f;
	private float WaitTime_NextMonster_2 = 0.05f;
	
	public int ADDED_GOLD;
	public int ADDED_ITEMDROP;
	public int ADDED_EXP;
	public int ADDED_CHEST;
	public int ADDED_GOLD_BASE;
	public int ADDED_ITEMDROP_BASE;
	public int ADDED_EXP_BASE;
	public int ADDED_CHEST_BASE;
	public int ADDED_GOLD_LAB;
	public int ADDED_ITEMDROP_LAB;
	public int ADDED_EXP_LAB;
	public int ADDED_CHEST_LAB;
	public float ADDED_WEAPON_UPGRADE_PERSENT_LAB;
	
	/// <summary>
	/// Order matters: the save must be loaded before SetMap because Map_Numb comes from it. The
	/// black overlay covers the first two seconds while the lobby sets itself up.
	/// </summary>
	private void Awake(){
		instance = this;
		// A stored bgm value of 1 is reset to 0 before the music manager is asked to set the
		// background music.
		if(PlayerPrefs.GetInt("bgm") == 1){
			PlayerPrefs.SetInt("bgm",0);
			BGM_MANAGER.instance.SetBgm();
		}
		StartCoroutine("WaitBlack");
		PlayerData_Load();
		SetMap();
		Set_Ability_Passive();
	}
	
	/// <summary>
	/// Reads the passive and lab bonuses from the database into public fields for other scripts to
	/// use. ADDED_CHEST is always set to 0, unlike the other totals. Call it again after abilities
	/// change to refresh the values.
	/// </summary>
	public void Set_Ability_Passive(){
		ADDED_GOLD = DataBaseScript.instance.GetData_Passive_All_Dropgold();
		ADDED_ITEMDROP = DataBaseScript.instance.GetData_Passive_All_Dropitem();
		ADDED_EXP = DataBaseScript.instance.GetData_Passive_All_Exp();
		ADDED_CHEST = 0;
		ADDED_GOLD_BASE = DataBaseScript.instance.GetData_Passive_Base_Gold();
		ADDED_ITEMDROP_BASE = DataBaseScript.instance.GetData_Passive_Base_Dropitem();
		ADDED_EXP_BASE = DataBaseScript.instance.GetData_Passive_Base_Exp();
		ADDED_CHEST_BASE = DataBaseScript.instance.GetData_Passive_Base_Chest();
		ADDED_GOLD_LAB = DataBaseScript.instance.GetData_Ability_Getgold_sliver_Now();
		ADDED_ITEMDROP_LAB = DataBaseScript.instance.GetData_Ability_GetItem_sliver_Now();
		ADDED_EXP_LAB = DataBaseScript.instance.GetData_Ability_Exp_sliver_Now();
		ADDED_CHEST_LAB = DataBaseScript.instance.GetData_Ability_Chest_sliver_Now();
		ADDED_WEAPON_UPGRADE_PERSENT_LAB = DataBaseScript.instance.GetData_Ability_W_Upgrade_sliver_Now();
	}
	
	/// <summary>
	/// Shows BLACK_UI for two seconds and then hides it. It runs alongside the rest of Awake rather
	/// than blocking it.
	/// </summary>
	IEnumerator WaitBlack(){
		BLACK_UI.SetActive(true);
		yield return new WaitForSeconds(2f);
		BLACK_UI.SetActive(false);
	}
	
	/// <summary>
	/// Spawning is deferred to Start so that the other managers' instances are set before the first
	/// monster reads them.
	/// </summary>
	void Start(){
		Make_Monster();

		SetUI_Material();
	}
	void Update() {
		CheckRay();
		SetUI_Update();
		Update_AutoSave_Stream();
	}
	
	float AutoSaveTime = 15f;
	float AutoSaveTime_Stream;
	/// <summary>
	/// The timer is only reset inside PlayerData_Save, so any save, manual or automatic, restarts
	/// the 15-second countdown.
	/// </summary>
	void Update_AutoSave_Stream(){
		AutoSaveTime_Stream += Time.deltaTime;
		if(AutoSaveTime <= AutoSaveTime_Stream){
			PlayerData_Save();
		}
	}
	
	void CheckRay(){
		// Only the frame the primary button or touch goes down is checked. The 2D raycast follows
		// the camera ray from the pointer.
		if(Input.GetMouseButtonDown(0)){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			hit = Physics2D.Raycast(ray.origin, ray.direction);
			if(hit.collider != null && hit.collider.tag == "ITEM_LOBBY"){
				// DontRequireReceiver means a tagged object that lacks the method is ignored
				// without an error.
				hit.collider.gameObject.SendMessage("GetItem",SendMessageOptions.DontRequireReceiver);
			}
			if(hit.collider != null && hit.collider.tag == "DRONE"){
				hit.collider.gameObject.SendMessage("Click_Drone",SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	
	
	/// <summary>
	/// Rebuilt every frame. Each lobby label reads "count/max (time)", where time is the matching
	/// recharge timer cut to whole seconds and formatted by SecondToTime. The shop labels show only
	/// count/max.
	/// </summary>
	void SetUI_Update(){
		Label_Ticket_Occupation.text = "" +OCCUPATION_TICKET+"/"+DataBaseScript.instance.Max_Occupation_Ticekt() + " (" + DataBaseScript.instance.SecondToTime((int)DataStreamManager.instance.Time_occupation_T) + ")";
		Label_Ticket_Defense.text = "" +DEFENSE_TICKET+"/"+DataBaseScript.instance.Max_Defense_Ticekt() + " (" + DataBaseScript.instance.SecondToTime((int)DataStreamManager.instance.Time_defense_T) + ")";
		Label_Ticket_Boss.text = "" +RAIDTICKET+"/"+DataBaseScript.instance.Max_Raid_Ticekt() + " (" + DataBaseScript.instance.SecondToTime((int)DataStreamManager.instance.Time_raid_T) + ")";
		Label_Ticket_Event.text = "" +EVENT_TICKET+"/"+DataBaseScript.instance.Max_Event_Ticekt() + " (" + DataBaseScript.instance.SecondToTime((int)DataStreamManager.instance.Time_event_T) + ")";
		
		
		Label_Ticket_Occupation_inshop.text = "" +OCCUPATION_TICKET+"/"+DataBaseScript.instance.Max_Occupation_Ticekt();
		Label_Ticket_Defense_inshop.text = "" +DEFENSE_TICKET+"/"+DataBaseScript.instance.Max_Defense_Ticekt();
		Label_Ticket_Boss_inshop.text = "" +RAIDTICKET+"/"+DataBaseScript.instance.Max_Raid_Ticekt();
		Label_Ticket_Event_inshop.text = "" +EVENT_TICKET+"/"+DataBaseScript.instance.Max_Event_Ticekt();
	}
	
	public void SetUI_Material(){
		Label_Gold.text = "" + DataBaseScript.instance.Get_String_Number_Gold(GOLD);
		Label_Gem.text = "" + DataBaseScript.instance.Get_String_Number_Gold(GEM);
		Label_Sp.text = "" + SP;
		Label_Gold_ADDED.text = "" + DataBaseScript.instance.Get_String_Number_Gold(GOLD_ADDED);
		
		// The SP tween animates only while there are unspent skill points.
		if(SP == 0){
			Script_TA_SP.enabled = false;
		}else{
			Script_TA_SP.enabled = true;
		}
		
		// Material slots 35 and 39 feed the Sliver and Pupple labels, formatted the same way as
		// gold.
		Label_Sliver.text = "" + DataBaseScript.instance.Get_String_Number_Gold(MATERIAL_HAVE[35]);
		Label_Pupple.text = "" + DataBaseScript.instance.Get_String_Number_Gold(MATERIAL_HAVE[39]);
	}
	
	/// <summary>
	/// Copies the persisted values into the working fields. From here on the fields are the source
	/// of truth until PlayerData_Save copies them back.
	/// </summary>
	void PlayerData_Load(){
		GOLD = DataManager.Instance.gameData.gold;
		GEM = DataManager.Instance.gameData.gem;
		GOLD_ADDED = DataManager.Instance.gameData.Added_Gold;
		HVIRUS = DataManager.Instance.gameData.HVIRUS;
		KILL_ENEMY = DataManager.Instance.gameData.Infor_KillMonster;
		USED_GOLD = DataManager.Instance.gameData.Infor_Used_Gold;
		USED_GEM = DataManager.Instance.gameData.Infor_Used_Gem;
		
		RAIDTICKET = DataManager.Instance.gameData.RaidTicket;
		DEFENSE_TICKET = DataManager.Instance.gameData.DefenseTicket;
		EVENT_TICKET = DataManager.Instance.gameData.EventTicket;
		OCCUPATION_TICKET = DataManager.Instance.gameData.OccupationTicket;
		
		LV = DataManager.Instance.gameData.playerLevel;
		EXP = DataManager.Instance.gameData.playerExp;
		SP = DataManager.Instance.gameData.sp;
		
		Map_Numb = DataManager.Instance.gameData.Selected_Map_Number;
		for(int i=0;i<MATERIAL_HAVE.Length;i++){
			MATERIAL_HAVE[i] = DataManager.Instance.gameData.Item_Material[i];
		}
	}
	/// <summary>
	/// Writes every working field back into gameData and stores the hero's four skill cooldowns in
	/// PlayerPrefs. It also copies the recharge timers from DataStreamManager, then saves to
	/// storage. After that it refreshes the currency labels and red icons and restarts the autosave
	/// countdown.
	/// </summary>
	public void PlayerData_Save(){
		DataManager.Instance.gameData.gold = GOLD;
		DataManager.Instance.gameData.Added_Gold = GOLD_ADDED;
		DataManager.Instance.gameData.gem = GEM;
		DataManager.Instance.gameData.HVIRUS = HVIRUS;
		
		DataManager.Instance.gameData.Infor_Used_Gold = USED_GOLD;
		DataManager.Instance.gameData.Infor_Used_Gem = USED_GEM;
		
		DataManager.Instance.gameData.RaidTicket = RAIDTICKET;
		DataManager.Instance.gameData.OccupationTicket = OCCUPATION_TICKET;
		DataManager.Instance.gameData.EventTicket = EVENT_TICKET;
		DataManager.Instance.gameData.DefenseTicket = DEFENSE_TICKET;

		
		DataManager.Instance.gameData.Selected_Map_Number = Map_Numb;
		DataManager.Instance.gameData.playerLevel = LV;
		DataManager.Instance.gameData.playerExp = EXP;
		DataManager.Instance.gameData.sp = SP;
		
		DataManager.Instance.gameData.Infor_KillMonster = KILL_ENEMY;
		
		PlayerPrefs.SetFloat("SKILL_CT_1", Player_Hero_Lobby.instance.ULT_Stream[0]);
		PlayerPrefs.SetFloat("SKILL_CT_2", Player_Hero_Lobby.instance.ULT_Stream[1]);
		PlayerPrefs.SetFloat("SKILL_CT_3", Player_Hero_Lobby.instance.ULT_Stream[2]);
		PlayerPrefs.SetFloat("SKILL_CT_4", Player_Hero_Lobby.instance.ULT_Stream[3]);

		for(int i=0;i<MATERIAL_HAVE.Length;i++){
			DataManager.Instance.gameData.Item_Material[i] = MATERIAL_HAVE[i];
		}
		DataManager.Instance.gameData.LastTime_Buff = DataStreamManager.instance.TimeBuff;
		DataManager.Instance.gameData.RaidTime = DataStreamManager.instance.Time_raid_T;
		DataManager.Instance.gameData.OccupationTime = DataStreamManager.instance.Time_occupation_T;
		DataManager.Instance.gameData.DefenseTime = DataStreamManager.instance.Time_defense_T;
		DataManager.Instance.gameData.EventTime = DataStreamManager.instance.Time_event_T;

		DataManager.Instance.SaveData();
		
		SetUI_Material();
		GameScript_UI.instance.Check_Red_Icon();
		AutoSaveTime_Stream = 0f;
	}
	
	public void GetGold (int gg_){
		// The sum is worked out in long so a large gain cannot wrap the int. Example: GOLD
		// 999,999,000 plus 5,000 gives 1,000,004,000, so 4,000 goes to GOLD_ADDED and GOLD becomes
		// 1,000,000,000.
		long total_ = (long)GOLD + gg_;
		if(total_ > 1000000000){
			GOLD_ADDED = GOLD_ADDED + (total_ - 1000000000);
			GOLD = 1000000000;
		}else{
			GOLD = (int)total_;
		}
		// Gold gains are not saved here; they reach storage on the next autosave or other save.
		SetUI_Material();
		Ani_Gold.Play();
	}
	public void GetMaterial(int gm_){
		// Only material indexes 15 and above trigger an immediate save. Lower indexes wait for the
		// autosave.
		MATERIAL_HAVE[gm_]++;
		if(gm_ >= 15){
			PlayerData_Save();
		}
	}
	
	public void GetWeapon_Scroll(int snumb_){
		// The first scroll for a weapon unlocks it and shows the blueprint message. A duplicate
		// instead adds one of the material that matches the weapon's star rating.
		if(DataManager.Instance.gameData.Unlock_Weapon[snumb_] == false){
			DataManager.Instance.gameData.Unlock_Weapon[snumb_] = true;
			GameObject ob_ = Instantiate (EffectManager.instance.SystemMessageOb_Weapon_BluePrint) as GameObject;
			ob_.SendMessage ("GetNum_", snumb_,SendMessageOptions.DontRequireReceiver);
			
		}else{
			int star_ = DataTableManager.Instance.refWeapons[snumb_].W_STAR;
			MATERIAL_HAVE[DataBaseScript.instance.Get_Material_Index_Blueprint_Star(star_)]++;
		}
		GameScript_UI.instance.toclose();
		PlayerData_Save();
	}
	
	/// <summary>
	/// Gems have no cap and, unlike gold, are saved immediately on every gain.
	/// </summary>
	public void GetGem (int gg_){
		GEM = GEM + gg_;
		
		PlayerData_Save();
		SetUI_Material();
		Ani_Gem.Play();
	}
	
	public void GetExp (int ge_){
		EXP = EXP + ge_;
		// A single gain can climb several levels. Example: with EXP 0, Need_Exp(3)=100 and
		// Need_Exp(4)=150, gaining 260 at LV 3 gives EXP 160 and LV 4, then EXP 10 and LV 5, then
		// stops. Each level runs the rewards, ticket refill, save and rank report once.
		while(EXP >= LV_Manager.instance.Need_Exp(LV)){
			EffectManager.instance.SystemMessage_LVUP(LV);
			EXP = EXP - LV_Manager.instance.Need_Exp(LV);
			LV++;
			SP++;
			// Rewards are tied to the exact level reached. Reaching level 1 unlocks weapons 0 to
			// 7; set levels drop a lobby weapon or a {material, count} pair and send a one-time
			// milestone event.
			if(LV == 1){
				for(int i = 0;i<8;i++){
					DataManager.Instance.gameData.Unlock_Weapon[i] = true;
				}
				SocialManager.instance.IGAWORKS_First("1_LV1");
			}
			if(LV == 4){
				ItemManager.instance.Make_Weapon_Lobby(2);
				SocialManager.instance.IGAWORKS_First("2_LV4");
			}
			if(LV == 5){
				ItemManager.instance.Make_Weapon_Lobby(3);
				SocialManager.instance.IGAWORKS_First("3_LV5");
			}
			if(LV == 6){
				ItemManager.instance.Make_Weapon_Lobby(4);
				SocialManager.instance.IGAWORKS_First("4_LV6");
			}
			if(LV == 7){
				ItemManager.instance.Make_Weapon_Lobby(5);
				SocialManager.instance.IGAWORKS_First("5_LV7");
			}
			if(LV == 8){
				ItemManager.instance.Make_Weapon_Lobby(6);
				SocialManager.instance.IGAWORKS_First("6_LV8");
			}
			if(LV == 9){
				ItemManager.instance.Make_Weapon_Lobby(7);
				SocialManager.instance.IGAWORKS_First("7_LV9");
			}
			if(LV == 10){
				ItemManager.instance.Make_Material_Lobby(new int[2]{25,5});
				SocialManager.instance.IGAWORKS_First("8_LV10");
			}
			if(LV == 11){
				ItemManager.instance.Make_Weapon_Lobby(10);
				SocialManager.instance.IGAWORKS_First("9_LV11");
			}
			if(LV == 13){
				ItemManager.instance.Make_Weapon_Lobby(11);
				SocialManager.instance.IGAWORKS_First("10_LV13");
			}
			if(LV == 15){
				ItemManager.instance.Make_Material_Lobby(new int[2]{26,3});
				SocialManager.instance.IGAWORKS_First("11_LV15");
			}
			if(LV == 18){
				ItemManager.instance.Make_Material_Lobby(new int[2]{26,4});
				SocialManager.instance.IGAWORKS_First("12_LV18");
			}
			if(LV == 20){
				ItemManager.instance.Make_Weapon_Lobby(16);
				SocialManager.instance.IGAWORKS_First("13_LV20");
			}
			if(LV == 22){
				ItemManager.instance.Make_Material_Lobby(new int[2]{26,5});
				SocialManager.instance.IGAWORKS_First("14_LV22");
			}
			if(LV == 25){
				ItemManager.instance.Make_Weapon_Lobby(21);
				SocialManager.instance.IGAWORKS_First("15_LV25");
			}
			if(LV == 27){
				ItemManager.instance.Make_Material_Lobby(new int[2]{27,3});
				SocialManager.instance.IGAWORKS_First("16_LV27");
			}
			if(LV == 30){
				ItemManager.instance.Make_Weapon_Lobby(26);
				SocialManager.instance.IGAWORKS_First("17_LV30");
			}
			if(LV == 32){
				ItemManager.instance.Make_Material_Lobby(new int[2]{27,4});
				SocialManager.instance.IGAWORKS_First("18_LV32");
			}
			if(LV == 35){
				ItemManager.instance.Make_Weapon_Lobby(27);
				SocialManager.instance.IGAWORKS_First("19_LV35");
			}
			if(LV == 37){
				ItemManager.instance.Make_Material_Lobby(new int[2]{27,5});
				SocialManager.instance.IGAWORKS_First("20_LV37");
			}
			if(LV == 40){
				ItemManager.instance.Make_Weapon_Lobby(31);
				SocialManager.instance.IGAWORKS_First("21_LV40");
			}
			if(LV == 42){
				ItemManager.instance.Make_Material_Lobby(new int[2]{28,3});
				SocialManager.instance.IGAWORKS_First("22_LV42");
			}
			if(LV == 45){
				ItemManager.instance.Make_Weapon_Lobby(37);
				SocialManager.instance.IGAWORKS_First("23_LV45");
			}
			if(LV == 47){
				ItemManager.instance.Make_Material_Lobby(new int[2]{28,4});
				SocialManager.instance.IGAWORKS_First("24_LV47");
			}
			if(LV == 50){
				ItemManager.instance.Make_Weapon_Lobby(46);
				SocialManager.instance.IGAWORKS_First("25_LV50");
			}
			if(LV == 52){
				ItemManager.instance.Make_Material_Lobby(new int[2]{28,5});
			}
			if(LV == 60){
				ItemManager.instance.Make_Material_Lobby(new int[2]{29,10});
			}
			if(LV == 70){
				ItemManager.instance.Make_Material_Lobby(new int[2]{29,20});
			}
			// Each level-up refills every ticket type that is below its maximum.
			Charge_All_Ticket();
			
			PlayerData_Save();
			SocialManager.instance.RankEnd(5, LV);
		}
		
		SetUI_Material();
		GameScript_UI.instance.SetUI_Lv();
	}
	
	/// <summary>
	/// A ticket type at or above its maximum is left alone, timer included. Only a type below its
	/// maximum is set to the maximum, and its recharge timer is reset to the full maximum time.
	/// </summary>
	public void Charge_All_Ticket(){
		if(OCCUPATION_TICKET < DataBaseScript.instance.Max_Occupation_Ticekt()){
			OCCUPATION_TICKET = DataBaseScript.instance.Max_Occupation_Ticekt();
			DataStreamManager.instance.Time_occupation_T = DataBaseScript.instance.Max_Occupation_Time();
		}
		if(RAIDTICKET < DataBaseScript.instance.Max_Raid_Ticekt()){
			RAIDTICKET = DataBaseScript.instance.Max_Raid_Ticekt();
			DataStreamManager.instance.Time_raid_T = DataBaseScript.instance.Max_Raid_Time();
		}
		if(DEFENSE_TICKET < DataBaseScript.instance.Max_Defense_Ticekt()){
			DEFENSE_TICKET = DataBaseScript.instance.Max_Defense_Ticekt();
			DataStreamManager.instance.Time_defense_T = DataBaseScript.instance.Max_Defense_Time();
		}
		if(EVENT_TICKET < DataBaseScript.instance.Max_Event_Ticekt()){
			EVENT_TICKET = DataBaseScript.instance.Max_Event_Ticekt();
			DataStreamManager.instance.Time_event_T = DataBaseScript.instance.Max_Event_Time();
		}
	}
	
	/// <summary>
	/// Deactivates every map, then activates the one at Map_Numb; Map_Numb must be a valid index
	/// into MapOb.
	/// </summary>
	public void SetMap(){
		for(int i=0;i<MapOb.Length;i++){
			MapOb[i].SetActive(false);
		}
		MapOb[Map_Numb].SetActive(true);
	}
	
	/// <summary>
	/// Each call spawns exactly one monster after the delay, so the next spawn needs another call
	/// to this method.
	/// </summary>
	public void Make_Monster(){
		StartCoroutine("Wait_Make_Enemy");
	}
	
	public void Die_Monster(){
		KILL_ENEMY++;
	}
	
	
	/// <summary>
	/// The monster type and its level are read from the save when the delay ends, not when the
	/// coroutine starts, so a selection changed during the wait is used.
	/// </summary>
	IEnumerator Wait_Make_Enemy(){
		if(Player_Hero_Lobby.instance.POWERUP_MODE [2]){
			WaitTime_NextMonster = WaitTime_NextMonster_2;
		}else{
			WaitTime_NextMonster = WaitTime_NextMonster_1;
		}
		yield return new WaitForSeconds(WaitTime_NextMonster);
		MonsterNumb = DataManager.Instance.gameData.Selected_Zombie_Attract;
		Monster_Lv = DataManager.Instance.gameData.Zombie_Attract_Lv[MonsterNumb];
		GameObject OB_MON = Instantiate (EnemyOb[MonsterNumb], Enemy_Pos.position, transform.rotation) as GameObject;
		// The spawned enemy receives its type index and level by message after it is instantiated.
		OB_MON.SendMessage("SET_NUMB", MonsterNumb, SendMessageOptions.DontRequireReceiver);
		OB_MON.SendMessage("SET_LV", Monster_Lv, SendMessageOptions.DontRequireReceiver);
	}

	
	public void Minus_Gold(int m_gold){
		GOLD -= m_gold;
		// Integer division adds 1 HVIRUS per full 100 gold spent; for example 250 gold adds 2.
		Plus_HVIRUS (m_gold/100);
		USED_GOLD = USED_GOLD + m_gold;
		// The check runs after the subtraction and the tallies, so a negative amount has already
		// been applied when the application quits.
		if(0 > m_gold){
			Application.Quit();
		}
	}
	
	/// <summary>
	/// Spending from the overflow pool counts toward USED_GOLD but adds no HVIRUS.
	/// </summary>
	public void Minus_Added_Gold(double m_addedgold){
		GOLD_ADDED -= m_addedgold;
		USED_GOLD = USED_GOLD + m_addedgold;
		if(0 > m_addedgold){
			Application.Quit();
		}
	}
	public void Minus_Gem(int m_gem){
		GEM -= m_gem;
		// Gems add HVIRUS one for one, unlike gold's one per hundred.
		Plus_HVIRUS (m_gem/1);
		USED_GEM = USED_GEM + m_gem;
		if(0 > m_gem){
			Application.Quit();
		}
	}
	
	public void Minus_Sp(int m_sp){
		SP -= m_sp;
	}
	
	public void Minus_Material(int mat_index_, int mat_minus_numb){
		MATERIAL_HAVE[mat_index_] = MATERIAL_HAVE[mat_index_] - mat_minus_numb;
	}
	public void Plus_Material(int mat_index_, int mat_plus_numb){
		MATERIAL_HAVE[mat_index_] = MATERIAL_HAVE[mat_index_] + mat_plus_numb;
	}
	public double Now_Gold_Added(){
		double ng_a_ = GOLD_ADDED;
		return ng_a_;
	}
	public int Now_Gold(){
		int ng_ = GOLD;
		return ng_;
	}
	public int Now_Gem(){
		int ng_ = GEM;
		return ng_;
	}
	public void Plus_HVIRUS(int plus_hv){
		HVIRUS = HVIRUS + plus_hv;
	}
	public double Now_HVIRUS(){
		double ng_ = HVIRUS;
		return ng_;
	}
	public int Now_Sp(){
		int ng_ = SP;
		return ng_;
	}
	public void Plus_Sp(){
		SP++;
	}
	/// <summary>
	/// SP becomes the level plus the two SP bonus values from the database, and the first four
	/// ability levels go back to 0. Nothing is saved here.
	/// </summary>
	public void Reset_Sp(){
		SP = LV + DataBaseScript.instance.GetData_Ability_Added_Sp_Gem_Now() + DataBaseScript.instance.GetData_Ability_Added_Sp_Gold_Now();
		DataManager.Instance.gameData.Ability_Lv[0] = 0;
		DataManager.Instance.gameData.Ability_Lv[1] = 0;
		DataManager.Instance.gameData.Ability_Lv[2] = 0;
		DataManager.Instance.gameData.Ability_Lv[3] = 0;
	}
	public int Now_Material(int matnumb_){
		int ng_ = MATERIAL_HAVE[matnumb_];
		return ng_;
	}
	
	/// <summary>
	/// Moves overflow gold back into GOLD up to the cap. Example: GOLD 400,000,000 and GOLD_ADDED
	/// 700,000,000 give GOLD 1,000,000,000 and GOLD_ADDED 100,000,000. Nothing happens when the
	/// pool is empty or GOLD is already at the cap.
	/// </summary>
	public void withdraw_gold(){
		if(GOLD_ADDED > 0 && GOLD != 1000000000){
			double gold_ = GOLD+GOLD_ADDED;
			if(gold_ >= 1000000000){
				GOLD = 1000000000;
				GOLD_ADDED = gold_ - 1000000000;
			}else{
				GOLD = (int)gold_;
				GOLD_ADDED = 0;
			}
			PlayerData_Save ();
			EffectManager.instance.AudioPlay_Success(0);
		}
	}
	
	/// <summary>
	/// Adds 5,000,000 gold and gems and 10,000 of every material, sets the first three
	/// Maxstageclear entries to 100, then saves.
	/// </summary>
	public void ToTestGet(){
		GOLD = GOLD + 5000000;
		GEM = GEM + 5000000;
		for(int i=0;i<100;i++){
			MATERIAL_HAVE[i] = MATERIAL_HAVE[i] + 10000;
		}
		DataManager.Instance.gameData.Maxstageclear[0] = 100;
		DataManager.Instance.gameData.Maxstageclear[1] = 100;
		DataManager.Instance.gameData.Maxstageclear[2] = 100;
		PlayerData_Save ();
	}
	
	/// <summary>
	/// Sets the first 28 Skin_Bool entries to true and saves.
	/// </summary>
	public void ToTestGet_Skin(){
		for(int i=0;i<28;i++){
			DataManager.Instance.gameData.Skin_Bool[i] = true;
		}
		PlayerData_Save ();
	}
}
