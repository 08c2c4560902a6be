using UnityEngine;

// The lobby fight: zombies, drops, EXP, the shooters' bonuses.
// Ability_Lv purple (20-27): 20 survivor damage, 21 survivor ammo, 22 fence HP, 23 zombie speed down,
// 24 mercenary damage, 25 mercenary ammo, 26 robot damage, 27 robot fire rate (as Status_Player lists them).
// Accessories_Lv: 6 item drop, 7 gold, 8 EXP; manuals 50 damage, 53 survivor ammo, 54 item drop, 55 gold,
// 56 EXP, 58 mercenary damage, 59 mercenary ammo, 60 robot damage, 61 robot fire rate.
// Skin collections (S_SCO_SP_INDEX): 9 item drop, 10 gold, 11 EXP, 12 chest.
public partial class DataBaseScript {

	// a zombie at its attract level: 0 HP 1 gold, each +10% a level
	public int[] GetData_Zombie_Value(int zb_numb_, int lv_){
		RefZombie zb_ = DataTableManager.Instance.refZombie[zb_numb_];
		return new int[2]{zb_.ITEM_HP + zb_.ITEM_HP * lv_ / 10, zb_.ITEM_DROP_GOLD + zb_.ITEM_DROP_GOLD * lv_ / 10};
	}
	// one EXP for 20 HP
	public int Get_Exp(int hp_){
		return hp_ / 20;
	}

	// one drop in ten is a chest, more with the chest bonuses (%)
	public bool Drop_Chest_Bool(){
		GameScript_GSM gsm_ = GameScript_GSM.instance;
		int chest_ = gsm_.ADDED_CHEST + gsm_.ADDED_CHEST_BASE + gsm_.ADDED_CHEST_LAB + GetData_SkinCL_Added_GET_CHEST_Now();
		return Random.Range(0, 10000) < 1000 + 10 * chest_;
	}
	// a better chest every ten attract levels
	public int Get_Chest_Numb_By_Zombie_Lv(int lv_){
		int numb_ = lv_ / 10;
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
		string[] unlock_ = new string[3]{"", "", ""};
		int n_ = 0;
		for(int i = 0; i < need_lv_.Length && n_ < 3; i++){
			if(need_lv_[i] == lv_){
				unlock_[n_] = DataTableManager.Instance.GetLanguageData(960 + i);
				n_++;
			}
		}
		return unlock_;
	}

	// the equipped skin's own bonuses
	public int GetData_Skin_Added_Bullet(int s_numb_){
		return DataTableManager.Instance.refSkin[s_numb_].S_BULLET;
	}
	// % off the reload time
	public int GetData_Skin_Reload_Time(int s_numb_){
		return DataTableManager.Instance.refSkin[s_numb_].S_RELOAD;
	}
	// % on the fire rate
	public int GetData_Skin_Attack_Speed(int s_numb_){
		return DataTableManager.Instance.refSkin[s_numb_].S_ATTACK_SPEED;
	}

	// a weapon's special shot (Get_Num_Sp_By_Upgrade): 0 kind (ObManager.OB_Bullet_Sp) 1 chance (%)
	public int[] Get_IntArray_ValueData_Sp(int sp_){
		return new int[2]{sp_ / 100, sp_ % 100};
	}

	// a robot (1-5) at a level: +10% of its damage a level
	public int GetDamage_Robot(int r_index_, int lv_){
		int damage_ = DataTableManager.Instance.refRobot[r_index_].W_DAMAGE;
		return damage_ + damage_ * lv_ / 10;
	}
	public int GetDamage_Robot_Now(int r_numb_){
		return GetDamage_Robot(r_numb_ + 1, DataManager.Instance.gameData.Robot_Lv[r_numb_]);
	}

	// purple abilities: % a level, ammo one a level
	public int GetData_Ability_P_Damage_pupple_Now(){
		return DataManager.Instance.gameData.Ability_Lv[20] * 2;
	}
	public int GetData_Ability_P_Bullet_pupple_Now(){
		return DataManager.Instance.gameData.Ability_Lv[21];
	}
	public int GetData_Ability_F_Damage_pupple_Now(){
		return DataManager.Instance.gameData.Ability_Lv[24] * 2;
	}
	public int GetData_Ability_F_Bullet_pupple_Now(){
		return DataManager.Instance.gameData.Ability_Lv[25];
	}
	public int GetData_Ability_R_Damage_pupple_Now(){
		return DataManager.Instance.gameData.Ability_Lv[26] * 2;
	}
	public int GetData_Ability_R_Firerate_pupple_Now(){
		return DataManager.Instance.gameData.Ability_Lv[27] * 2;
	}

	// accessories and manuals: their level
	public int Get_Data_Acc_DropItem_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[6];
	}
	public int Get_Data_Acc_Get_Gold_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[7];
	}
	public int Get_Data_Acc_Get_Exp_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[8];
	}
	public int Get_Data_Manual_Damage_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[50];
	}
	public int Get_Data_Manual_Added_Bullet_Player(){
		return DataManager.Instance.gameData.Accessories_Lv[53];
	}
	public int Get_Data_Manual_DropItem_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[54];
	}
	public int Get_Data_Manual_Get_Gold_Per(){
		return DataManager.Instance.gameData.Accessories_Lv[55];
	}
	public int Get_Data_Manual_Get_Exp_Per(){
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

	// the complete skin collections' bonus of that kind
	int Get_SkinCL_Value(int sp_index_){
		int sum_ = 0;
		foreach(RefSkinCollect sc_ in DataTableManager.Instance.refSkinCollect.Values){
			if(sc_.S_SCO_SP_INDEX == sp_index_){
				bool done_ = true;
				foreach(int s_ in new int[]{sc_.S_SCO_S1, sc_.S_SCO_S2, sc_.S_SCO_S3, sc_.S_SCO_S4, sc_.S_SCO_S5, sc_.S_SCO_S6}){
					if(s_ != 0 && !DataManager.Instance.gameData.Skin_Bool[s_]) done_ = false;
				}
				if(done_) sum_ += sc_.S_SCO_SP_VALUE;
			}
		}
		return sum_;
	}
	public int GetData_SkinCL_Added_GET_ITEM_DROP_Now(){
		return Get_SkinCL_Value(9);
	}
	public int GetData_SkinCL_Added_GET_GOLD_Now(){
		return Get_SkinCL_Value(10);
	}
	public int GetData_SkinCL_Added_GET_EXP_Now(){
		return Get_SkinCL_Value(11);
	}
	public int GetData_SkinCL_Added_GET_CHEST_Now(){
		return Get_SkinCL_Value(12);
	}

	// the drone flying (Artipact_Lv[0]) if it is of that kind: its value a level
	int Get_Drone_Flying_Value(int sp_index_){
		int dr_ = DataManager.Instance.gameData.Artipact_Lv[0];
		if(dr_ != 0 && DataTableManager.Instance.refDrone[dr_].DR_SP_INDEX == sp_index_){
			return DataTableManager.Instance.refDrone[dr_].DR_SP_VALUE * (DataManager.Instance.gameData.Artipact_Lv[dr_] + 1);
		}
		return 0;
	}
	public int GetData_Drone_Added_Gold_Per_Now(){
		return Get_Drone_Flying_Value(4);
	}
	public int GetData_Drone_Added_ItemDrop_Per_Now(){
		return Get_Drone_Flying_Value(5);
	}
}
