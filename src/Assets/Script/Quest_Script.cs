/*
 * Singleton that pays out quests and keeps the red notice icons current. About once a second,
 * Update checks Quest_Bool for quests 0 to Max_Quest_Inven - 1. It lights Red_Icon if any quest is
 * ready, and one of two inventory icons for quests 0–3 and 4–10. QuestEnd pays the gem reward and
 * raises the saved quest level. QuestEnd_Video pays double, either at once when INAPP[4] is
 * positive or through UnityAds_GSUR. After a payout, the quest UI objects are switched off and on,
 * the UI is closed, and the icons are checked again.
 */
using UnityEngine;

public class Quest_Script : MonoBehaviour {

	public static Quest_Script instance;

	public GameObject Red_Icon;
	public GameObject[] Red_Icon_InInven;
	float Time_Repeat = 1f;
	float Stream_Time;
	public GameObject[]UI_QUEST_ACTIVE_DEACTIVE;

	public int Max_Quest_Inven = 11;
	
	
	void Awake()
	{
		instance = this;
	}
	
	void Start () {
		
	}

	/// <summary>
	/// Switching every object off and then on fires OnDisable and OnEnable, so scripts that refresh
	/// in OnEnable redraw right away.
	/// </summary>
	public void SetActive_UI()
	{
		for(int i = 0; i < UI_QUEST_ACTIVE_DEACTIVE.Length; i++)
		{
			UI_QUEST_ACTIVE_DEACTIVE[i].SetActive(false);
		}
		for(int i = 0; i < UI_QUEST_ACTIVE_DEACTIVE.Length; i++)
		{
			UI_QUEST_ACTIVE_DEACTIVE[i].SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Time_Repeat < Stream_Time)
		{
			Check_Red_Icon();
			Stream_Time = 0f;
		}
		else
		{
			Stream_Time = Stream_Time + Time.deltaTime;
		}
	}
	
	
	void Check_Red_Icon()
	{
		
		bool RedIcon_0 = false;

		
		// The array length follows Max_Quest_Inven, but the checks below read indexes 0 to 10, so
		// it must be at least 11.
		bool[] Check_Red = new bool[Max_Quest_Inven] ;
		for(int i = 0 ; i < Max_Quest_Inven; i++)
		{
			if(DataBaseScript.instance.Quest_Bool(i) == true)
			{
				RedIcon_0 = true;
			}
			
			Check_Red[i] = DataBaseScript.instance.Quest_Bool(i);
		}
		
		if(RedIcon_0 == true)
		{
			Red_Icon.SetActive(true);
		}
		else
		{
			Red_Icon.SetActive(false);
		}
		
		if(Check_Red[0] == true || Check_Red[1] == true ||Check_Red[2] == true || Check_Red[3] == true)
		{
			Red_Icon_InInven[0].SetActive(true);
		}
		else
		{
			Red_Icon_InInven[0].SetActive(false);
		}
		
		if(Check_Red[4] == true || Check_Red[5] == true ||Check_Red[6] == true || Check_Red[7] == true||
		   Check_Red[8] == true || Check_Red[9] == true ||Check_Red[10] == true)
		{
			Red_Icon_InInven[1].SetActive(true);
		}
		else
		{
			Red_Icon_InInven[1].SetActive(false);
		}
		
	}
	
	void QuestEnd(int q_n)
	{
		bool check = false;
		check = DataBaseScript.instance.Quest_Bool(q_n);
		
		// Nothing is paid unless Quest_Bool reports the quest ready. The level then rises by one,
		// so the next check uses the next level's values.
		if(check == true)
		{
			UIEF_W_Script.instance.Make_UI_Effect(0);
			int getgem = DataBaseScript.instance.Quest_Get_Gem(q_n);
			Singleton<DataManager>.Instance.gameData.QuestLv[q_n]++;
			
			GameScript_GSM.instance.GetGem(getgem);
			
			SetActive_UI();
			EffectManager.instance.SystemMessage_Gem(getgem + string.Empty,0);
			GameScript_UI.instance.toclose();
			
			
			Check_Red_Icon();
			
		}
		
	}
	
	void QuestEnd_Video(int q_n)
	{
		bool check = false;
		check = DataBaseScript.instance.Quest_Bool(q_n);
		
		if(check == true)
		{
			// A positive INAPP[4] pays the doubled reward with no ad. Otherwise the quest number
			// goes to the ad call.
			if(Singleton<DataManager>.Instance.gameData.INAPP[4] > 0)
				Quest_End_VideoView(q_n);
			else
				UnityAds_GSUR.instance.ViewViedeo_Quest(q_n);
			
		}
		
	}
	
	/// <summary>
	/// Pays twice the quest's gem value, so 30 becomes 60. It does not check Quest_Bool again;
	/// QuestEnd_Video checks it before calling.
	/// </summary>
	public void Quest_End_VideoView(int q_numb)
	{
		int getgem = DataBaseScript.instance.Quest_Get_Gem(q_numb) * 2;
		Singleton<DataManager>.Instance.gameData.QuestLv[q_numb]++;
		
		GameScript_GSM.instance.GetGem(getgem);
		
		
		SetActive_UI();
		
		EffectManager.instance.SystemMessage_Gem(getgem + string.Empty,0);
		GameScript_UI.instance.toclose();
		
		Check_Red_Icon();
	}
}
