/*
 * Fills the player stat panel with level and experience percent and the four base stats, damage,
 * critical chance, critical damage and double chance. Each stat shows its value plus a "(+bonus)"
 * suffix built from accessory, skin collection, manual, drone and ability sources. Start sets
 * Start_Bool and refreshes, and OnEnable refreshes on every later activation, so values changed
 * while the panel was hidden appear when it is shown. With Bool_Detail set, a second pass fills
 * weapon, reward and ally labels and colors each one by whether it has a bonus. Otherwise, total
 * damage is passed to SocialManager.instance.RankEnd.
 */
using UnityEngine;

public class Status_Player : MonoBehaviour {
	
	public bool Bool_Detail;
	public UILabel Label_Lv;
	public UILabel Label_Damage;	
	public UILabel Label_Hd_Persent;
	public UILabel Label_Hd_Damage;
	public UILabel Label_Db_Persent;
	
	int Lv_;
	/// <summary>
	/// Exp_ is the share of the current level's required experience already earned; 50 of 200 gives
	/// 0.25.
	/// </summary>
	float Exp_; float Exp_Persent;

	/// <summary>
	/// On first activation OnEnable runs before Start, so Start_Bool is still false and that call
	/// is skipped. The first refresh therefore happens here.
	/// </summary>
	void Start(){
		Start_Bool = true;
		SetUI_Data();
	}

	void OnEnable (){
		if(Start_Bool){ SetUI_Data(); }
	}	
	
	void SetUI_Data (){
		Lv_ = GameScript_GSM.instance.LV;
		
		// Both operands are cast to float so the ratio is not cut to zero by integer division.
		Exp_ = (float)GameScript_GSM.instance.EXP / 
			(float)LV_Manager.instance.Need_Exp( Lv_ ) ;
		Exp_Persent = DataBaseScript.instance.View_Persent_Exp(Exp_);
		
		Label_Lv.text = Lv_ + " (" + 
			DataBaseScript.instance.View_Persent_Exp_String(Exp_) + "%)";
		
		// The returned array replaces data_4_. Indices 0 to 3 are read below as damage, critical
		// percent, critical damage and double percent.
		data_4_ = DataBaseScript.instance.GetData_Now_Player_Ability();
		
		
		// Percent bonuses multiply before dividing by 100 in integers, so the remainder is
		// dropped: base 150 at 7 percent gives 1050/100 = 10.
		int numb_manual_ = 
			data_4_[0] *  DataBaseScript.instance.Get_Data_Manual_Damage_Per() / 100
			+ DataBaseScript.instance.Get_Data_Manual_Damage_Plus();
		int numb_drone_2_ =
			data_4_[0] * DataBaseScript.instance.GetData_Drone_Added_Dam_Per_Now() / 100;
		// Only the purple ability term divides by 100f and is cast back, which truncates: base 150
		// at 3 gives 4.5, then 4. The manual and drone parts computed above are added at the end.
		Added_Dam = 
			(int)(data_4_[0] * DataBaseScript.instance.GetData_Ability_P_Damage_pupple_Now() / 100f)
			+ data_4_[0] * DataBaseScript.instance.Get_Data_Acc_Damage_Per() / 100  
			+ DataBaseScript.instance.Get_Data_Acc_Damage_Plus()
			+ DataBaseScript.instance.GetData_SkinCL_Added_Damage_Now()
			+ data_4_[0] * DataBaseScript.instance.GetData_SkinCL_Added_Damage_Per_Now() / 100
			+ numb_manual_ + numb_drone_2_;
		
		// Critical, critical damage and double bonuses are flat sums of percent points and are not
		// scaled by any base value.
		Added_Cri_Per = DataBaseScript.instance.Get_Data_Acc_Cri_Per()
			+ DataBaseScript.instance.GetData_SkinCL_Added_Cri_Per_Now()
			+ DataBaseScript.instance.GetData_Drone_Added_Cri_Per_Now();
		
		Added_Cri_Dam = DataBaseScript.instance.Get_Data_Acc_Cri_Dam()
			+ DataBaseScript.instance.GetData_SkinCL_Added_Cri_Dam_Now()
			+ DataBaseScript.instance.Get_Data_Manual_Cri_Dam()
			+ DataBaseScript.instance.GetData_Drone_Added_Cri_Dam_Now();
		
		Added_Dou_Per = DataBaseScript.instance.Get_Data_Acc_Double_Per()
			+ DataBaseScript.instance.GetData_SkinCL_Added_Double_Per_Now();
		
		// Each label drops the suffix when its bonus is zero; base 150 with bonus 30 reads
		// 150(+30).
		if(Added_Dam == 0){
			Label_Damage.text = "" + data_4_[0]; 
		}else{	Label_Damage.text = "" +data_4_[0] 
				+"(+"+ Added_Dam +")"; }
		
		if(Added_Cri_Per == 0){ Label_Hd_Persent.text = "" + data_4_[1] + "%"; 
		}else{	Label_Hd_Persent.text = "" + data_4_[1] 
				+"(+"+ Added_Cri_Per +")%"; }		
		
		if(Added_Cri_Dam == 0){ Label_Hd_Damage.text = "" + data_4_[2] + "%"; 
		}else{	Label_Hd_Damage.text = "" + data_4_[2] 
				+"(+"+ Added_Cri_Dam +")%"; }
		
		if(Added_Dou_Per == 0){ Label_Db_Persent.text = "" + data_4_[3] + "%"; 
		}else{	Label_Db_Persent.text = "" + data_4_[3] 
				+"(+"+ Added_Dou_Per +")%"; }
		
		// Only the non-detail panel reports damage, as base plus bonus (150 + 30 = 180), with 1 as
		// the first argument.
		if (Bool_Detail) {
			SetUI_Detail();
		} else {
			SocialManager.instance.RankEnd(1, data_4_[0] + Added_Dam);
		}
	}

	/// <summary>
	/// Reads the equipped weapon's table row and the default fence health, then sums each bonus
	/// from ability, skin, skin collection, accessory, manual, drone and GameScript_GSM sources.
	/// Each result goes to its label: green marks a bonus, and red, or gray for the fence, marks
	/// none.
	/// </summary>
	private void SetUI_Detail ()
	{
		int numb_weapon_ = Singleton<DataManager>.Instance.gameData.Weapon_Equiped[0];
		int numb_enchant_ = Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Plus[0];
		
		// DataTable에 있는 기본 값을 가져온다.
		int Bullet = DataTableManager.Instance.refWeapons[numb_weapon_].W_BULLET;
		int Pass = DataTableManager.Instance.refWeapons[numb_weapon_].W_PASS_PERSENT;
		float Reload = DataTableManager.Instance.refWeapons[numb_weapon_].W_RELOADTIME;
		float Fire_rate = DataTableManager.Instance.refWeapons[numb_weapon_].W_AT_SPEED;
		// Fense is the default fence health shown before its bonus. The field fense below holds
		// the bonus, and the two names differ only in case.
		int Fense = DataBaseScript.instance.Get_Default_Fense_Hp();

		int Numb_Skin_Now = Singleton<DataManager>.Instance.gameData.Skin_Equiped;
		
		// 실제 사용되는 값을 가져온다.
		int Added_Bullet = 
			DataBaseScript.instance.GetData_Ability_AddedBullet_Now()
			+ DataBaseScript.instance.GetData_Skin_Added_Bullet(Numb_Skin_Now )
			+ DataBaseScript.instance.GetData_Ability_P_Bullet_pupple_Now()
			+ DataBaseScript.instance.GetData_SkinCL_Added_Bullet_Now()
			+ DataBaseScript.instance.Get_Data_Manual_Added_Bullet_Player();
		Added_Pass_Per = DataBaseScript.instance.Get_Data_Acc_Pass_Per();
		int Added_Reload = DataBaseScript.instance.GetData_Ability_ReduceReload_Now()
			+ DataBaseScript.instance.GetData_Skin_Reload_Time(Numb_Skin_Now)
			+ DataBaseScript.instance.GetData_SkinCL_Added_Reload_Now();
		float Added_Firerate = Fire_rate
			*  DataBaseScript.instance.GetData_Skin_Attack_Speed( Numb_Skin_Now ) * 0.01f;
		// The fire-rate bonus shown is the skin percent plus the skin collection percent, appended
		// after the table fire rate.
		int Added_Firerate_persent =
			DataBaseScript.instance.GetData_Skin_Attack_Speed(Numb_Skin_Now)
			+ DataBaseScript.instance.GetData_SkinCL_Added_Fire_Rate_Now();
		
		// Reward bonuses add GameScript_GSM's three ADDED_* parts to the other percentages. Exp
		// has no drone term, and chest adds only skin collection.
		item = GameScript_GSM.instance.ADDED_ITEMDROP
			+ GameScript_GSM.instance.ADDED_ITEMDROP_BASE
			+ GameScript_GSM.instance.ADDED_ITEMDROP_LAB
			+ DataBaseScript.instance.Get_Data_Acc_DropItem_Per()
			+ DataBaseScript.instance.GetData_SkinCL_Added_GET_ITEM_DROP_Now()
			+ DataBaseScript.instance.Get_Data_Manual_DropItem_Per()
			+ DataBaseScript.instance.GetData_Drone_Added_ItemDrop_Per_Now();
		gold = GameScript_GSM.instance.ADDED_GOLD
			+ GameScript_GSM.instance.ADDED_GOLD_BASE
			+ GameScript_GSM.instance.ADDED_GOLD_LAB
			+ DataBaseScript.instance.Get_Data_Acc_Get_Gold_Per()
			+ DataBaseScript.instance.GetData_SkinCL_Added_GET_GOLD_Now()
			+ DataBaseScript.instance.Get_Data_Manual_Get_Gold_Per()
			+ DataBaseScript.instance.GetData_Drone_Added_Gold_Per_Now();
		exp = 	GameScript_GSM.instance.ADDED_EXP
			+ GameScript_GSM.instance.ADDED_EXP_BASE
			+ GameScript_GSM.instance.ADDED_EXP_LAB
			+ DataBaseScript.instance.Get_Data_Acc_Get_Exp_Per()
			+ DataBaseScript.instance.GetData_SkinCL_Added_GET_EXP_Now()
			+ DataBaseScript.instance.Get_Data_Manual_Get_Exp_Per();
		chest = GameScript_GSM.instance.ADDED_CHEST
			+ GameScript_GSM.instance.ADDED_CHEST_BASE
			+ GameScript_GSM.instance.ADDED_CHEST_LAB
			+ DataBaseScript.instance.GetData_SkinCL_Added_GET_CHEST_Now();
		
		// Fence bonus comes from the purple ability and the skin collection only.
		fense = DataBaseScript.instance.GetData_Ability_FenseHp_pupple_Now()
			+ DataBaseScript.instance.GetData_SkinCL_Added_FENSE_PLUS_Now();
		enchant_weapon = GameScript_GSM.instance.ADDED_WEAPON_UPGRADE_PERSENT_LAB
			+ DataBaseScript.instance.Get_Data_Acc_WP_UPGRADE_Per() 
			+ DataBaseScript.instance.GetData_SkinCL_Added_UPGRADE_PERSENT_Now()
			+ DataBaseScript.instance.Get_Data_Manual_WP_UPGRADE_Per()
			+ DataBaseScript.instance.GetData_Drone_Added_Weapon_Upgrade_Per_Now();
		
		e_movespeed_down = DataBaseScript.instance.GetData_Ability_Enemy_Speed_pupple_Now();
		
		f_damage = DataBaseScript.instance.GetData_Ability_F_Damage_pupple_Now()
			+ DataBaseScript.instance.GetData_SkinCL_F_Added_Damage_Per_Now()
			+ DataBaseScript.instance.Get_Data_Manual_Damage_Per_Friend();
		f_ammo = DataBaseScript.instance.GetData_Ability_F_Bullet_pupple_Now()
			+ DataBaseScript.instance.GetData_SkinCL_F_Added_Bullet_Now()
			+ DataBaseScript.instance.Get_Data_Manual_Added_Bullet_Friend();
		
		r_damage = DataBaseScript.instance.GetData_Ability_R_Damage_pupple_Now()
			+ DataBaseScript.instance.GetData_SkinCL_R_Added_Damage_Per_Now()
			+ DataBaseScript.instance.Get_Data_Manual_Damage_Per_Robot();
		r_firerate = DataBaseScript.instance.GetData_Ability_R_Firerate_pupple_Now()
			+ DataBaseScript.instance.GetData_SkinCL_R_Added_Fire_Rate_Now()
			+ DataBaseScript.instance.Get_Data_Manual_FireRate_Robot();
		
		// 실제 값을 UI에 표시한다.	
		if (Added_Bullet == 0) {
			Label_Ammo.text = "" + Bullet; 
		} else {
			Label_Ammo.text = "" + Bullet + "(+"+ Added_Bullet+")"; 
		}
		// Ammo, fire rate and reload labels are green whether or not they carry a bonus.
		Label_Ammo.color = Color.green;
		
		if (Added_Firerate_persent == 0){
			Label_Fire_rate.text = (Fire_rate) + ""; 
		}else{	Label_Fire_rate.text = (Fire_rate) + "(+"+ Added_Firerate_persent+"[-]%)"; }
		Label_Fire_rate.color = Color.green;
		
		if (Added_Reload == 0){
			// Language entry 250 is appended after the reload time, and the reload bonus is
			// written as a percent reduction with a minus sign.
			Label_Reload_Time.text = (Reload) + " "
				+ DataTableManager.Instance.GetLanguageData(250); 
		}else{	Label_Reload_Time.text = (Reload)+"(-"+ Added_Reload
			+"%) "+ DataTableManager.Instance.GetLanguageData(250); }
		Label_Reload_Time.color = Color.green;
		
		if(Added_Pass_Per == 0){
			Label_Pass.text = "" + Pass + "%"; 
		}else{	Label_Pass.text = "" + Pass 
				+"(+"+ Added_Pass_Per +")%"; }
		
		// Pass is red only when both the weapon's base pass percent and the accessory bonus are
		// zero.
		if(Pass == 0 && Added_Pass_Per == 0){ 
			Label_Pass.color = Color.red; 
		}else{	Label_Pass.color = Color.green; }
		
		Label_Item_Drop.text = "+" + (item ) + "%";
		if(item == 0){ Label_Item_Drop.color = Color.red; 
		}else{ Label_Item_Drop.color = Color.green; }
		
		Label_Get_Gold.text =  "+" + (gold ) + "%";
		if(gold == 0){ Label_Get_Gold.color = Color.red;
		}else{ Label_Get_Gold.color = Color.green; }
		
		Label_Get_Exp.text = "+" + (exp ) + "%";
		if(exp == 0){ Label_Get_Exp.color = Color.red; 
		}else{ Label_Get_Exp.color = Color.green; }
		
		// Fence is the one label that uses gray rather than red when it has no bonus.
		if(fense == 0){
			Label_Fense.text = "" + Fense ;
			Label_Fense.color = Color.gray; 
		}else{	Label_Fense.text =  "" + Fense + "(+" + fense +")";
			Label_Fense.color = Color.green; }
		
		Label_Chest.text = "+" + (chest ) + "%";
		if(chest == 0){ Label_Chest.color = Color.red;
		}else{ Label_Chest.color = Color.green; }

		Label_Enchance.text = "+" + (enchant_weapon ) + "%";
		if(enchant_weapon == 0){ Label_Enchance.color = Color.red;
		}else{ Label_Enchance.color = Color.green; }
		
		// Enemy slowdown is printed as a reduction, so 5 reads -5%.
		Label_e_movespeed_down.text = "-" + (e_movespeed_down ) + "%";
		if(e_movespeed_down == 0){ 
			Label_e_movespeed_down.color = Color.red;
		}else{ Label_e_movespeed_down.color = Color.green; }
		
		Label_F_Damage.text = "+" + (f_damage ) + "%";
		if(f_damage == 0){ Label_F_Damage.color = Color.red;
		}else{ Label_F_Damage.color = Color.green; }
		// Ally ammo is a flat count, so it has no percent sign.
		Label_F_Bullet.text = "+" + (f_ammo  );
		if(f_ammo == 0){ Label_F_Bullet.color = Color.red;
		}else{ Label_F_Bullet.color = Color.green; } 
		
		Label_R_Damage.text = "+" + (r_damage ) + "%";
		if(r_damage == 0){ Label_R_Damage.color = Color.red;
		}else{ Label_R_Damage.color = Color.green; }
		Label_R_Firerate.text = "+" + (r_firerate ) + "%";
		if(r_firerate == 0){ Label_R_Firerate.color = Color.red;
		}else{ Label_R_Firerate.color = Color.green; }

	}

	/// <summary>
	/// These labels are written only by SetUI_Detail, so they are touched only when Bool_Detail is
	/// set.
	/// </summary>
	public UILabel Label_Ammo;
	public UILabel Label_Fire_rate;
	public UILabel Label_Reload_Time;
	public UILabel Label_Pass;
	public UILabel Label_Item_Drop;
	public UILabel Label_Get_Gold;
	public UILabel Label_Get_Exp;
	public UILabel Label_Fense;
	public UILabel Label_Chest;
	public UILabel Label_Enchance;
	public UILabel Label_e_movespeed_down;
	public UILabel Label_F_Damage;
	public UILabel Label_F_Bullet;
	public UILabel Label_R_Damage;
	public UILabel Label_R_Firerate;

	/// <summary>
	/// Bonus totals set by SetUI_Detail; each detail refresh overwrites all of them before they are
	/// read.
	/// </summary>
	int item; 	int gold; 	int exp; 	int fense; 	int chest;
	float enchant_weapon; 	float e_movespeed_down;
	float f_damage; 	int f_ammo; 	float r_damage; 	float r_firerate;
	
	bool Start_Bool;

	/// <summary>
	/// Bonus totals from the latest SetUI_Data, recomputed on every refresh.
	/// </summary>
	int Added_Dam; int Added_Cri_Per; int Added_Cri_Dam; 
	int Added_Dou_Per; int Added_Pass_Per;
	/// <summary>
	/// The initial four zeros are replaced on each refresh by the array from
	/// GetData_Now_Player_Ability.
	/// </summary>
	public int[] data_4_ = new int[4];

}
