/*
 * Shows one skill upgrade row: its level, current and next value, price, and whichever of the
 * upgrade, max or locked buttons applies. SetUI runs on Start, again on every later enable, and
 * once a second from Update, so the price tint follows the player's gold. Skill_Numb selects the
 * unlock flag and Numb selects the upgrade entry.
 */
using UnityEngine;

public class Btn_2_Ability_skillup : MonoBehaviour
{
	public int Skill_Numb;
	public int Numb;
	
	bool StartBool;
	
	public UILabel Label_Lv;
	public UILabel Label_UpgradePrice;
	public UILabel Label_Value;
	
	float Time_Repeat = 1f;
	float Stream_Time;
	public UISprite Sprite_Upgrade;
	
	public GameObject Btn_Upgrade;
	public GameObject Btn_Max;
	public GameObject Btn_Locked;
	
	int This_Lv;
	int Value_Need;
	int Value_Now;
	float Value_Data_Now;
	float Value_Data_Next;
	
	int Bomb_Default_Dam;
	
	void Start()
	{
		if(!StartBool)
		{
			SetUI();
			StartBool = true;
		}
	}
	
	void OnEnable()
	{
		if(StartBool)
		{
			SetUI();
		}
	}
	
	void SetUI()
	{
		Bomb_Default_Dam = 0;
		// Only the pair Skill_Numb 3 with Numb 7 adds the default bomb damage to both shown
		// values; e.g. data 10 with default 50 is shown as 60%.
		if(Skill_Numb == 3 && Numb == 7) {
			Bomb_Default_Dam = DataBaseScript.instance.Bomb_Default_Damage ();
		}
		
		This_Lv = DataManager.Instance.gameData.Skill_Lv[Numb];
		Value_Need = DataBaseScript.instance.GetPrice_Skill_Upgrade(Numb);
		Value_Now = GameScript_GSM.instance.Now_Gold();
		Value_Data_Now = DataBaseScript.instance.GetData_Skill_Upgrade_Data(Numb,This_Lv);
		Value_Data_Next = DataBaseScript.instance.GetData_Skill_Upgrade_Data(Numb,This_Lv+1);
		
		// The bracketed hex codes are NGUI colour tags inside the label text.
		Label_Value.text = ""+(Value_Data_Now + Bomb_Default_Dam)+"%" +" -> [99ff00]"+(Value_Data_Next + Bomb_Default_Dam)+"%";
		Label_Lv.text = "LV."+This_Lv;
		
		if(DataManager.Instance.gameData.Skill_Unlock[Skill_Numb])
		{
			Btn_Locked.SetActive(false);
			
			// At MAX_SKILL_LV or above, the upgrade button is hidden and only the current value is
			// shown.
			if(This_Lv < DataBaseScript.instance.MAX_SKILL_LV)
			{
				Btn_Upgrade.SetActive(true);
				Btn_Max.SetActive(false);
				
				Btn_Upgrade.SendMessage("SetNum",Numb,SendMessageOptions.DontRequireReceiver);
				Label_UpgradePrice.text = ""+ DataBaseScript.instance.Get_String_Number_Gold(Value_Need); 
			}else{
				Btn_Upgrade.SetActive(false);
				Btn_Max.SetActive(true);
				// MAX
				Label_Value.text = "[FF0000]"+(Value_Data_Now + Bomb_Default_Dam)+"%";
			}
		}else{
			Label_Value.text = ""+(Value_Data_Now + Bomb_Default_Dam)+"%";
			Btn_Upgrade.SetActive(false);
			Btn_Max.SetActive(false);
			Btn_Locked.SetActive(true);
		}
		CheckBtn ();
	}
	
	
	void Update()
	{
		// Stream_Time adds up frame time; once it passes Time_Repeat (one second), the row
		// refreshes and the counter resets.
		if(Time_Repeat < Stream_Time)
		{
			SetUI();
			Stream_Time = 0;
		}
		else
		{
			Stream_Time += Time.deltaTime;
		}
	}
	
	void CheckBtn()
	{
		// Equal gold counts as affordable; less than the price dims the sprite to 0.35 alpha.
		if(Value_Need <= Value_Now)
		{
			Sprite_Upgrade.alpha = 1;
		}else{
			Sprite_Upgrade.alpha = 0.35f;
		}
	}
	
}
