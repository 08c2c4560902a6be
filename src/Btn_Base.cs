/*
 * Fills one base-map entry of a shop list from the table row at index Numb: name, map icon,
 * ability bonus and price. It then shows one of three button sets: locked with unlock text,
 * buyable, or bought with a selected or unselected toggle. Finally it fades the buy sprite when
 * the player's gold or gem count is below the price. SetUI does all the work. Start runs it once,
 * and OnEnable reruns it on later activations, so the entry is refreshed each time it is shown.
 * Update only advances a timer.
 */
using UnityEngine;

public class Btn_Base : MonoBehaviour {
	
	public int Numb;
	
	bool StartBool;
	
	public UISprite Sprite_MapIcon;
	
	public UISprite Sprite_Gem_Gold;
	
	public UILabel Label_Name;
	
	public UILabel Label_BuyPrice;
	
	public UILabel Label_Value_Text;
	
	public UILabel Label_Value_Value;
	
	public UILabel Label_Unlock_infor;
	

	float Stream_Time;
	
	public UISprite Sprite_Buy;
	
	public GameObject Btn_Buy;
	
	public GameObject Btn_Locked;
	
	public GameObject Btn_Buyed;
	
	public GameObject Btn_Sel_on;
	
	public GameObject Btn_Sel_off;
	
	public GameObject Btn_Sel_locked;
	

	
	int Value_Need_Buy;
	
	int Value_Now_Buy = 0;
	
	int Value_Data_Index;
	
	int Value_Data_Number;
	
	bool Bool_Locked;
	
	int buy_type;
	
	float Time_Repeat = 1.0f;
	
	string unlock_text_ = "";
	
	
	void Start () {
		if(StartBool == false) {
			SetUI();
			StartBool = true;
		}
	}
	
	/// <summary>
	/// Unity calls OnEnable before Start on the first activation. StartBool is still false then, so
	/// that call is skipped and the UI is built only once. Only later re-enables rebuild it here.
	/// </summary>
	void OnEnable () {
		if(StartBool == true) {
			SetUI();
		}
	}
	
	void SetUI(){
	
		buy_type = DataTableManager.Instance.refBase[Numb].BASE_BUY_INDEX;
		
		// Only buy types 0 (gold) and 1 (gems) are handled. Any other type leaves the icon and
		// colour unchanged and keeps the previous Value_Now_Buy, which CheckBtn then compares
		// against the price.
		switch(buy_type) {
		case(0):
			Sprite_Gem_Gold.spriteName = "gold_icon_1";
			Label_BuyPrice.color = Color.yellow;
			Value_Now_Buy = GameScript_GSM.instance.Now_Gold ();
			break;
		case(1):
			Sprite_Gem_Gold.spriteName = "gem_icon_1";
			Label_BuyPrice.color = Color.cyan;
			Value_Now_Buy = GameScript_GSM.instance.Now_Gem ();
			break;


		} // end switch
		
		Btn_Buy.SetActive (true);
		
		Btn_Sel_off.SetActive (true);
		
		
		// DontRequireReceiver means no error is raised if neither button has a SetNum handler.
		Btn_Buy.SendMessage ("SetNum" , Numb , SendMessageOptions.DontRequireReceiver);
		
		Btn_Sel_off.SendMessage ("SetNum" , Numb , SendMessageOptions.DontRequireReceiver);
		
		
		
		Value_Data_Index = DataTableManager.Instance.refBase[Numb].BASE_ABILITY_INDEX;
		
		Value_Data_Number = DataTableManager.Instance.refBase[Numb].BASE_ABILITY_VALUE;
		
		Value_Need_Buy = DataTableManager.Instance.refBase[Numb].BASE_BUY_VALUE;
		
		// A false result is treated as still locked in the branch below, which shows the lock
		// buttons and the unlock condition text.
		Bool_Locked = DataBaseScript.instance.Check_Base_Locked(Numb);
		
		
		
		Label_Name.text = "" + DataTableManager.Instance.GetInfortextData ( DataTableManager.Instance.refBase[Numb].INT_BASE_NAME);
		
		Sprite_MapIcon.spriteName = "MAP_" + Numb;
		
		Label_BuyPrice.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Value_Need_Buy);
		
		Label_Value_Text.text = "" + DataBaseScript.instance.Get_String_Base_Ability(Value_Data_Index);
		
		// The [99ff00] prefix is an NGUI colour tag. An ability value of 10 shows as +10% in that
		// colour.
		Label_Value_Value.text = "[99ff00]+" + Value_Data_Number + "%";
		
		if(Bool_Locked == false){
		
	
			
			Btn_Locked.SetActive (true);
			
			Btn_Sel_locked.SetActive (true);
			
			Btn_Buy.SetActive (false);
			
			Btn_Buyed.SetActive (false);
			
			Btn_Sel_on.SetActive (false);
			
			Btn_Sel_off.SetActive (false);
			
			unlock_text_ = DataBaseScript.instance.Check_Base_Locked_String(Numb);
			
			Label_Unlock_infor.text = unlock_text_;
			
		}else{

			
			Btn_Locked.SetActive (false);
			
			Btn_Sel_locked.SetActive (false);
			
			
			
			// Map_Unlock marks bases already bought. A bought base shows the on toggle when it is
			// the current map (Map_Numb) and the off toggle otherwise.
			if(Singleton<DataManager>.Instance.gameData.Map_Unlock[Numb] == true){
				Btn_Buy.SetActive (false);
				
				Btn_Buyed.SetActive (true);
				
				if(Numb == GameScript_GSM.instance.Map_Numb){
					Btn_Sel_on.SetActive (true);
					
					Btn_Sel_off.SetActive (false);
				}else{
					Btn_Sel_on.SetActive (false);
					
					Btn_Sel_off.SetActive (true);
				}
			}else{
				Btn_Buy.SetActive (true);
				
				Btn_Buyed.SetActive (false);
				
				// Btn_Sel_locked was switched off just above and is turned back on here, so an
				// unbought base shows a locked select row until it is purchased.
				Btn_Sel_locked.SetActive (true);
				
				Btn_Sel_on.SetActive (false);
				
				Btn_Sel_off.SetActive (false);
			}
			
		}
		
		CheckBtn();
	}

	void Update(){
		
		// Stream_Time climbs by deltaTime until it passes Time_Repeat (1 second), then resets to
		// 0. Nothing else in this class reads it.
		if(Time_Repeat < Stream_Time){
			
			Stream_Time = 0;
			
		}else{
			
			Stream_Time += Time.deltaTime;
			
		}
		
	}
	
	void CheckBtn(){
		
		// Equal amounts count as affordable. With a price of 500, holding 500 gives full alpha and
		// holding 499 fades the sprite to 0.4. The check uses values captured in SetUI, so it does
		// not change between calls.
		if (Value_Need_Buy <= Value_Now_Buy){
			
			Sprite_Buy.alpha = 1.0f;
			
		}else{
			
			Sprite_Buy.alpha = 0.4f;
			
		}
		
	}
	
}
