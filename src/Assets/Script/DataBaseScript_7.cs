using UnityEngine;

// weapons and books (jobs D1-D5)
public partial class DataBaseScript {
	public string GetName_Weapons(int w_numb_){
		return DataTableManager.Instance.GetWeaponName(DataTableManager.Instance.refWeapons[w_numb_].W_NAME);
	}
	// the kind of special shot a weapon of the table has (W_TYPE): 0 none, 1-3 as Get_Num_Sp_By_Upgrade
	public string Get_String_Sp_By_Num_Book(int type_){
		return DataTableManager.Instance.GetLanguageData(900 + type_);
	}
}
