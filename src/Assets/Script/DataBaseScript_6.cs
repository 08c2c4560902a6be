using UnityEngine;

// The survivor and base screens' rules: abilities, skills, zombies, supporters, drones, bases, and the bonuses
// the stat panels add up.
public partial class DataBaseScript {

	public int MAX_SKILL_LV = 20;
	public int MAX_ZOMBIE_LV = 20;
	public int MAX_ROBOT = 20;
	public int MAX_DRONE_LV = 10;

	// a level's value of each ability (see the top): 0 damage %, 1 ammo, 2 reload -%, 3 fire rate %; 4 headshot %,
	// 5 headshot damage %, 6 double shot %; 7, 8 one SP; 10-14 the lab's %, 15-18 one ticket; 20 damage %, 21 ammo,
	// 22 fence HP, 23 zombie speed -%, 24 mercenary damage %, 25 mercenary ammo, 26 robot damage %, 27 robot fire rate %;
	// 30-39 +1% a level
	public float GetData_Ability(int ab_numb_, int lv_){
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
}
