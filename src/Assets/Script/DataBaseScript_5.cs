using UnityEngine;

// The lobby fight: zombies, drops, EXP, the level-up popup, the shooters' special shots and robots.
public partial class DataBaseScript {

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

	// purple abilities: % a level, ammo one a level
}
