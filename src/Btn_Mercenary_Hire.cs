/*
 * Shows one mercenary slot, indexed by Numb, with a portrait taken from the character currently
 * equipped in that slot. Before hiring, the slot shows a hire button with its gold price when the
 * supporter check passes, or a locked panel with the required level. After hiring, it shows an
 * on/off toggle that follows Friend_Active. CheckBtn fades the hire sprite when gold is short.
 * Start builds once, OnEnable rebuilds later, and Update rebuilds about once a second.
 */
using UnityEngine;

public class Btn_Mercenary_Hire : MonoBehaviour {
	
	public int Numb;
	
	bool StartBool;
	
	public UILabel Label_BuyPrice;
	
	public UILabel Label_Unlock_Text;
	
	
	
	float Stream_Time;
	
	public UISprite Sprite_Mercenary;

	public UISprite Sprite_Hire;
	
	public UISprite Sprite_Hired_On_Off;
	
	
	
	public GameObject Btn_Hire;

	public GameObject Btn_Hired;
	
	public GameObject Btn_Locked;
	
	
	int Value_Need;
	
	int Value_Now;
	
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
		
		Value_Need = DataBaseScript.instance.GetPrice_Mercenary_Hire(Numb);
		
		Value_Now = GameScript_GSM.instance.Now_Gold();
		
		// Supporter category 0 is used for mercenaries. Btn_Robot_Craft passes 1 to the same
		// unlock and level methods.
		canbuy = DataBaseScript.instance.Check_Unlock_Supporter(0 , Numb);
		
		// The equipped value picks the portrait, so a value of 4 gives sprite c_4.
		Sprite_Mercenary.spriteName = "c_" + (Singleton<DataManager>.Instance.gameData.Friend_Equiped[Numb]);
		
		if(Singleton<DataManager>.Instance.gameData.Friend_Unlock[Numb] == false ){
			
			if(canbuy == true){
				Btn_Hire.SetActive (true);
				
				Btn_Hire.SendMessage ("SetNum" , Numb , SendMessageOptions.DontRequireReceiver);
				
				Btn_Locked.SetActive (false);
				
				// The price label is written only when hiring is possible. The locked branch
				// writes only the unlock text, such as LV. followed by the needed level.
				Label_BuyPrice.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Value_Need);
			}else{
				Btn_Hire.SetActive (false);

				Btn_Locked.SetActive (true);
				
				Label_Unlock_Text.text = "LV." + DataBaseScript.instance.Need_Level_Supporter(0 , Numb);
			}

			Btn_Hired.SetActive (false);
			
		}else{
			
			
			Btn_Hire.SetActive (false);

			Btn_Hired.SetActive (true);
			
			// Only the hired button gets its index in this branch, so its toggle handler knows
			// which slot it acts on.
			Btn_Hired.SendMessage ("SetNum" , Numb , SendMessageOptions.DontRequireReceiver);
			
			if(Singleton<DataManager>.Instance.gameData.Friend_Active[Numb] == true ){
				Sprite_Hired_On_Off.spriteName = "Btn_On";
			}else{
				Sprite_Hired_On_Off.spriteName = "Btn_Off";
			}
			
			Btn_Locked.SetActive (false);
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
		
		// CheckBtn runs in every state, so the hire sprite's alpha follows gold (full when equal
		// or more, 0.35 otherwise) even while that button is hidden.
		if(Value_Need <= Value_Now){

			Sprite_Hire.alpha = 1.0f;
			
		}else{
			
			Sprite_Hire.alpha = 0.35f;
			
		}
		
	}
	
}
