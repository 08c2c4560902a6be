using UnityEngine;
using System.Collections.Generic;

// Skins, draws and quests (issue 8).
// Skin collection bonuses (S_SCO_SP_INDEX, numbered as SkinCL_Value in DataBaseScript_6): texts 940 + index.
public partial class DataBaseScript {

	public int MAX_QUEST_LV = 10;

	public int Get_Star_by_Material(int mat_index_){
		return DataTableManager.Instance.refMaterial[mat_index_ + 1].S_STAR;
	}

	// the bonuses of the collections complete (every skin owned), summed by kind (1-22)
	public int[] Get_Data_Skin_Collection_Data_All(){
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
		return string.Format(DataTableManager.Instance.GetLanguageData(940 + sp_index_), sp_value_);
	}

	public string[] Get_String_Accessories(int acc_numb_){
		return new string[]{DataTableManager.Instance.GetLanguageData(990) + " " + (acc_numb_ + 1)};
	}

	// quests 0-3 (first tab): zombies killed, gold spent, gems spent, level;
	// 4-10: weapons crafted, weapon upgrades, zombie attractors to LV.10, hunting stage, boss raid,
	// base defense score, event. Each level asks (level + 1) times the first goal.
	int[] quest_need_ = new int[]{100, 100000, 100, 5, 3, 10, 1, 5, 1, 100, 1};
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
		return q_lv_ < MAX_QUEST_LV && data_[1] >= data_[0];
	}
	public int Quest_Get_Gem(int q_numb_){
		return 10 * (DataManager.Instance.gameData.QuestLv[q_numb_] + 1);
	}
	public string Quest_Text(int q_numb_){
		return DataTableManager.Instance.GetLanguageData(971 + q_numb_);
	}
}
