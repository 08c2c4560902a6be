using UnityEngine;

// Hunting: the bosses' values by level, gold and silver by HP, the modes' names, the slot for a won weapon.
public partial class DataBaseScript {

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
		return DataTableManager.Instance.GetLanguageData(new int[]{912, 914, 913, 915}[mode_]);
	}
	// the first empty slot of the weapon inventory (Check_Go_Possible_BossRaid made sure there is one)
	public int Check_Weapon_Inven_Gloval(){
		for(int i = 1; i <= Max_Weapon_Inven(); i++){
			if(DataManager.Instance.gameData.Weapon_Inven[i] == 0) return i;
		}
		return 0;
	}
}
