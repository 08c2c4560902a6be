/*
 * Shows one skill in the learn list with its cost, duration, required level and price. It picks
 * the learn, learned or locked button from the saved unlock flag and Get_Unlock_Skill. Like the
 * upgrade rows, it refreshes on Start, on later enables and once a second from Update.
 */
using UnityEngine;

public class Btn_Skill_Learn : MonoBehaviour
{
	public int Numb;

	bool StartBool;

	public UILabel Label_BuyPrice;
	public UILabel Label_Cost;
	public UILabel Label_Duration;
	public UILabel Label_NeedLv;

	float Time_Repeat = 1f;
	float Stream_Time;
	public UISprite Sprite_Upgrade;

	public GameObject Btn_Learn;
	public GameObject Btn_Learned;
	public GameObject Btn_Locked;

	int Value_Need;
	int Value_Now;

	bool canbuy;
	
	float Value_Cost;
	float Value_Duration;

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
		Value_Need = DataBaseScript.instance.GetPrice_Skill_Learn (Numb);
		Value_Now = GameScript_GSM.instance.Now_Gold ();

		// Index 0 of the skill data is shown as cost, truncated to int, and index 1 as duration.
		Value_Cost = DataBaseScript.instance.GetData_Skill_Data_With_Upgrade (Numb) [0];
		Value_Duration = DataBaseScript.instance.GetData_Skill_Data_With_Upgrade (Numb) [1];

		canbuy = DataBaseScript.instance.Get_Unlock_Skill (Numb);

		Label_Cost.text = "" + (int)Value_Cost;
		Label_Duration.text = "" + Value_Duration;

		Label_NeedLv.text = "LV."+ DataBaseScript.instance.Get_Unlock_Skill_Numb(Numb);

		// For skill 3 the duration text is replaced by the bomb damage, shown as a percentage.
		if(Numb == 3)
		{
			Value_Duration = DataBaseScript.instance.GetDamage_Skill_Bomb();
			Label_Duration.text = "" + Value_Duration + "%";
		}

		if(!DataManager.Instance.gameData.Skill_Unlock[Numb])
		{
			// canbuy matters only while the skill is unlearned; a learned skill always shows the
			// learned button.
			if(canbuy)
			{
				Btn_Learn.SetActive(true);
				Btn_Learn.SendMessage("SetNum",Numb,SendMessageOptions.DontRequireReceiver);
				Btn_Locked.SetActive(false);
				Label_BuyPrice.text = ""+ DataBaseScript.instance.Get_String_Number_Gold(Value_Need);
			}else{
				Btn_Learn.SetActive(false);
				Btn_Locked.SetActive(true);
			}
			Btn_Learned.SetActive(false);
		}else{
			Btn_Learn.SetActive(false);
			Btn_Learned.SetActive(true);
			Btn_Locked.SetActive(false);

		}
		CheckBtn ();
	}
	
	
	void Update()
	{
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
	
	/// <summary>
	/// Compares only price and gold, so the sprite can be dimmed even when the skill is already
	/// learned.
	/// </summary>
	void CheckBtn()
	{
		if(Value_Need <= Value_Now)
		{
			Sprite_Upgrade.alpha = 1;
		}else{
			Sprite_Upgrade.alpha = 0.35f;
		}
	}
}
