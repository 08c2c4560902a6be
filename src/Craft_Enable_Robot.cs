/*
 * Fills the robot crafting detail panel for the robot currently selected in GameScript_UI. It
 * reads that robot's table row for star rating, stats, three material requirements and gold price,
 * and compares each requirement with the player's holdings. Each unmet requirement turns its label
 * red and clears bool_CanBuy; an unmet material also dims its frame. The craft button frame then
 * gets full or half alpha from the combined result. SetUI_Data runs once from Start and again on
 * each later OnEnable, so reopening the panel after another selection refreshes it. There is no
 * periodic refresh.
 */
using UnityEngine;

public class Craft_Enable_Robot : MonoBehaviour {
	
	bool StartBool;
	
	public GameObject OB_STAR;
	
	public UISprite Sprite_Weapon;

	public UISprite Sprite_M1;

	public UISprite Sprite_M2;

	public UISprite Sprite_M3;



	public UISprite Sprite_M1_Flame;

	public UISprite Sprite_M2_Flame;

	public UISprite Sprite_M3_Flame;




	public UISprite Sprite_CRAFT_BTN_Flame;

	
	public UILabel Label_Name;
	
	public UILabel Label_Damage;
	
	public UILabel Label_Pass;
	
	public UILabel Label_Headshot_Per;
	
	public UILabel Label_Headshot_Dam;
	
	public UILabel Label_Doubleshot_Per;

	
	
	public UILabel Label_Need_M1;
	
	public UILabel Label_Need_M2;
	
	public UILabel Label_Need_M3;
	
	public UILabel Label_Price_Craft;


	public UILabel Label_AT_Speed;
	
	
	
	
	
	int weapon_index;
	
	int star_this;
	
	int now_gold;
	
	int need_gold;
	
	int m1_index;
	
	int m2_index;

	int m3_index;

	int now_m1;
	
	int now_m2;
	
	int now_m3;
	
	int need_now_m1;
	
	int need_now_m2;
	
	int need_now_m3;
	
	int damage;
	
	int bullet;
	
	float reload_time;

	int pass;
	
	
	
	
	int headshot_persent;
	
	int headshot_damage;

	int doubleshot_persent;
	
	float attack_speed;
	
	
	
	
	bool bool_CanBuy = true;
	
	


	

	
	void Start () {
		if(StartBool == false) {
			
			StartBool = true;
			
			SetUI_Data();
		}
	}
	
	void OnEnable () {
		if(StartBool == true) {
			
			SetUI_Data();
		}
	}
	
	void SetUI_Data(){
		
		// The selection is zero-based, while refRobot rows and rb_ sprites are one-based, so
		// selection 0 reads row 1 and sprite rb_1.
		weapon_index = GameScript_UI.instance.Craft_Selected_Robot_Number + 1;
		
		star_this = DataTableManager.Instance.refRobot[weapon_index].W_STAR;
		
		now_gold = GameScript_GSM.instance.Now_Gold();

		need_gold = DataTableManager.Instance.refRobot[weapon_index].W_CRAFT_PRICE;
		
		m1_index = DataTableManager.Instance.refRobot[weapon_index].W_M1_INDEX;
		
		m2_index = DataTableManager.Instance.refRobot[weapon_index].W_M2_INDEX;

		m3_index = DataTableManager.Instance.refRobot[weapon_index].W_M3_INDEX;
		
		now_m1 = GameScript_GSM.instance.Now_Material(m1_index);
		now_m2 = GameScript_GSM.instance.Now_Material(m2_index);
		now_m3 = GameScript_GSM.instance.Now_Material(m3_index);
		
		need_now_m1 = DataTableManager.Instance.refRobot[weapon_index].W_M1_NUMB;
		need_now_m2 = DataTableManager.Instance.refRobot[weapon_index].W_M2_NUMB;
		need_now_m3 = DataTableManager.Instance.refRobot[weapon_index].W_M3_NUMB;
		
		damage = DataTableManager.Instance.refRobot[weapon_index].W_DAMAGE;
		
		bullet = DataTableManager.Instance.refRobot[weapon_index].W_BULLET;
		
		reload_time = DataTableManager.Instance.refRobot[weapon_index].W_RELOADTIME;

		pass = DataTableManager.Instance.refRobot[weapon_index].W_PASS_PERSENT;

		headshot_persent = DataTableManager.Instance.refRobot[weapon_index].W_HEAD_PERSENT;
		
		headshot_damage = DataTableManager.Instance.refRobot[weapon_index].W_HEAD_DAMAGE;

		doubleshot_persent = DataTableManager.Instance.refRobot[weapon_index].W_DOUBLE_PERSENT;
		
		attack_speed = DataTableManager.Instance.refRobot[weapon_index].W_AT_SPEED;
		
		// Reset on every call so a shortfall from an earlier selection does not carry over. Any
		// failed check below sets it back to false.
		bool_CanBuy = true;
		
		Sprite_Weapon.spriteName = "rb_" + weapon_index;
		
		// The star count goes to OB_STAR's SetStar handler. No error is raised if none exists.
		OB_STAR.SendMessage("SetStar" , star_this , SendMessageOptions.DontRequireReceiver);
		
		
		
		
		Label_Name.text = ""+DataTableManager.Instance.GetInfortextData(DataTableManager.Instance.refRobot[weapon_index].W_NAME)+"";

		Label_Damage.text = "" + damage;

		Label_Pass.text = "" + pass + "%";
		
		Label_Headshot_Per.text = "" + headshot_persent + "%";

		Label_Headshot_Dam.text = "" + headshot_damage + "%";
		
		Label_Doubleshot_Per.text = "" + doubleshot_persent + "%";
		
		Label_AT_Speed.text = "" + attack_speed;
		
		
		
		// Shown as held/needed, for example 3/5.
		Label_Need_M1.text = now_m1 + "/" + need_now_m1;
		
		Label_Need_M2.text = now_m2 + "/" + need_now_m2;
		
		Label_Need_M3.text = now_m3 + "/" + need_now_m3;
		
		
		
		Sprite_M1.spriteName = "m_" + m1_index;
		
		Sprite_M2.spriteName = "m_" + m2_index;

		Sprite_M3.spriteName = "m_" + m3_index;

		Label_Price_Craft.text = "" + DataBaseScript.instance.Get_String_Number_Gold(need_gold);
		
	
		// Uses >=, so exact amounts pass: 5 held of 5 needed is green with a full frame. 4 of 5 is
		// red with a half-alpha frame and blocks crafting.
		if(now_m1 >= need_now_m1){
			Sprite_M1_Flame.alpha = 1.0f;
			
			Label_Need_M1.color = Color.green;
		}else{
			Sprite_M1_Flame.alpha = 0.5f;
			
			Label_Need_M1.color = Color.red;
			
			bool_CanBuy = false;
		}
		
		if(now_m2 >= need_now_m2){
			Sprite_M2_Flame.alpha = 1.0f;
			
			Label_Need_M2.color = Color.green;
		}else{
			Sprite_M2_Flame.alpha = 0.5f;
			
			Label_Need_M2.color = Color.red;
			
			bool_CanBuy = false;
		}

		if(now_m3 >= need_now_m3){
			Sprite_M3_Flame.alpha = 1.0f;
			
			Label_Need_M3.color = Color.green;
		}else{
			Sprite_M3_Flame.alpha = 0.5f;
			
			Label_Need_M3.color = Color.red;
			
			bool_CanBuy = false;
		}

		// Gold has no frame, so a shortfall only turns the price label red and blocks crafting.
		if(now_gold >= need_gold){
			
			Label_Price_Craft.color = Color.yellow;
		}else{
			Label_Price_Craft.color = Color.red;
			
			bool_CanBuy = false;
		}

		
		
		// True only if all three materials and the gold passed their checks above.
		if(bool_CanBuy == true){
			
			Sprite_CRAFT_BTN_Flame.alpha = 1.0f;
			
		}else{
			
			Sprite_CRAFT_BTN_Flame.alpha = 0.5f;
			
		}
		
	}

}
