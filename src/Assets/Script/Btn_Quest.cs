/*
 * Keeps one quest row in step with saved progress. SetUI reads the quest's level from the saved
 * game data and gets the needed value, the current value and the gem reward from the database
 * script. It then redraws the labels, the slider and the buttons. SetUI runs on the first Start,
 * on every later OnEnable, and about once a second from Update. It also sends the quest index Numb
 * to both button objects in a GetNumb_ message, so their handlers act for this quest.
 */
using UnityEngine;

public class Btn_Quest : MonoBehaviour {

	public int Numb;
	bool StartBool;
	float Time_Repeat = 1f;
	public UILabel Label_Name;
	public UILabel Label_Value;
	public UILabel Label_GetGem;

	public UISlider Bar_Value;

	float Stream_Time;

	public UISprite Sprite_Btn_Reward;
	public UISprite Sprite_Btn_Video;
	public GameObject Btn_Reward;
	public GameObject Btn_Video;
	public GameObject Btn_AllClear;

	int Value_Need;
	int Value_Now;
	int Value_GetGem;

	int Quest_Lv;
	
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
		Btn_Reward.SetActive(true);
		Btn_Video.SetActive(true);
		Btn_Reward.SendMessage("GetNumb_",Numb, SendMessageOptions.DontRequireReceiver);
		Btn_Video.SendMessage("GetNumb_",Numb, SendMessageOptions.DontRequireReceiver);
		// Quest_Lv picks which level's values are read below. Once it is above MAX_QUEST_LV - 1,
		// the row switches to the all-clear state.
		Quest_Lv = Singleton<DataManager>.Instance.gameData.QuestLv[Numb];

		
		Value_Need = DataBaseScript.instance.Quest_Data(Numb, Quest_Lv)[0];
		Value_Now = DataBaseScript.instance.Quest_Data(Numb, Quest_Lv)[1];
		Value_GetGem = DataBaseScript.instance.Quest_Get_Gem(Numb);

		CheckBtn();

		// The ratio is capped at 1 so the slider stays full when progress runs past the goal. For
		// example, 15 of 10 gives 1.5, which is clamped to 1.
		Float_Value = (float)Value_Now / (float)Value_Need;
		if(Float_Value> 1f)
			Float_Value = 1f;

		Bar_Value.value = Float_Value;
		
		Label_Value.text = Value_Now + " / " + Value_Need;
		Label_GetGem.text = string.Empty + Value_GetGem;
		
		// The shown level is one-based, so a Quest_Lv of 0 appears as "(1)".
		Label_Name.text = DataBaseScript.instance.Quest_Text(Numb) + " ("+ (Quest_Lv + 1) +")";

		if(Quest_Lv > DataBaseScript.instance.MAX_QUEST_LV - 1)
		{
			Btn_Reward.SetActive(false);
			Btn_Video.SetActive(false);
			Btn_AllClear.SetActive(true);
			Bar_Value.value = 1f;
			Label_Value.text = string.Empty;
			Label_Name.text = DataBaseScript.instance.Quest_Text(Numb) + " ";
		}
		else
		{
			Btn_Reward.SetActive(true);
			Btn_Video.SetActive(true);
			Btn_AllClear.SetActive(false);
		}
		
		
		
	}
	// Update is called once per frame
	void Update () {
	
		// Time_Repeat is 1, so the row refreshes once more than a second has built up in
		// Stream_Time. The count then restarts from zero.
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
	void CheckBtn()
	{
		// Both button sprites are drawn at full alpha when the goal is met and at half alpha
		// otherwise.
		if(Value_Need <= Value_Now)
		{
			
			Sprite_Btn_Reward.alpha =1f;
			Sprite_Btn_Video.alpha = 1f;
		}
		else
		{
			Sprite_Btn_Reward.alpha =0.5f;
			Sprite_Btn_Video.alpha = 0.5f;
		}
	}
}
