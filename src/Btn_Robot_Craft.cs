/*
 * Shows one robot entry, indexed by Numb: level, name, damage and attack speed. Before crafting it
 * shows a craft button or a locked panel with the required level. After crafting it shows an
 * active toggle plus an upgrade button or a max-level marker. Robot table rows and rb_ sprite
 * names use Numb + 1, while saved level, unlock and active flags use Numb directly. Upgrades cost
 * one of five materials chosen by Numb, and CheckBtn fades the upgrade sprite when that stock is
 * below the price. Start builds once, OnEnable rebuilds later, and Update rebuilds about every
 * second.
 */
using UnityEngine;

public class Btn_Robot_Craft : MonoBehaviour {
	
	public int Numb;
	
	bool StartBool;
	
	public UILabel Label_Unlock_Text;
	
	public UILabel Label_Lv;
	
	public UILabel Label_Name;
	
	public UILabel Label_UpgradePrice;

	public UILabel Label_Damage;
	
	public UILabel Label_Attackspeed;
	
	
	float Stream_Time;
	
	public UISprite Sprite_Robot;
	
	public UISprite Sprite_CraftBtn;
	
	public UISprite Sprite_Upgrade;


	public UISprite Sprite_Active_On_Off;
	
	public GameObject Btn_Craft;

	public GameObject Btn_Active_Robot;

	public GameObject Btn_Upgrade;
	
	public GameObject Btn_MaxLv;
	
	public GameObject Btn_Locked;
	
	
	int Value_Lv;
	
	int Value_Need;
	
	int Value_Now;
	
	int Value_Damage_Now;

	int Value_Damage_Next;

	float Value_Attack_Speed;

	bool canbuy;
	
	
	
	float Time_Repeat = 1.0f;
	
	
	void Start () {
		if(StartBool == false) {
			SetUI();
			StartBool = true;
		}
	}
	
	void OnEnable () {
		if(StartBool == true) {
			SetUI();
		}
	}
	
	void SetUI(){
		
		Value_Need = DataBaseScript.instance.GetPrice_Robot_Upgrade(Numb);
		
		// Numb 0 to 4 maps to material 25 to 29. Any other Numb keeps the default of 25.
		int need_m_index = 25;
		
		switch(Numb) {
		case(0):
			need_m_index = 25;
			break;
		case(1):
			need_m_index = 26;
			break;
		case(2):
			need_m_index = 27;
			break;
		case(3):
			need_m_index = 28;
			break;
		case(4):
			need_m_index = 29;
			break;


		} // end switch
		
		Value_Now = GameScript_GSM.instance.Now_Material(need_m_index);
		
		Value_Lv = Singleton<DataManager>.Instance.gameData.Robot_Lv[Numb];
		
		// GetDamage_Robot takes the table index (Numb + 1) and a level. The next-level value is
		// used only for the upgrade preview.
		Value_Damage_Now = DataBaseScript.instance.GetDamage_Robot(Numb + 1 , Value_Lv );
		
		Value_Damage_Next = DataBaseScript.instance.GetDamage_Robot(Numb + 1 , Value_Lv + 1);
		
		Value_Attack_Speed = DataTableManager.Instance.refRobot[Numb + 1].W_AT_SPEED;
		
		canbuy = DataBaseScript.instance.Check_Unlock_Supporter(1 , Numb);
		
		Label_Lv.text = "+" + Value_Lv;
		
		// Shows the upgrade price and then the held material, for example 30 (12).
		Label_UpgradePrice.text = "" + Value_Need + " (" + Value_Now + ")";
		
		Sprite_Robot.spriteName = "rb_" + (Numb + 1);
		
		Label_Name.text = "" + DataTableManager.Instance.GetInfortextData( DataTableManager.Instance.refRobot[(Numb + 1)].W_NAME);
		

		// For a robot not yet crafted, canbuy picks between the craft button and the lock panel.
		// The stats show current values with no preview.
		if(Singleton<DataManager>.Instance.gameData.Robot_Unlock[Numb] == false ){
			
			
			
			if(canbuy == true){
				Btn_Craft.SetActive (true);
				
				Btn_Craft.SendMessage ("SetNum" , Numb , SendMessageOptions.DontRequireReceiver);
				
				Btn_Locked.SetActive (false);

			}else{
				Btn_Craft.SetActive (false);

				Btn_Locked.SetActive (true);
				
				Label_Unlock_Text.text = "LV." + DataBaseScript.instance.Need_Level_Supporter(1 , Numb);
			}
			
			
			
			Btn_Upgrade.SetActive (false);
			
			Btn_Active_Robot.SetActive (false);
			
			Btn_MaxLv.SetActive (false);
			
			Label_Damage.text = "" + Value_Damage_Now;
			
			Label_Attackspeed.text = "" + Value_Attack_Speed;
			
			
			
		}else{
			
		
			
			Btn_Craft.SetActive (false);
			
			Btn_Locked.SetActive (false);
			
			Btn_Active_Robot.SetActive (true);
			
			
			
			
				// The active toggle gets its index, and its sprite follows the saved Robot_Active
				// flag.
				Btn_Active_Robot.SendMessage ("SetNum" , Numb , SendMessageOptions.DontRequireReceiver);
				
				if(Singleton<DataManager>.Instance.gameData.Robot_Active[Numb] == true ){
					Sprite_Active_On_Off.spriteName = "Btn_On";
				}else{
					Sprite_Active_On_Off.spriteName = "Btn_Off";
				}

			// Below MAX_ROBOT the damage label previews the next level. With 120 now and 135 next
			// it reads 120 -> 135, and the second number is green-tagged.
			if(Value_Lv < DataBaseScript.instance.MAX_ROBOT){
				Btn_Upgrade.SetActive (true);
				
				Btn_Upgrade.SendMessage ("SetNum" , Numb , SendMessageOptions.DontRequireReceiver);
				
				Btn_MaxLv.SetActive (false);
				
				Label_Damage.text = "" + Value_Damage_Now + " -> [99ff00]" + Value_Damage_Next;
				
				Label_Attackspeed.text = "" + Value_Attack_Speed;
			}else{
				Btn_Upgrade.SetActive (false);
				
				Btn_MaxLv.SetActive (true);
				
				Label_Damage.text = "" + Value_Damage_Now;
				
				Label_Attackspeed.text = "" + Value_Attack_Speed;
			}
		}

		
		CheckBtn();
		
	}
	
	void Update(){
		
		if(Time_Repeat < Stream_Time){
			
			SetUI();
			
			Stream_Time = 0;
			
		}else{
			
			Stream_Time += Time.deltaTime;
			
		}
		
	}
	
	void CheckBtn(){
		

		// CheckBtn compares upgrade material with the price in every state, including before
		// crafting. Equal amounts give full alpha; a shortfall gives 0.35.
		if (Value_Need <= Value_Now){
			
			Sprite_Upgrade.alpha = 1.0f;
			
		}else{
			
			Sprite_Upgrade.alpha = 0.35f;
			
		}

	}
	
}
