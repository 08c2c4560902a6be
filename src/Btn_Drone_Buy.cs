/*
 * Drives one drone row of a shop list, indexed by Numb. It reads the drone's table row and its
 * saved level and unlock flags, then fills the name, info, level and bonus labels. A drone not yet
 * unlocked shows a buy button. An unlocked drone shows an activate toggle plus either an upgrade
 * button or a max-level marker. SetUI ends with CheckBtn, which fades the buy and upgrade sprites
 * when currency or material falls short. Start builds once, OnEnable rebuilds on later
 * activations, and Update rebuilds about every second, so counts track purchases made elsewhere.
 */
using UnityEngine;

public class Btn_Drone_Buy : MonoBehaviour {
	
	public int Numb;
	
	bool StartBool;
	
	public UILabel Label_Lv;
	
	public UILabel Label_Name;
	
	public UILabel Label_UpgradePrice;
	
	public UILabel Label_BuyPrice;
	
	public UILabel Label_InforText;
	
	public UILabel Label_Value;
	
	
	public UISprite Sprite_Drone;
	
	public UISprite Sprite_BuyBtn;
	
	public UISprite Sprite_Upgrade;
	
	public UISprite Sprite_Active_On_Off;
	
	public UISprite Sprite_Active_Checked;
	

	
	float Stream_Time;
	
	public GameObject Btn_Buy;
	
	public GameObject Btn_Active_Drone;

	public GameObject Btn_Upgrade;
	
	public GameObject Btn_MaxLv;
	
	public UISprite Sprite_Buy_Icon;
	
	public UISprite Sprite_Upgrade_Icon;
	
	int Value_Lv;
	
	int Value_next;
	
	int Value_Now;
	
	int Value_buy_Now;

	int Value_buy_Need;
	
	int Value_upgrade_Now;

	int Value_upgrade_Need;
	
	int buy_type;
	
	int upgrade_type;
	
	
	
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
		
		// All three buttons are switched on and given their index. The unlock branch below then
		// hides the ones that do not apply.
		Btn_Buy.SetActive (true);
			
		Btn_Upgrade.SetActive (true);
		
		Btn_Active_Drone.SetActive (true);
			
		Btn_Buy.SendMessage ("SetNum" , Numb , SendMessageOptions.DontRequireReceiver);
			
		Btn_Upgrade.SendMessage ("SetNum" , Numb , SendMessageOptions.DontRequireReceiver);
		
		Btn_Active_Drone.SendMessage ("SetNum" , Numb , SendMessageOptions.DontRequireReceiver);
		
		// Artipact_Lv[Numb] is read as this drone's level. Further down, slot 0 of the same array
		// is compared with Numb to decide which drone shows as active.
		Value_Lv = Singleton<DataManager>.Instance.gameData.Artipact_Lv[Numb];
		
		Value_next = 0;
		
		Value_Now = 0;
		
		
		
		buy_type = DataTableManager.Instance.refDrone[Numb].DR_BUY_TYPE;
		
		upgrade_type = DataTableManager.Instance.refDrone[Numb].DR_UPGRADE_TYPE;
		
		Value_buy_Now = 0;
		
		// Buy type 0 reads gold and type 1 reads gems. Any other type leaves Value_buy_Now at 0,
		// so the buy sprite stays faded unless the price is 0 or less.
		switch(buy_type) {
		case(0):
			Value_buy_Now = GameScript_GSM.instance.Now_Gold ();
			break;
		case(1):
			Value_buy_Now = GameScript_GSM.instance.Now_Gem ();
			break;


		} // end switch
		
		Value_buy_Need = DataTableManager.Instance.refDrone[Numb].DR_BUY_PRICE;
		
		// The upgrade is paid in the material whose index is DR_UPGRADE_TYPE. The same index names
		// the icon below, so type 3 gives sprite m_3.
		Value_upgrade_Now = GameScript_GSM.instance.Now_Material(DataTableManager.Instance.refDrone[Numb].DR_UPGRADE_TYPE);
		
		Value_upgrade_Need = DataBaseScript.instance.Get_Price_Drone_Upgrade(Numb);
		
		
		if(buy_type == 0){
			Sprite_Buy_Icon.spriteName = "gold_icon_1";
			Label_BuyPrice.color = Color.yellow;
		}else if(buy_type == 1){
			Sprite_Buy_Icon.spriteName = "gem_icon_1";
			Label_BuyPrice.color = Color.cyan;
		}
			
		Sprite_Upgrade_Icon.spriteName = "m_" + upgrade_type;
		
		Sprite_Drone.spriteName = "DR_" + Numb;
		
		Label_Lv.text = "Lv." + Value_Lv;
			
		Label_UpgradePrice.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Value_upgrade_Need);
		
		Label_BuyPrice.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Value_buy_Need);
		
		Label_Name.text = "" + DataTableManager.Instance.GetSkinName( DataTableManager.Instance.refDrone[Numb].DR_NAME_INT);
		
		Label_InforText.text = "" + DataBaseScript.instance.Get_String_Dron_Infor_text(Numb);
		
		// This text stands only for drones not yet unlocked, where it is greyed out. Both unlocked
		// branches overwrite it.
		Label_Value.text = "+" + DataBaseScript.instance.Get_Data_Drone_Value_Now(Numb) + "%";
		
		if(Singleton<DataManager>.Instance.gameData.Artipact_Unlock[Numb] == false ){
			Btn_Buy.SetActive (true);
			
			Btn_Upgrade.SetActive (false);
			
			Btn_Active_Drone.SetActive (false);
			
			Btn_MaxLv.SetActive (false);
			
			// A drone not yet unlocked shows no level text.
			Label_Lv.text = "";
			
			Label_Value.color = Color.gray;
			
		}else{
			
			
			
			Btn_Buy.SetActive (false);
			
			Btn_Active_Drone.SetActive (true);
			
			// The drone whose index equals Artipact_Lv[0] shows the Btn_On sprite and the check
			// mark. Every other drone shows Btn_Off with the mark hidden.
			if(Singleton<DataManager>.Instance.gameData.Artipact_Lv[0] == Numb){
				Sprite_Active_On_Off.spriteName = "Btn_On";
				
				Sprite_Active_Checked.gameObject.SetActive (true);
			}else{
				Sprite_Active_On_Off.spriteName = "Btn_Off";
				
				Sprite_Active_Checked.gameObject.SetActive (false);
			}
			
			// Below MAX_DRONE_LV the label previews the upgrade: at level 2 it shows the level-2
			// value, an arrow, then the level-3 value green-tagged. At the cap it shows only the
			// current value in green, next to the max-level marker.
			if(Value_Lv < DataBaseScript.instance.MAX_DRONE_LV){
				Btn_Upgrade.SetActive (true);
				
				Btn_MaxLv.SetActive (false);
				
				Label_Value.color = Color.white;
				
				Label_Value.text = "+" + DataBaseScript.instance.Get_Data_Drone_Value_by_Lv(Numb , Value_Lv) + "% -> [99ff00]+" + DataBaseScript.instance.Get_Data_Drone_Value_by_Lv(Numb , (Value_Lv + 1)) + "%";
			}else{
				Btn_Upgrade.SetActive (false);
				
				Btn_MaxLv.SetActive (true);
				
				Label_Value.color = Color.green;
				
				Label_Value.text = "+" + DataBaseScript.instance.Get_Data_Drone_Value_Now(Numb) + "%";
			}

			
		}
		
		
		CheckBtn();
		
	}
	
	void Update(){
		
		// Once Stream_Time exceeds 1 second, the whole row is rebuilt and the timer restarts. The
		// refresh therefore happens every second plus up to one frame.
		if(Time_Repeat < Stream_Time){
			
			SetUI();
			
			Stream_Time = 0;
			
		}else{
			
			Stream_Time += Time.deltaTime;
			
		}
		
	}
	
	void CheckBtn(){
		

		// CheckBtn compares material stock with the upgrade price, and gold or gems with the buy
		// price. Both comparisons use <=, so an exact amount counts as enough. A shortfall sets
		// alpha to 0.35, even on a button hidden in the current state.
		if (Value_upgrade_Need <= Value_upgrade_Now){
			
			Sprite_Upgrade.alpha = 1.0f;
			
		}else{
			
			Sprite_Upgrade.alpha = 0.35f;
			
		}
		
		
		if (Value_buy_Need <= Value_buy_Now){
			
			Sprite_BuyBtn.alpha = 1.0f;
			
		}else{
			
			Sprite_BuyBtn.alpha = 0.35f;
			
		}
		
	}
	
}
