/*
 * Fills a player stats panel with the level and experience percentage, plus four base ability
 * values and their bonuses from abilities and accessories. When Bool_Detail is set, it also shows
 * weapon, skin and percentage bonuses taken from several game singletons. The panel is rebuilt on
 * Start and on every later enable. Most detail rows show zero in red and non-zero in green.
 */
using UnityEngine;

public class Status_Honor : MonoBehaviour
{
	public bool Bool_Detail;
	public UILabel Label_Lv;
	public UILabel Label_Damage;
	public UILabel Label_Hd_Persent;
	public UILabel Label_Hd_Damage;
	public UILabel Label_Db_Persent;
	private int Lv_;
	private float Exp_;
	private float Exp_Persent;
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
	private int ammo;
	private float firerate;
	private float reload;
	private int pass;
	private int item;
	private int gold;
	private int exp;
	private int fense;
	private int chest;
	private float enchant_weapon;
	private float e_movespeed_down;
	private float f_damage;
	private int f_ammo;
	private float r_damage;
	private float r_firerate;
	private bool Start_Bool;
	private int Added_Dam;
	private int Added_Cri_Per;
	private int Added_Cri_Dam;
	private int Added_Dou_Per;
	private int Added_Pass_Per;
	public int[] data_4_ = new int[4];

	private void Start()
	{
		// The flag is set before the first fill so that OnEnable refreshes only after Start has
		// run, and the first activation does not fill the panel twice.
		this.Start_Bool = true;
		this.SetUI_Data();
	}

	private void OnEnable()
	{
		if (this.Start_Bool)
		{
			this.SetUI_Data();
		}
	}

	private void SetUI_Data()
	{
		this.Lv_ = GameScript_GSM.instance.LV;
		// The float casts keep this from truncating to 0: 50 exp toward a level needing 200 gives
		// 0.25.
		this.Exp_ = (float)GameScript_GSM.instance.EXP / (float)LV_Manager.instance.Need_Exp(this.Lv_);
		this.Exp_Persent = DataBaseScript.instance.View_Persent_Exp(this.Exp_);
		this.Label_Lv.text = string.Concat(new object[]
		{
			this.Lv_,
			" (",
			DataBaseScript.instance.View_Persent_Exp_String(this.Exp_),
			"%)"
		});
		// The returned array replaces the field and is read by label: index 0 is damage, 1 the Hd
		// percent, 2 the Hd damage, and 3 the Db percent.
		this.data_4_ = DataBaseScript.instance.GetData_Now_Player_Ability();
		// The first term uses float math and the second uses integer math that truncates. For base
		// 100, a purple ability of 10, an accessory percent of 20 and a flat 5, the total is 10 +
		// 20 + 5 = 35. For base 15 at 10%, the second term is 150 / 100 = 1.
		this.Added_Dam = (int)((float)this.data_4_[0] * DataBaseScript.instance.GetData_Ability_P_Damage_pupple_Now() / 100f) + this.data_4_[0] * DataBaseScript.instance.Get_Data_Acc_Damage_Per() / 100 + DataBaseScript.instance.Get_Data_Acc_Damage_Plus();
		this.Added_Cri_Per = DataBaseScript.instance.Get_Data_Acc_Cri_Per();
		this.Added_Cri_Dam = DataBaseScript.instance.Get_Data_Acc_Cri_Dam();
		this.Added_Dou_Per = DataBaseScript.instance.Get_Data_Acc_Double_Per();
		// A zero bonus shows only the base value; otherwise the text reads like "100(+35)".
		if (this.Added_Dam == 0)
		{
			this.Label_Damage.text = string.Empty + this.data_4_[0];
		}
		else
		{
			this.Label_Damage.text = string.Concat(new object[]
			{
				string.Empty,
				this.data_4_[0],
				"(+",
				this.Added_Dam,
				")"
			});
		}
		if (this.Added_Cri_Per == 0)
		{
			this.Label_Hd_Persent.text = string.Empty + this.data_4_[1] + "%";
		}
		else
		{
			this.Label_Hd_Persent.text = string.Concat(new object[]
			{
				string.Empty,
				this.data_4_[1],
				"(+",
				this.Added_Cri_Per,
				")%"
			});
		}
		if (this.Added_Cri_Dam == 0)
		{
			this.Label_Hd_Damage.text = string.Empty + this.data_4_[2] + "%";
		}
		else
		{
			this.Label_Hd_Damage.text = string.Concat(new object[]
			{
				string.Empty,
				this.data_4_[2],
				"(+",
				this.Added_Cri_Dam,
				")%"
			});
		}
		if (this.Added_Dou_Per == 0)
		{
			this.Label_Db_Persent.text = string.Empty + this.data_4_[3] + "%";
		}
		else
		{
			this.Label_Db_Persent.text = string.Concat(new object[]
			{
				string.Empty,
				this.data_4_[3],
				"(+",
				this.Added_Dou_Per,
				")%"
			});
		}
		if (this.Bool_Detail)
		{
			this.SetUI_Detail();
		}
	}

	private void SetUI_Detail()
	{
		// Only equip slot 0 is used here. Its weapon number indexes refWeapons and its enchant
		// value is read as well.
		int numb_weapon_ = Singleton<DataManager>.Instance.gameData.Weapon_Equiped[0];
		int numb_enchant_ = Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Plus[0];
		int skin_Equiped = Singleton<DataManager>.Instance.gameData.Skin_Equiped;
		int w_BULLET = DataTableManager.Instance.refWeapons[numb_weapon_].W_BULLET;
		int w_PASS_PERSENT = DataTableManager.Instance.refWeapons[numb_weapon_].W_PASS_PERSENT;
		float w_RELOADTIME = DataTableManager.Instance.refWeapons[numb_weapon_].W_RELOADTIME;
		float w_AT_SPEED = DataTableManager.Instance.refWeapons[numb_weapon_].W_AT_SPEED;
		this.Added_Pass_Per = DataBaseScript.instance.Get_Data_Acc_Pass_Per();
		// Extra bullets add the ability bonus, the equipped skin's bonus and the purple ability
		// bonus.
		int Added_Bullet = DataBaseScript.instance.GetData_Ability_AddedBullet_Now() + DataBaseScript.instance.GetData_Skin_Added_Bullet(skin_Equiped) + DataBaseScript.instance.GetData_Ability_P_Bullet_pupple_Now();
		// The reload reduction is a percent of the weapon's base time: 2.0 s with 10 + 5 percent
		// gives 0.3, leaving a reload of 1.7.
		float Reduced_Reload = w_RELOADTIME * (DataBaseScript.instance.GetData_Ability_ReduceReload_Now() + DataBaseScript.instance.GetData_Skin_Reload_Time(skin_Equiped)) * 0.01f;
		float Added_Firerate = w_AT_SPEED * DataBaseScript.instance.GetData_Skin_Attack_Speed(skin_Equiped) * 0.01f;
		int data_Skin_Attack_Speed = DataBaseScript.instance.GetData_Skin_Attack_Speed(skin_Equiped);
		this.ammo = w_BULLET + Added_Bullet;
		this.firerate = w_AT_SPEED;
		this.reload = w_RELOADTIME - Reduced_Reload;
		this.pass = w_PASS_PERSENT;
		// Each of these bonus totals sums a base value, a lab value and another added value, and
		// item, gold and exp also add an accessory percent.
		this.item = GameScript_GSM.instance.ADDED_ITEMDROP + GameScript_GSM.instance.ADDED_ITEMDROP_BASE + GameScript_GSM.instance.ADDED_ITEMDROP_LAB + DataBaseScript.instance.Get_Data_Acc_DropItem_Per();
		this.gold = GameScript_GSM.instance.ADDED_GOLD + GameScript_GSM.instance.ADDED_GOLD_BASE + GameScript_GSM.instance.ADDED_GOLD_LAB + DataBaseScript.instance.Get_Data_Acc_Get_Gold_Per();
		this.exp = GameScript_GSM.instance.ADDED_EXP + GameScript_GSM.instance.ADDED_EXP_BASE + GameScript_GSM.instance.ADDED_EXP_LAB + DataBaseScript.instance.Get_Data_Acc_Get_Exp_Per();
		this.chest = GameScript_GSM.instance.ADDED_CHEST + GameScript_GSM.instance.ADDED_CHEST_BASE + GameScript_GSM.instance.ADDED_CHEST_LAB;
		this.fense = DataBaseScript.instance.Get_Fense_Hp();
		this.enchant_weapon = GameScript_GSM.instance.ADDED_WEAPON_UPGRADE_PERSENT_LAB + DataBaseScript.instance.Get_Data_Acc_WP_UPGRADE_Per();
		this.e_movespeed_down = DataBaseScript.instance.GetData_Ability_Enemy_Speed_pupple_Now();
		this.f_damage = DataBaseScript.instance.GetData_Ability_F_Damage_pupple_Now();
		this.f_ammo = DataBaseScript.instance.GetData_Ability_F_Bullet_pupple_Now();
		this.r_damage = DataBaseScript.instance.GetData_Ability_R_Damage_pupple_Now();
		this.r_firerate = DataBaseScript.instance.GetData_Ability_R_Firerate_pupple_Now();
		// The ammo label shows the weapon's base bullets with the bonus in brackets, for example
		// "30(+5)".
		if (Added_Bullet == 0)
		{
			this.Label_Ammo.text = string.Empty + w_BULLET;
		}
		else
		{
			this.Label_Ammo.text = string.Empty + w_BULLET + "(+" + Added_Bullet + ")";
		}
		// Ammo, fire rate, reload and fence are always green, whatever their value.
		this.Label_Ammo.color = Color.green;
		if (data_Skin_Attack_Speed == 0)
		{
			this.Label_Fire_rate.text = string.Concat(this.firerate, string.Empty);
		}
		else
		{
			// The displayed rate stays the weapon's base speed, and the skin's attack-speed
			// percent is appended. "[-]" is NGUI markup that ends a colour tag.
			this.Label_Fire_rate.text = this.firerate + "(+" + data_Skin_Attack_Speed + "[-]%)";
		}
		this.Label_Fire_rate.color = Color.green;
		// The reload number is followed by text from language table entry 250.
		this.Label_Reload_Time.text = string.Concat(new object[]
		{
			this.reload,
			" ",
			DataTableManager.Instance.GetLanguageData(250)
		});
		this.Label_Reload_Time.color = Color.green;
		if (this.Added_Pass_Per == 0)
		{
			this.Label_Pass.text = string.Empty + this.pass + "%";
		}
		else
		{
			this.Label_Pass.text = string.Concat(new object[]
			{
				string.Empty,
				this.pass,
				"(+",
				this.Added_Pass_Per,
				")%"
			});
		}
		// Pass is red only when both the weapon value and the accessory bonus are zero.
		if (this.pass == 0 && this.Added_Pass_Per == 0)
		{
			this.Label_Pass.color = Color.red;
		}
		else
		{
			this.Label_Pass.color = Color.green;
		}
		// Each percentage bonus below is shown with a leading "+", except enemy move speed, which
		// uses "-".
		this.Label_Item_Drop.text = "+" + this.item + "%";
		if (this.item == 0)
		{
			this.Label_Item_Drop.color = Color.red;
		}
		else
		{
			this.Label_Item_Drop.color = Color.green;
		}
		this.Label_Get_Gold.text = "+" + this.gold + "%";
		if (this.gold == 0)
		{
			this.Label_Get_Gold.color = Color.red;
		}
		else
		{
			this.Label_Get_Gold.color = Color.green;
		}
		this.Label_Get_Exp.text = "+" + this.exp + "%";
		if (this.exp == 0)
		{
			this.Label_Get_Exp.color = Color.red;
		}
		else
		{
			this.Label_Get_Exp.color = Color.green;
		}
		this.Label_Fense.text = string.Empty + this.fense;
		this.Label_Fense.color = Color.green;
		this.Label_Chest.text = "+" + this.chest + "%";
		if (this.chest == 0)
		{
			this.Label_Chest.color = Color.red;
		}
		else
		{
			this.Label_Chest.color = Color.green;
		}
		this.Label_Enchance.text = "+" + this.enchant_weapon + "%";
		// The float fields are compared exactly with 0f, so any non-zero fraction, however small,
		// turns the label green.
		if (this.enchant_weapon == 0f)
		{
			this.Label_Enchance.color = Color.red;
		}
		else
		{
			this.Label_Enchance.color = Color.green;
		}
		this.Label_e_movespeed_down.text = "-" + this.e_movespeed_down + "%";
		if (this.e_movespeed_down == 0f)
		{
			this.Label_e_movespeed_down.color = Color.red;
		}
		else
		{
			this.Label_e_movespeed_down.color = Color.green;
		}
		this.Label_F_Damage.text = "+" + this.f_damage + "%";
		if (this.f_damage == 0f)
		{
			this.Label_F_Damage.color = Color.red;
		}
		else
		{
			this.Label_F_Damage.color = Color.green;
		}
		this.Label_F_Bullet.text = "+" + this.f_ammo;
		if (this.f_ammo == 0)
		{
			this.Label_F_Bullet.color = Color.red;
		}
		else
		{
			this.Label_F_Bullet.color = Color.green;
		}
		this.Label_R_Damage.text = "+" + this.r_damage + "%";
		if (this.r_damage == 0f)
		{
			this.Label_R_Damage.color = Color.red;
		}
		else
		{
			this.Label_R_Damage.color = Color.green;
		}
		this.Label_R_Firerate.text = "+" + this.r_firerate + "%";
		if (this.r_firerate == 0f)
		{
			this.Label_R_Firerate.color = Color.red;
		}
		else
		{
			this.Label_R_Firerate.color = Color.green;
		}
	}
}
