/*
 * Shows one crafting recipe, indexed by Numb, that spends a stack of one material and a gold fee,
 * and is labelled as yielding one unit of another material. SetUI fetches the recipe as a four-int
 * array and fills both material icons with need (have) counts. It colours the need count green or
 * red, and CheckBtn fades the craft button unless both material and gold suffice. Start builds
 * once, OnEnable rebuilds on re-activation, and Update rebuilds about once a second.
 */
using UnityEngine;

public class Btn_Material_Craft : MonoBehaviour {
	
	public int Numb;
	
	bool StartBool;
	
	public UISprite Sprite_Need_Mat;
	
	public UISprite Sprite_End_Mat;
	
	
	
	public UILabel Label_Craft_Price;
	
	public UILabel Label_Craft_Need_Mat;
	
	public UILabel Label_Craft_End_Mat;
	

	
	float Stream_Time;
	
	public UISprite Sprite_Btn_Craft;

	public GameObject Btn_Craft;
	
	int Value_Need;
	
	int Value_Now;
	
	int Value_End_Now;
	
	int Value_Need_Gold;
	
	int Value_Now_Gold;
	
	int Need_Mat_Index;
	
	int End_Mat_Index;
	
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
		
		int[] Data_Need_Mat = new int[4];
		
		// The array layout is: [0] source material index, [1] result material index, [2] gold
		// price, [3] source amount needed. The returned array replaces the one allocated above.
		Data_Need_Mat = DataBaseScript.instance.GetData_Craft_Material(Numb);
		
		Need_Mat_Index = Data_Need_Mat[0];
		
		End_Mat_Index = Data_Need_Mat[1];
		
		Value_Need_Gold = Data_Need_Mat[2];

		Value_Need = Data_Need_Mat[3];
		
		Btn_Craft.SendMessage ("SetNum" , Numb , SendMessageOptions.DontRequireReceiver);
		
		
		
		Value_Now_Gold = GameScript_GSM.instance.Now_Gold();
		
		Value_Now = GameScript_GSM.instance.Now_Material(Need_Mat_Index);

		Value_End_Now = GameScript_GSM.instance.Now_Material(End_Mat_Index);

		
		Sprite_Need_Mat.spriteName = "m_" + Need_Mat_Index;
		
		Sprite_End_Mat.spriteName = "m_" + End_Mat_Index;
		
		
		Label_Craft_Price.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Value_Need_Gold);
		
		// Needing 10 while holding 7 shows 10 (7), coloured red by the check below.
		Label_Craft_Need_Mat.text = "" + Value_Need + " (" + Value_Now + ")";
		
		// The result side always reads 1, followed by the player's current stock of that material.
		Label_Craft_End_Mat.text = "" + 1 + " (" + Value_End_Now + ")";
		
		if(Value_Need <= Value_Now){
			Label_Craft_Need_Mat.color = Color.green;
		}else{
			Label_Craft_Need_Mat.color = Color.red;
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
		
		
		// Both conditions must hold. Holding 10 of 10 material but only 90 of 100 gold still fades
		// the button to 0.35.
		if(Value_Need <= Value_Now && Value_Need_Gold <= Value_Now_Gold){
			
			Sprite_Btn_Craft.alpha = 1.0f;
			
		}else{
			
			Sprite_Btn_Craft.alpha = 0.35f;
			
		}
		

	}
	
}
