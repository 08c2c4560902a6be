using UnityEngine;
using System.Collections.Generic;

// The game's rules and numbers, read from the tables (DataTableManager) and the saved game.
// Ability_Lv: 0-3 survivor (SP), 4-6 gold, 7 SP bought with gems, 8 SP bought with gold,
// 10-18 lab (silver), 20-27 purple, 30-39 paid with materials 0-9.
// Accessories_Lv: 0-49 accessories, 50-99 manuals (+1% a level).
public class DataBaseScript : MonoBehaviour {
	public static DataBaseScript instance;

	public int MAX_GUN_UPGRADE = 15;

	public int MAX_WEAPON_INDEX {
		// One past the weapon count, for loops that start at 1, as Check_Weapon_Book_Red does.
		get { return DataTableManager.Instance.refWeapons.Count + 1; }
	}

	void Awake(){
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	// tickets: the lab (silver) abilities 15-18 add one ticket a level
	public int Max_Occupation_Ticekt(){
		return 5 + DataManager.Instance.gameData.Ability_Lv[15];
	}
	public int Max_Defense_Ticekt(){
		return 3 + DataManager.Instance.gameData.Ability_Lv[16];
	}
	public int Max_Raid_Ticekt(){
		return 3 + DataManager.Instance.gameData.Ability_Lv[17];
	}
	public int Max_Event_Ticekt(){
		return 2 + DataManager.Instance.gameData.Ability_Lv[18];
	}
	// seconds to recharge one ticket
	public float Max_Occupation_Time(){
		return 600f;
	}
	public float Max_Defense_Time(){
		return 1200f;
	}
	public float Max_Raid_Time(){
		return 1800f;
	}
	public float Max_Event_Time(){
		return 3600f;
	}

	public string SecondToTime(int sec_){
		// Example: 125 gives "02:05". Minutes are not capped, so 3600 gives "60:00".
		return (sec_ / 60).ToString("00") + ":" + (sec_ % 60).ToString("00");
	}

	// 12,345 / 1.23M / 4.56B / 7.89T
	public string Get_String_Number_Gold(double number_){
		if(number_ < 1000000){
			return number_.ToString("#,0");
		}
		string[] unit_ = new string[]{"M", "B", "T"};
		int u = 0;
		number_ = number_ / 1000000;
		// u stops at 2, so bigger sums stay in T: 5e15 gives 5000T.
		while(number_ >= 1000 && u < 2){
			number_ = number_ / 1000;
			u++;
		}
		// Floored, not rounded: 1,239,999 gives 1.23M.
		return (System.Math.Floor(number_ * 100) / 100) + unit_[u];
	}

	public float View_Persent_Exp(float exp_){
		// Truncates to two decimals: 0.123456 gives 12.34.
		return (int)(exp_ * 10000) / 100f;
	}
	public string View_Persent_Exp_String(float exp_){
		return View_Persent_Exp(exp_).ToString("0.00");
	}

	public Color Get_Color_Star(int star_){
		switch(star_){
		case 2: return Color.green;
		case 3: return Color.cyan;
		case 4: return Color.red;
		case 5: return Color.magenta;
		}
		return Color.white;
	}
	public Color Get_Color_Material(int mat_index_){
		// Material indexes start at 0 while the table is keyed from 1, hence + 1.
		return Get_Color_Star(DataTableManager.Instance.refMaterial[mat_index_ + 1].S_STAR);
	}

	// the passive bonuses (%) of the three equipped skins: survivor and two mercenaries
	public int GetData_Passive_All_Dropgold(){
		GameData gd = DataManager.Instance.gameData;
		Dictionary<int, RefSkin> sk = DataTableManager.Instance.refSkin;
		return sk[gd.Skin_Equiped].S_DROPGOLD + sk[gd.Friend_Equiped[0]].S_DROPGOLD + sk[gd.Friend_Equiped[1]].S_DROPGOLD;
	}
	public int GetData_Passive_All_Dropitem(){
		GameData gd = DataManager.Instance.gameData;
		Dictionary<int, RefSkin> sk = DataTableManager.Instance.refSkin;
		return sk[gd.Skin_Equiped].S_DROPITEM + sk[gd.Friend_Equiped[0]].S_DROPITEM + sk[gd.Friend_Equiped[1]].S_DROPITEM;
	}
	public int GetData_Passive_All_Exp(){
		GameData gd = DataManager.Instance.gameData;
		Dictionary<int, RefSkin> sk = DataTableManager.Instance.refSkin;
		return sk[gd.Skin_Equiped].S_GETEXP + sk[gd.Friend_Equiped[0]].S_GETEXP + sk[gd.Friend_Equiped[1]].S_GETEXP;
	}

	// the selected base's bonus (%), by its ability: 1 gold, 2 exp, 3 item drop, 4 chest
	int Get_Base_Passive(int ability_index_){
		RefBase base_ = DataTableManager.Instance.refBase[GameScript_GSM.instance.Map_Numb];
		if(base_.BASE_ABILITY_INDEX == ability_index_){
			return base_.BASE_ABILITY_VALUE;
		}
		return 0;
	}
	public int GetData_Passive_Base_Gold(){
		return Get_Base_Passive(1);
	}
	public int GetData_Passive_Base_Exp(){
		return Get_Base_Passive(2);
	}
	public int GetData_Passive_Base_Dropitem(){
		return Get_Base_Passive(3);
	}
	public int GetData_Passive_Base_Chest(){
		return Get_Base_Passive(4);
	}

	// lab (silver) abilities, in %
	public int GetData_Ability_Getgold_sliver_Now(){
		return DataManager.Instance.gameData.Ability_Lv[10] * 2;
	}
	public int GetData_Ability_GetItem_sliver_Now(){
		return DataManager.Instance.gameData.Ability_Lv[11] * 2;
	}
	public int GetData_Ability_Exp_sliver_Now(){
		return DataManager.Instance.gameData.Ability_Lv[12] * 2;
	}
	public int GetData_Ability_Chest_sliver_Now(){
		return DataManager.Instance.gameData.Ability_Lv[13];
	}
	public int GetData_Ability_W_Upgrade_sliver_Now(){
		return DataManager.Instance.gameData.Ability_Lv[14];
	}
	// each level bought gave one SP
	public int GetData_Ability_Added_Sp_Gem_Now(){
		return DataManager.Instance.gameData.Ability_Lv[7];
	}
	public int GetData_Ability_Added_Sp_Gold_Now(){
		return DataManager.Instance.gameData.Ability_Lv[8];
	}

	// in SP, gold, gems, silver, purple or materials, as the ability is paid (see the top)
	public int GetData_Ability_UpgradePrice(int ab_numb_){
		// lv_ is the level being bought: ability 4 at level 2 costs 3000.
		int lv_ = DataManager.Instance.gameData.Ability_Lv[ab_numb_] + 1;
		if(ab_numb_ < 4) return 1;
		if(ab_numb_ < 7) return 1000 * lv_;
		if(ab_numb_ == 7) return 100 * lv_;
		if(ab_numb_ == 8) return 50000 * lv_;
		if(ab_numb_ < 20) return 10 * lv_;
		if(ab_numb_ < 30) return 5 * lv_;
		return 10 * lv_;
	}
	public int Get_Index_Ability_Numb_to_Material_Index(int ab_numb_){
		return ab_numb_ - 30;
	}

	public bool Get_Unlock_Skill(int sk_numb_){
		Unlock_Lv_Manager ul_ = Unlock_Lv_Manager.instance;
		int[] need_lv_ = new int[]{ul_.LV_SKILL_1, ul_.LV_SKILL_2, ul_.LV_SKILL_3, ul_.LV_SKILL_4};
		return GameScript_GSM.instance.LV >= need_lv_[sk_numb_];
	}
	public int GetPrice_Skill_Learn(int sk_numb_){
		// Skills 0-3 only; any other number throws.
		return new int[]{10000, 50000, 200000, 500000}[sk_numb_];
	}
	// a skill's cooldown and duration in seconds; its two upgrades, Skill_Lv[2*sk] and Skill_Lv[2*sk+1],
	// take 2% off the cooldown and add 5% to the duration a level
	public float[] GetData_Skill_Data_With_Upgrade(int sk_numb_){
		float[] cool_ = { 60f, 90f, 120f, 180f };
		float[] time_ = { 10f, 10f, 15f, 5f };
		int[] lv_ = DataManager.Instance.gameData.Skill_Lv;
		// Example: skill 0 with Skill_Lv[0] 5 and Skill_Lv[1] 4 gives a cooldown of 60 * 0.9 = 54
		// and a duration of 10 * 1.2 = 12.
		return new float[2]{ cool_[sk_numb_] * (1f - 0.02f * lv_[sk_numb_ * 2]), time_[sk_numb_] * (1f + 0.05f * lv_[sk_numb_ * 2 + 1]) };
	}
	public int GetPrice_Skill_Upgrade(int sk_numb_){
		// sk_numb_ here is one of the eight upgrade slots of Skill_Lv, not a skill 0-3.
		return 5000 * (DataManager.Instance.gameData.Skill_Lv[sk_numb_] + 1);
	}

	public int GetData_Zombie_Upgrade_Price(int zb_numb_){
		return DataTableManager.Instance.refZombie[zb_numb_].ITEM_UPGRADE_PRICE * (DataManager.Instance.gameData.Zombie_Attract_Lv[zb_numb_] + 1);
	}
	// a zombie opens when the zombie it needs reaches the level it needs
	public bool Check_Zombie_Btn_Unlocked(int zb_numb_){
		RefZombie zb_ = DataTableManager.Instance.refZombie[zb_numb_];
		return DataManager.Instance.gameData.Zombie_Attract_Lv[zb_.ITEM_UNLOCK_NEED_NUMB] >= zb_.ITEM_UNLOCK_NEED_LV;
	}

	public int GetPrice_Mercenary_Hire(int m_numb_){
		return new int[]{10000, 100000}[m_numb_];
	}
	// in stones (materials 25-29)
	public int GetPrice_Robot_Upgrade(int r_numb_){
		return 10 * (DataManager.Instance.gameData.Robot_Lv[r_numb_] + 1);
	}
	public int Get_Price_Drone_Upgrade(int dr_numb_){
		return DataTableManager.Instance.refDrone[dr_numb_].DR_UPGRADE_PRICE * (DataManager.Instance.gameData.Artipact_Lv[dr_numb_] + 1);
	}

	// 0: material 1: material made 2: gold 3: number of material; five stones make one of the next star
	public int[] GetData_Craft_Material(int m_numb_){
		return new int[]{25 + m_numb_, 26 + m_numb_, 50000 * (m_numb_ + 1), 5};
	}

	public int Get_Gem_Book_Weapon(int w_numb_){
		return DataTableManager.Instance.refWeapons[w_numb_].W_STAR * 10;
	}
	public int Get_Gem_Book_Zombie(int zb_numb_){
		return 10 + zb_numb_ * 2;
	}
	public int Get_Gem_Book_Skin(int s_numb_){
		return DataTableManager.Instance.refSkin[s_numb_].S_STAR * 10;
	}

	// red dots
	public bool Check_Weapon_Craft(int w_numb_){
		RefWeapons wp_ = DataTableManager.Instance.refWeapons[w_numb_];
		GameScript_GSM gsm_ = GameScript_GSM.instance;
		return gsm_.Now_Gold() >= wp_.W_CRAFT_PRICE
			&& gsm_.Now_Material(wp_.W_M1_INDEX) >= wp_.W_M1_NUMB
			&& gsm_.Now_Material(wp_.W_M2_INDEX) >= wp_.W_M2_NUMB
			&& gsm_.Now_Material(wp_.W_M3_INDEX) >= wp_.W_M3_NUMB;
	}
	public bool Check_Zombie_Unlock_Red(){
		GameData gd = DataManager.Instance.gameData;
		// Starts at 1, so zombie 0 is never offered here.
		for(int i = 1; i < gd.Zombie_Attract_Bool.Length; i++){
			if(!gd.Zombie_Attract_Bool[i] && Check_Zombie_Btn_Unlocked(i)
			   && GameScript_GSM.instance.Now_Gold() >= DataTableManager.Instance.refZombie[i].ITEM_BUY_PRICE){
				return true;
			}
		}
		return false;
	}
	public bool Check_Zombie_Book_Red(){
		GameData gd = DataManager.Instance.gameData;
		for(int i = 0; i < gd.Zombie_Book.Length; i++){
			if(gd.Zombie_Book[i] && !gd.Zombie_Book_Reward[i]) return true;
		}
		return false;
	}
	public bool Check_Skin_Book_Red(){
		GameData gd = DataManager.Instance.gameData;
		for(int i = 0; i < gd.Skin_Book.Length; i++){
			if(gd.Skin_Book[i] && !gd.Skin_Book_Reward[i]) return true;
		}
		return false;
	}
	public bool Check_Weapon_Book_Red(){
		GameData gd = DataManager.Instance.gameData;
		for(int i = 1; i < MAX_WEAPON_INDEX; i++){
			if(gd.Weapon_Book[i] && !gd.Weapon_Book_Reward[i]) return true;
		}
		return false;
	}
	public bool Check_Base_Mercenary_Red(){
		GameData gd = DataManager.Instance.gameData;
		int[] need_lv_ = new int[]{Unlock_Lv_Manager.instance.LV_FRIEND_1, Unlock_Lv_Manager.instance.LV_FRIEND_2};
		for(int i = 0; i < 2; i++){
			if(!gd.Friend_Unlock[i] && GameScript_GSM.instance.LV >= need_lv_[i]
			   && GameScript_GSM.instance.Now_Gold() >= GetPrice_Mercenary_Hire(i)){
				return true;
			}
		}
		return false;
	}
	public bool Check_Shop_Blueprint_Red(){
		for(int star_ = 1; star_ <= 5; star_++){
			if(GameScript_GSM.instance.Now_Material(Get_Material_Index_Blueprint_Star(star_)) >= GameScript_UI_Blueprint.instance.buy_one_price){
				return true;
			}
		}
		return false;
	}

	// weapons
	public int Max_Weapon_Inven(){
		return 50;
	}
	// the boss raid drops a weapon: it needs an empty slot in the inventory
	public bool Check_Go_Possible_BossRaid(){
		// 0 is the no-empty-slot answer of Check_Weapon_Inven_Gloval.
		return Check_Weapon_Inven_Gloval() != 0;
	}
	// +10% of the damage a level
	public int GetPlusDamage_Weapons(int damage_, int plus_){
		// Integer division: damage 25 at +3 adds 75 / 10 = 7.
		return damage_ * plus_ / 10;
	}
	public int GetDamage_Weapons(int w_numb_, int plus_){
		int damage_ = DataTableManager.Instance.refWeapons[w_numb_].W_DAMAGE;
		return damage_ + GetPlusDamage_Weapons(damage_, plus_);
	}
	// the stone of the weapon's star (materials 25-29) upgrades it and comes back when it is broken
	public int GetMat_Break_Weapon_Index(int star_){
		return 24 + star_;
	}
	public int[] GetMat_Break_Weapon_Max(int star_, int plus_){
		return new int[]{GetMat_Break_Weapon_Index(star_), plus_ + 2};
	}
	public int[] GetMat_Break_Final(int star_, int plus_){
		int[] max_ = GetMat_Break_Weapon_Max(star_, plus_);
		// Integer Random.Range leaves out its top, hence + 1: at +4, from 3 to 6 stones come back.
		return new int[]{max_[0], Random.Range(max_[1] / 2, max_[1] + 1)};
	}

	// chance of one upgrade in 1/100 %: +0 100%, -10% a level to +8, then 10%, 5%, 3.33%...; harder for more stars
	public int GetWeapon_Upgrade_Persent(int star_, int plus_){
		// Example: 3 stars at +2 gives 8000 * 8 / 10 = 6400 (64%); 3 stars at +10 gives 1000 / 2 *
		// 8 / 10 = 400 (4%).
		int p_ = 10000 - plus_ * 1000;
		if(plus_ >= 9) p_ = 1000 / (plus_ - 8);
		return p_ * (11 - star_) / 10;
	}
	// 0: failed 1: +1 2: +2 (one success in ten)
	public int GetWeapon_Upgrade_Success(int star_, int plus_){
		return Upgrade_Roll(star_, plus_, 1);
	}
	// ten stones: ten times the chance
	public int GetWeapon_Upgrade_Success_10x(int star_, int plus_){
		return Upgrade_Roll(star_, plus_, 10);
	}
	int Upgrade_Roll(int star_, int plus_, int times_){
		int p_ = GetWeapon_Upgrade_Persent(star_, plus_);
		int bonus_ = GetData_Ability_W_Upgrade_sliver_Now() + Get_Data_Acc_WP_UPGRADE_Per() + GetData_SkinCL_Added_UPGRADE_PERSENT_Now()
			+ Get_Data_Manual_WP_UPGRADE_Per() + GetData_Drone_Added_Weapon_Upgrade_Per_Now();
		// The bonus is a percent of the chance, not added to it: 6400 with a 25 bonus gives 8000.
		// Ten stones multiply that again, so a roll of 0-9999 always passes once the product
		// reaches 10000.
		if(Random.Range(0, 10000) >= (p_ + p_ * bonus_ / 100) * times_) return 0;
		// +2 is offered only while it stays within MAX_GUN_UPGRADE, so a weapon at +14 can gain
		// only one.
		if(plus_ + 2 <= MAX_GUN_UPGRADE && Random.Range(0, 10) == 0) return 2;
		return 1;
	}
	public int Get_Data_Acc_WP_UPGRADE_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[9];
	}
	public int Get_Data_Manual_WP_UPGRADE_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[57];
	}
	// the collections complete (every skin owned) whose bonus is 14: weapon upgrade
	public int GetData_SkinCL_Added_UPGRADE_PERSENT_Now(){
		return SkinCL_Value(14);
	}
	// the drone flying (Artipact_Lv[0]) if it is the upgrade drone (6): its value a level
	public int GetData_Drone_Added_Weapon_Upgrade_Per_Now(){
		int dr_ = DataManager.Instance.gameData.Artipact_Lv[0];
		// Artipact_Lv[0] holds the number of the drone flying (0 for none); the drone's own level
		// is Artipact_Lv[dr_].
		if(dr_ != 0 && DataTableManager.Instance.refDrone[dr_].DR_SP_INDEX == 6){
			return DataTableManager.Instance.refDrone[dr_].DR_SP_VALUE * (DataManager.Instance.gameData.Artipact_Lv[dr_] + 1);
		}
		return 0;
	}

	// weapon special shot got at +10: kind * 100 + chance (%)
	public int Get_Num_Sp_By_Upgrade(){
		// Kind 1-3 and chance 1-10, since the top is left out: 207 is kind 2 at 7%.
		return Random.Range(1, 4) * 100 + Random.Range(1, 11);
	}
	public string Get_String_Sp_By_Num(int sp_){
		// Example: 207 reads text 902 followed by " 7%".
		return DataTableManager.Instance.GetLanguageData(900 + sp_ / 100) + " " + sp_ % 100 + "%";
	}

	// draws: a star by the odds (%) of gold (0) or gem (1) draws
	int Get_Star_Draw(int type_){
		// Each table must add up to 100, or star_ runs past the table; gold draws never give 4 or
		// 5 stars. Example: a gold draw rolling 80 passes 70, is left with 10, and gives 2 stars.
		int[] persent_ = type_ == 0 ? new int[]{70, 25, 5, 0, 0} : new int[]{40, 35, 18, 6, 1};
		int rand_ = Random.Range(0, 100);
		int star_ = 1;
		// Each step subtracts one star's odds; the first star whose odds exceed what is left is
		// drawn.
		while(rand_ >= persent_[star_ - 1]){
			rand_ -= persent_[star_ - 1];
			star_++;
		}
		return star_;
	}
	public int Get_Skin_Draw_End(int type_){
		return Get_Skin_Draw_End_by_rare(Get_Star_Draw(type_));
	}
	public int Get_Skin_Draw_End_by_rare(int star_){
		List<int> list_ = new List<int>();
		foreach(KeyValuePair<int, RefSkin> s_ in DataTableManager.Instance.refSkin){
			if(s_.Key != 0 && s_.Value.S_STAR == star_) list_.Add(s_.Key);
		}
		// Skin 0 is left out. With no skin of that star the list is empty, and indexing it throws.
		return list_[Random.Range(0, list_.Count)];
	}
	// four skins of a star: one in four gives a skin of the next star
	public int Get_Skin_Mix_Success(int star_){
		// Never for 5 stars, so a 5-star mix always gives 5 stars.
		if(star_ < 5 && Random.Range(0, 4) == 0) return 1;
		return 0;
	}
	// 0: stone (materials 25-29) 1: how many
	public int[] Get_Stone_Draw_End(int type_){
		return new int[]{24 + Get_Star_Draw(type_), Random.Range(1, 4)};
	}
	// white papers (materials 40-44) buy blueprints of their star
	public int Get_Material_Index_Blueprint_Star(int star_){
		return 39 + star_;
	}
	public int Get_Star_Draw_W_Paper(){
		return Get_Star_Draw(1);
	}
	// 0: great (one in ten: a star more) 1: star drawn
	public int[] Get_Star_Draw_Blueprint(int star_){
		int great_ = 0;
		// 5-star blueprints never go up a star.
		if(star_ < 5 && Random.Range(0, 10) == 0) great_ = 1;
		return new int[]{great_, star_ + great_};
	}
	public int Get_Blueprint_Draw_End_by_rare(int star_){
		List<int> list_ = new List<int>();
		foreach(KeyValuePair<int, RefWeapons> w_ in DataTableManager.Instance.refWeapons){
			if(w_.Value.W_STAR == star_) list_.Add(w_.Key);
		}
		return list_[Random.Range(0, list_.Count)];
	}

	// texts
	// 1 zombie attract 2 hunting 3 base defense 4 boss raid 5 daily hunt 6 weapon break 7 shop
	public string Get_String_Material_Drop_Text(int place_){
		return DataTableManager.Instance.GetLanguageData(910 + place_);
	}
	// the boosts (DataStreamManager.BuffBool[numb - 1]): name, what it does
	public string[] Buff_Infor_Text(int numb_){
		return new string[]{DataTableManager.Instance.GetLanguageData(919 + numb_ * 2), DataTableManager.Instance.GetLanguageData(920 + numb_ * 2)};
	}
	public string[] Buff_Infor_Text_Base(int map_numb_){
		RefBase base_ = DataTableManager.Instance.refBase[map_numb_];
		return new string[]{DataTableManager.Instance.GetInfortextData(base_.INT_BASE_NAME),
			DataTableManager.Instance.GetLanguageData(930 + base_.BASE_ABILITY_INDEX) + " +" + base_.BASE_ABILITY_VALUE + "%"};
	}

	// The lobby fight: zombies, drops, EXP, the level-up popup, the shooters' special shots and robots.
	// one EXP for 20 HP
	public int Get_Exp(int hp_){
		return hp_ / 20;
	}

	// one drop in ten is a chest, more with the chest bonuses (%)
	public bool Drop_Chest_Bool(){
		GameScript_GSM gsm_ = GameScript_GSM.instance;
		int chest_ = gsm_.ADDED_CHEST + gsm_.ADDED_CHEST_BASE + gsm_.ADDED_CHEST_LAB + GetData_SkinCL_Added_GET_CHEST_Now();
		// Out of 10000: a base of 1000 (10%), and each bonus point adds 10, so 20 points make 12%.
		return Random.Range(0, 10000) < 1000 + 10 * chest_;
	}
	// a better chest every ten attract levels
	public int Get_Chest_Numb_By_Zombie_Lv(int lv_){
		int numb_ = lv_ / 10;
		// Capped at the last chest, so every higher level keeps the best one.
		if(numb_ > ItemManager.instance.Item_Chest.Length - 1) numb_ = ItemManager.instance.Item_Chest.Length - 1;
		return numb_;
	}
	// in 1/10000
	public int Persent_Chest_Gem_Drop(){
		return 1000;
	}

	// the lines of the level-up popup: what opens at that level
	public string[] Get_Unlock_String_By_Level(int lv_){
		Unlock_Lv_Manager ul_ = Unlock_Lv_Manager.instance;
		int[] need_lv_ = new int[]{ul_.LV_SURVIVOR_BTN, ul_.LV_WEAPON_BTN, ul_.LV_CRAFT_BTN, ul_.LV_QUEST_BTN, ul_.LV_SHOP_BTN,
			ul_.LV_HUNTING_BTN, ul_.LV_SKIN_BTN, ul_.LV_BOOK_BTN, ul_.LV_BASE_BTN, ul_.LV_FRIEND_1, ul_.LV_ZOMBIEATTRACT_TAP,
			ul_.LV_ROBOT_1, ul_.LV_SKILL_1, ul_.LV_FRIEND_2, ul_.LV_HUNTING_2_TAP_BOSS, ul_.LV_BASE_TAP, ul_.LV_ROBOT_2,
			ul_.LV_SKILL_2, ul_.LV_HUNTING_3_TAP_BASEDEFENSE, ul_.LV_SKILL_3, ul_.LV_HUNTING_4_TAP_EVENT, ul_.LV_ROBOT_3,
			ul_.LV_SKILL_4, ul_.LV_ROBOT_4};
		// At most three unlocks are shown per level, in list order, and unused lines stay "". Each
		// text is 2000 + the entry's place in the list, so the list order must follow the texts.
		string[] unlock_ = new string[3]{"", "", ""};
		int n_ = 0;
		for(int i = 0; i < need_lv_.Length && n_ < 3; i++){
			if(need_lv_[i] == lv_){
				unlock_[n_] = DataTableManager.Instance.GetLanguageData(2000 + i);
				n_++;
			}
		}
		return unlock_;
	}

	// a weapon's special shot (Get_Num_Sp_By_Upgrade): 0 kind (ObManager.OB_Bullet_Sp) 1 chance (%)
	public int[] Get_IntArray_ValueData_Sp(int sp_){
		return new int[2]{sp_ / 100, sp_ % 100};
	}

	public int GetDamage_Robot_Now(int r_numb_){
		return GetDamage_Robot(r_numb_ + 1, DataManager.Instance.gameData.Robot_Lv[r_numb_]);
	}

	// The survivor and base screens' rules: abilities, skills, zombies, supporters, drones, bases, and the bonuses
	// the stat panels add up.
	public int MAX_SKILL_LV = 20;
	public int MAX_ZOMBIE_LV = 20;
	public int MAX_ROBOT = 20;
	public int MAX_DRONE_LV = 10;

	// a level's value of each ability (see the top): 0 damage %, 1 ammo, 2 reload -%, 3 fire rate %; 4 headshot %,
	// 5 headshot damage %, 6 double shot %; 7, 8 one SP; 10-14 the lab's %, 15-18 one ticket; 20 damage %, 21 ammo,
	// 22 fence HP, 23 zombie speed -%, 24 mercenary damage %, 25 mercenary ammo, 26 robot damage %, 27 robot fire rate %;
	// 30-39 +1% a level
	public float GetData_Ability(int ab_numb_, int lv_){
		// Index 9, 19, 28 and 29 are 0, matching the gaps in the list above; 30 and up skip the
		// table. Example: ability 22 at level 4 gives 200 fence HP.
		float[] step_ = { 2, 1, 2, 2, 1, 5, 1, 1, 1, 0, 2, 2, 2, 1, 1, 1, 1, 1, 1, 0, 2, 1, 50, 1, 2, 1, 2, 2, 0, 0 };
		if(ab_numb_ >= 30) return lv_;
		return step_[ab_numb_] * lv_;
	}
	public string[] GetData_Ability_String_FB(int ab_numb_){
		switch(ab_numb_){
		case 1: case 15: case 16: case 17: case 18: case 21: case 22: case 25: return new string[]{"+", ""};
		case 2: case 23: return new string[]{"-", "%"};
		case 7: case 8: return new string[]{"+", " SP"};
		}
		return new string[]{"+", "%"};
	}
	public int MAXLV_SURVIVOR_ABILITY(int ab_numb_){
		// 0-9 reach 50, 15-18 reach 5, the rest below 30 reach 20, and the materials' 30-39 reach
		// 10.
		if(ab_numb_ < 10) return 50;
		if(ab_numb_ >= 15 && ab_numb_ < 19) return 5;
		if(ab_numb_ < 30) return 20;
		return 10;
	}
	// what an ability is paid with: 0 SP, 1 gold, 2 gems, 35 silver, 39 purple, 100 + n material n
	public int Get_Type_Ability_Need_Index(int ab_numb_){
		if(ab_numb_ < 4) return 0;
		if(ab_numb_ < 7 || ab_numb_ == 8) return 1;
		if(ab_numb_ == 7) return 2;
		if(ab_numb_ < 20) return 35;
		if(ab_numb_ < 30) return 39;
		return 100 + Get_Index_Ability_Numb_to_Material_Index(ab_numb_);
	}
	int Ability_Now(int ab_numb_){
		// The cast drops nothing, because every step is a whole number.
		return (int)GetData_Ability(ab_numb_, DataManager.Instance.gameData.Ability_Lv[ab_numb_]);
	}
	public int GetData_Ability_AddedBullet_Now(){
		return Ability_Now(1);
	}
	public int GetData_Ability_ReduceReload_Now(){
		return Ability_Now(2);
	}
	public int GetData_Ability_P_Damage_pupple_Now(){
		return Ability_Now(20);
	}
	public int GetData_Ability_P_Bullet_pupple_Now(){
		return Ability_Now(21);
	}
	public int GetData_Ability_FenseHp_pupple_Now(){
		return Ability_Now(22);
	}
	public int GetData_Ability_Enemy_Speed_pupple_Now(){
		return Ability_Now(23);
	}
	public int GetData_Ability_F_Damage_pupple_Now(){
		return Ability_Now(24);
	}
	public int GetData_Ability_F_Bullet_pupple_Now(){
		return Ability_Now(25);
	}
	public int GetData_Ability_R_Damage_pupple_Now(){
		return Ability_Now(26);
	}
	public int GetData_Ability_R_Firerate_pupple_Now(){
		return Ability_Now(27);
	}
	// the survivor's damage, headshot %, headshot damage % and double shot %: the equipped weapon with abilities 0, 4-6
	public int[] GetData_Now_Player_Ability(){
		GameData gd = DataManager.Instance.gameData;
		RefWeapons wp_ = DataTableManager.Instance.refWeapons[gd.Weapon_Equiped[0]];
		int damage_ = GetDamage_Weapons(gd.Weapon_Equiped[0], gd.Weapon_Equiped_Plus[0]);
		// Ability 0 is a percent of the damage after the weapon's upgrade: 100 at 10% gives 110.
		return new int[4]{damage_ + damage_ * Ability_Now(0) / 100, wp_.W_HEAD_PERSENT + Ability_Now(4), wp_.W_HEAD_DAMAGE + Ability_Now(5), wp_.W_DOUBLE_PERSENT + Ability_Now(6)};
	}
	// the wall's HP in the hunting scene
	public int Get_Default_Fense_Hp(){
		return 1000;
	}
	public int Get_Fense_Hp(){
		return Get_Default_Fense_Hp() + GetData_Ability_FenseHp_pupple_Now() + GetData_SkinCL_Added_FENSE_PLUS_Now();
	}

	public int Get_Unlock_Skill_Numb(int sk_numb_){
		Unlock_Lv_Manager ul_ = Unlock_Lv_Manager.instance;
		return new int[]{ul_.LV_SKILL_1, ul_.LV_SKILL_2, ul_.LV_SKILL_3, ul_.LV_SKILL_4}[sk_numb_];
	}
	// the upgrade slots (see GetData_Skill_Data_With_Upgrade) in %: 2 a level off the cooldown, 5 a level on the
	// duration, or on the bomb's damage for skill 3's second (slot 7)
	public float GetData_Skill_Upgrade_Data(int sk_up_numb_, int lv_){
		// Even slots take off the cooldown and odd slots add to the duration, as Skill_Lv[2*sk]
		// and [2*sk+1] are read above.
		if(sk_up_numb_ % 2 == 0) return 2 * lv_;
		return 5 * lv_;
	}
	// the bomb (skill 3) hits for this % of the survivor's damage
	public int Bomb_Default_Damage(){
		return 200;
	}
	public int GetDamage_Skill_Bomb(){
		return Bomb_Default_Damage() + (int)GetData_Skill_Upgrade_Data(7, DataManager.Instance.gameData.Skill_Lv[7]);
	}

	public bool Check_Zombie_Locked(int zb_numb_){
		return !Check_Zombie_Btn_Unlocked(zb_numb_);
	}
	// 0: HP 1: gold dropped; +10% a level
	public int[] GetData_Zombie_Value(int zb_numb_, int lv_){
		RefZombie zb_ = DataTableManager.Instance.refZombie[zb_numb_];
		// Integer division: HP 55 at level 3 gives 55 + 165 / 10 = 71.
		return new int[]{zb_.ITEM_HP + zb_.ITEM_HP * lv_ / 10, zb_.ITEM_DROP_GOLD + zb_.ITEM_DROP_GOLD * lv_ / 10};
	}

	// supporters: type 0 mercenaries, 1 robots
	public int Need_Level_Supporter(int type_, int numb_){
		Unlock_Lv_Manager ul_ = Unlock_Lv_Manager.instance;
		if(type_ == 0) return new int[]{ul_.LV_FRIEND_1, ul_.LV_FRIEND_2}[numb_];
		return new int[]{ul_.LV_ROBOT_1, ul_.LV_ROBOT_2, ul_.LV_ROBOT_3, ul_.LV_ROBOT_4}[numb_];
	}
	public bool Check_Unlock_Supporter(int type_, int numb_){
		return GameScript_GSM.instance.LV >= Need_Level_Supporter(type_, numb_);
	}
	// a robot (its row in refRobot) at a level: +10% of its damage a level, as weapons
	public int GetDamage_Robot(int r_index_, int lv_){
		int damage_ = DataTableManager.Instance.refRobot[r_index_].W_DAMAGE;
		return damage_ + GetPlusDamage_Weapons(damage_, lv_);
	}

	// a drone's bonus (%) at a level
	public int Get_Data_Drone_Value_by_Lv(int dr_numb_, int lv_){
		return DataTableManager.Instance.refDrone[dr_numb_].DR_SP_VALUE * (lv_ + 1);
	}
	public int Get_Data_Drone_Value_Now(int dr_numb_){
		return Get_Data_Drone_Value_by_Lv(dr_numb_, DataManager.Instance.gameData.Artipact_Lv[dr_numb_]);
	}
	public string Get_String_Dron_Infor_text(int dr_numb_){
		return DataTableManager.Instance.GetLanguageData(960 + DataTableManager.Instance.refDrone[dr_numb_].DR_SP_INDEX);
	}
	// the drone flying (Artipact_Lv[0]) if its bonus is of that kind (DR_SP_INDEX, as GetData_Drone_Added_Weapon_Upgrade_Per_Now)
	int Drone_Flying_Value(int sp_index_){
		int dr_ = DataManager.Instance.gameData.Artipact_Lv[0];
		if(dr_ != 0 && DataTableManager.Instance.refDrone[dr_].DR_SP_INDEX == sp_index_){
			return Get_Data_Drone_Value_Now(dr_);
		}
		return 0;
	}
	public int GetData_Drone_Added_Dam_Per_Now(){
		return Drone_Flying_Value(1);
	}
	public int GetData_Drone_Added_Cri_Per_Now(){
		return Drone_Flying_Value(2);
	}
	public int GetData_Drone_Added_Cri_Dam_Now(){
		return Drone_Flying_Value(3);
	}
	public int GetData_Drone_Added_Gold_Per_Now(){
		return Drone_Flying_Value(4);
	}
	public int GetData_Drone_Added_ItemDrop_Per_Now(){
		return Drone_Flying_Value(5);
	}

	// true when the player's level (BASE_UNLOCK_VALUE) lets the base be bought
	public bool Check_Base_Locked(int base_numb_){
		return GameScript_GSM.instance.LV >= DataTableManager.Instance.refBase[base_numb_].BASE_UNLOCK_VALUE;
	}
	public string Check_Base_Locked_String(int base_numb_){
		return "LV." + DataTableManager.Instance.refBase[base_numb_].BASE_UNLOCK_VALUE;
	}
	public string Get_String_Base_Ability(int ability_index_){
		return DataTableManager.Instance.GetLanguageData(930 + ability_index_);
	}

	public int GetData_Skin_Added_Bullet(int s_numb_){
		return DataTableManager.Instance.refSkin[s_numb_].S_BULLET;
	}
	public int GetData_Skin_Reload_Time(int s_numb_){
		return DataTableManager.Instance.refSkin[s_numb_].S_RELOAD;
	}
	public int GetData_Skin_Attack_Speed(int s_numb_){
		return DataTableManager.Instance.refSkin[s_numb_].S_ATTACK_SPEED;
	}

	// the complete collections' (every skin owned) bonus of a kind (S_SCO_SP_INDEX): 1 damage, 2 damage %, 3 headshot %,
	// 4 headshot damage %, 5 double shot %, 6 ammo, 7 reload -%, 8 fire rate %, 9 item drop %, 10 gold %, 11 EXP %,
	// 12 chest %, 13 fence HP, 14 weapon upgrade % (above), 15 mercenary damage %, 16 mercenary ammo, 17 robot damage %,
	// 18 robot fire rate %
	int SkinCL_Value(int sp_index_){
		int sum_ = 0;
		foreach(RefSkinCollect sc_ in DataTableManager.Instance.refSkinCollect.Values){
			if(sc_.S_SCO_SP_INDEX == sp_index_){
				bool done_ = true;
				// A collection's empty parts (0) are skipped, so a collection whose six parts are
				// all 0 counts as complete.
				foreach(int s_ in new int[]{sc_.S_SCO_S1, sc_.S_SCO_S2, sc_.S_SCO_S3, sc_.S_SCO_S4, sc_.S_SCO_S5, sc_.S_SCO_S6}){
					if(s_ != 0 && !DataManager.Instance.gameData.Skin_Bool[s_]) done_ = false;
				}
				if(done_) sum_ += sc_.S_SCO_SP_VALUE;
			}
		}
		return sum_;
	}
	public int GetData_SkinCL_Added_Damage_Now(){
		return SkinCL_Value(1);
	}
	public int GetData_SkinCL_Added_Damage_Per_Now(){
		return SkinCL_Value(2);
	}
	public int GetData_SkinCL_Added_Cri_Per_Now(){
		return SkinCL_Value(3);
	}
	public int GetData_SkinCL_Added_Cri_Dam_Now(){
		return SkinCL_Value(4);
	}
	public int GetData_SkinCL_Added_Double_Per_Now(){
		return SkinCL_Value(5);
	}
	public int GetData_SkinCL_Added_Bullet_Now(){
		return SkinCL_Value(6);
	}
	public int GetData_SkinCL_Added_Reload_Now(){
		return SkinCL_Value(7);
	}
	public int GetData_SkinCL_Added_Fire_Rate_Now(){
		return SkinCL_Value(8);
	}
	public int GetData_SkinCL_Added_GET_ITEM_DROP_Now(){
		return SkinCL_Value(9);
	}
	public int GetData_SkinCL_Added_GET_GOLD_Now(){
		return SkinCL_Value(10);
	}
	public int GetData_SkinCL_Added_GET_EXP_Now(){
		return SkinCL_Value(11);
	}
	public int GetData_SkinCL_Added_GET_CHEST_Now(){
		return SkinCL_Value(12);
	}
	public int GetData_SkinCL_Added_FENSE_PLUS_Now(){
		return SkinCL_Value(13);
	}
	public int GetData_SkinCL_F_Added_Damage_Per_Now(){
		return SkinCL_Value(15);
	}
	public int GetData_SkinCL_F_Added_Bullet_Now(){
		return SkinCL_Value(16);
	}
	public int GetData_SkinCL_R_Added_Damage_Per_Now(){
		return SkinCL_Value(17);
	}
	public int GetData_SkinCL_R_Added_Fire_Rate_Now(){
		return SkinCL_Value(18);
	}

	// accessories, one a level: 0 damage %, 1 damage, 2 headshot %, 3 headshot damage %, 4 double shot %, 5 pierce %,
	// 6 item drop %, 7 gold %, 8 EXP %, 9 weapon upgrade % (above)
	public int Get_Data_Acc_Damage_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[0];
	}
	public int Get_Data_Acc_Damage_Plus(){
		return DataManager.Instance.gameData.Accessories_Lv[1];
	}
	public int Get_Data_Acc_Cri_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[2];
	}
	public int Get_Data_Acc_Cri_Dam(){
		return DataManager.Instance.gameData.Accessories_Lv[3];
	}
	public int Get_Data_Acc_Double_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[4];
	}
	public int Get_Data_Acc_Pass_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[5];
	}
	public int Get_Data_Acc_DropItem_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[6];
	}
	public int Get_Data_Acc_Get_Gold_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[7];
	}
	public int Get_Data_Acc_Get_Exp_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[8];
	}
	// manuals, +1 a level: 50 damage %, 51 damage, 52 headshot damage %, 53 item drop %, 54 gold %, 55 EXP %, 56 ammo,
	// 57 weapon upgrade % (above), 58 mercenary damage %, 59 mercenary ammo, 60 robot damage %, 61 robot fire rate %
	public int Get_Data_Manual_Damage_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[50];
	}
	public int Get_Data_Manual_Damage_Plus(){
		return DataManager.Instance.gameData.Accessories_Lv[51];
	}
	public int Get_Data_Manual_Cri_Dam(){
		return DataManager.Instance.gameData.Accessories_Lv[52];
	}
	public int Get_Data_Manual_DropItem_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[53];
	}
	public int Get_Data_Manual_Get_Gold_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[54];
	}
	public int Get_Data_Manual_Get_Exp_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[55];
	}
	public int Get_Data_Manual_Added_Bullet_Player(){
		return DataManager.Instance.gameData.Accessories_Lv[56];
	}
	public int Get_Data_Manual_Damage_Per_Friend(){
		return DataManager.Instance.gameData.Accessories_Lv[58];
	}
	public int Get_Data_Manual_Added_Bullet_Friend(){
		return DataManager.Instance.gameData.Accessories_Lv[59];
	}
	public int Get_Data_Manual_Damage_Per_Robot(){
		return DataManager.Instance.gameData.Accessories_Lv[60];
	}
	public int Get_Data_Manual_FireRate_Robot(){
		return DataManager.Instance.gameData.Accessories_Lv[61];
	}

	// weapons and books
	public string GetName_Weapons(int w_numb_){
		return DataTableManager.Instance.GetWeaponName(DataTableManager.Instance.refWeapons[w_numb_].W_NAME);
	}
	// the kind of special shot a weapon of the table has (W_TYPE): 0 none, 1-3 as Get_Num_Sp_By_Upgrade
	public string Get_String_Sp_By_Num_Book(int type_){
		return DataTableManager.Instance.GetLanguageData(900 + type_);
	}

	// Skins, draws and quests.
	// Skin collection bonuses (S_SCO_SP_INDEX, numbered as SkinCL_Value above): texts 940 + index.
	public int MAX_QUEST_LV = 10;

	public int Get_Star_by_Material(int mat_index_){
		// The same + 1 offset as Get_Color_Material.
		return DataTableManager.Instance.refMaterial[mat_index_ + 1].S_STAR;
	}

	// the bonuses of the collections complete (every skin owned), summed by kind (1-22)
	public int[] Get_Data_Skin_Collection_Data_All(){
		// Sized 23 so kinds 1-22 index it directly; index 0 stays unused.
		int[] data_ = new int[23];
		foreach(RefSkinCollect sc_ in DataTableManager.Instance.refSkinCollect.Values){
			bool done_ = true;
			foreach(int s_ in new int[]{sc_.S_SCO_S1, sc_.S_SCO_S2, sc_.S_SCO_S3, sc_.S_SCO_S4, sc_.S_SCO_S5, sc_.S_SCO_S6}){
				if(s_ != 0 && !DataManager.Instance.gameData.Skin_Bool[s_]) done_ = false;
			}
			if(done_) data_[sc_.S_SCO_SP_INDEX] += sc_.S_SCO_SP_VALUE;
		}
		return data_;
	}
	public string Get_String_Skin_Collection_Data(int sp_index_, int sp_value_){
		// The text is a format string taking the value as {0}.
		return string.Format(DataTableManager.Instance.GetLanguageData(940 + sp_index_), sp_value_);
	}

	public string[] Get_String_Accessories(int acc_numb_){
		return new string[]{DataTableManager.Instance.GetLanguageData(990) + " " + (acc_numb_ + 1)};
	}

	// quests 0-3 (first tab): zombies killed, gold spent, gems spent, level;
	// 4-10: weapons crafted, weapon upgrades, zombie attractors to LV.10, hunting stage, boss raid,
	// base defense score, event. Each level asks (level + 1) times the first goal.
	int[] quest_need_ = new int[]{100, 100000, 100, 5, 3, 10, 1, 5, 1, 100, 1};
	/// <summary>
	/// 0 is the goal and 1 is the progress. Example: quest 1 at level 2 asks for 300,000 gold
	/// spent.
	/// </summary>
	public int[] Quest_Data(int q_numb_, int q_lv_){
		GameData gd = DataManager.Instance.gameData;
		GameScript_GSM gsm_ = GameScript_GSM.instance;
		int[] now_ = new int[]{(int)gsm_.KILL_ENEMY, (int)gsm_.USED_GOLD, (int)gsm_.USED_GEM, gsm_.LV, gd.Infor_Dev_Weapon, gd.Infor_Upgrade_Weapon,
			gd.Infor_ZombieAttract_LV10, gd.Maxstageclear[0], gd.Maxstageclear[1], gd.Score_BaseDefense, gd.Maxstageclear[3]};
		return new int[]{quest_need_[q_numb_] * (q_lv_ + 1), now_[q_numb_]};
	}
	// its goal reached at its level, and levels left
	public bool Quest_Bool(int q_numb_){
		int q_lv_ = DataManager.Instance.gameData.QuestLv[q_numb_];
		int[] data_ = Quest_Data(q_numb_, q_lv_);
		// A quest at MAX_QUEST_LV never reports ready.
		return q_lv_ < MAX_QUEST_LV && data_[1] >= data_[0];
	}
	public int Quest_Get_Gem(int q_numb_){
		// 10 gems at level 0, 20 at level 1, and so on.
		return 10 * (DataManager.Instance.gameData.QuestLv[q_numb_] + 1);
	}
	public string Quest_Text(int q_numb_){
		return DataTableManager.Instance.GetLanguageData(971 + q_numb_);
	}

	// Hunting: the bosses' values by level, gold and silver by HP, the modes' names, the slot for a won weapon.
	// as GetData_Zombie_Value, from the bosses' table: HP and gold, +10% a level
	public int[] GetData_Zombie_B_Value(int zb_numb_, int lv_){
		RefZombie zb_ = DataTableManager.Instance.refZombie_Boss[zb_numb_];
		return new int[]{zb_.ITEM_HP + zb_.ITEM_HP * lv_ / 10, zb_.ITEM_DROP_GOLD + zb_.ITEM_DROP_GOLD * lv_ / 10};
	}
	// one gold for 10 HP, as the zombies' table has it
	public int Gold_By_Hp(int hp_){
		return hp_ / 10;
	}
	// one silver for 1000 HP (a boss in base defense)
	public int Sliver_By_HP(int hp_){
		return hp_ / 1000;
	}
	// 0 hunting, 1 boss raid, 2 base defense, 3 event (the daily hunt)
	public string Get_Text_Name_By_Mode(int mode_){
		// Not in order: these texts are shared with Get_String_Material_Drop_Text (2 hunting, 3
		// base defense, 4 boss raid), so mode 1 reads 914 and mode 2 reads 913.
		return DataTableManager.Instance.GetLanguageData(new int[]{912, 914, 913, 915}[mode_]);
	}
	// the first empty slot of the weapon inventory (Check_Go_Possible_BossRaid made sure there is one)
	public int Check_Weapon_Inven_Gloval(){
		// Only slots 1-50 are searched, so 0 can mean no empty slot.
		for(int i = 1; i <= Max_Weapon_Inven(); i++){
			if(DataManager.Instance.gameData.Weapon_Inven[i] == 0) return i;
		}
		return 0;
	}
}
