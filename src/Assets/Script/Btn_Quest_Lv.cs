/*
 * Shows a reward row tied to the player's level. It compares GameScript_GSM's LV with Need_Lv,
 * fills the slider and text, and tints both reward frames by the reward weapon's star grade. Once
 * the level is reached it swaps Reward_Yet for Reward_End. SetUI runs on the first Start, on each
 * later OnEnable, and about once a second from Update.
 */
using UnityEngine;

public class Btn_Quest_Lv : MonoBehaviour {

	public int Need_Lv;
	public int Reward_Weapon_Numb;
	bool StartBool;
	float Time_Repeat = 1f;
	
	public GameObject Reward_Yet;
	public GameObject Reward_End;
	
	public UILabel Label_Lv;

	public UISprite Sprite_Get_Weapon;
	public UISprite[] Sprite_Flame_Reward;
	
	public UILabel Label_Name;
	public UILabel Label_Value;
	
	public UISlider Bar_Value;
	
	float Stream_Time;
	
	int Value_Need;
	int Value_Now;
	int wp_star;
	float Float_Value;

	
	void Start ()
	{
		if(StartBool == false)
		{
			SetUI();
			StartBool = true;
		}
	}
	
	void OnEnable() {
		if (StartBool == true) {
			SetUI();
		}
		
	}
	
	void SetUI()
	{
		Value_Need = Need_Lv;
		Value_Now = GameScript_GSM.instance.LV;


		// The sprite name is built from the weapon number; for example, 7 gives "g7".
		Sprite_Get_Weapon.spriteName = "g" + Reward_Weapon_Numb;
		wp_star = DataTableManager.Instance.refWeapons[Reward_Weapon_Numb].W_STAR;
		Sprite_Flame_Reward[0].color = DataBaseScript.instance.Get_Color_Star(wp_star);
		Sprite_Flame_Reward[1].color = DataBaseScript.instance.Get_Color_Star(wp_star);

		
		Label_Lv.text = "LV." + Value_Need;
		
		// The slider is capped at 1, so level 12 against a goal of 10 still shows full.
		Float_Value = (float)Value_Now / (float)Value_Need;
		if(Float_Value> 1f)
			Float_Value = 1f;
		
		Bar_Value.value = Float_Value;
		
		Label_Value.text = 
			
			Value_Now + " / " + Value_Need;

		// Once the level is reached, the "now / need" text is replaced by language entry 383.
		if(Value_Now >= Value_Need)
		{
			Label_Value.text = DataTableManager.Instance.GetLanguageData(383);
		}

		Label_Name.text = DataTableManager.Instance.GetLanguageData(384) + " (LV." + Value_Need + ")";
		
		if(Value_Now >= Value_Need)
		{
			Reward_Yet.SetActive(false);
			Reward_End.SetActive(true);
		}
		else
		{
			Reward_Yet.SetActive(true);
			Reward_End.SetActive(false);
		}
		
		
	}
	// Update is called once per frame
	void Update () {
		
		// The row redraws each time more than Time_Repeat (1 second) has built up, so the row
		// tracks level changes while it is open.
		if(Time_Repeat < Stream_Time)
		{
			SetUI();
			Stream_Time = 0f;
		}
		else
		{
			Stream_Time = Stream_Time + Time.deltaTime;
		}
		
	}
}
