/*
 * Drives one ability-upgrade row for the ability numbered Numb. It reads the current level from
 * gameData.Ability_Lv, and the price and cost currency from DataBaseScript. It then shows the
 * current and next values, the level, the price, and either the upgrade button or the max button.
 * SetUI runs from Start, from each OnEnable after Start, and about once a second from Update, so
 * changes to the level or balance made elsewhere appear without reopening the row. CheckBtn runs
 * at the end of every SetUI and compares the price with the matching balance to mark the upgrade
 * button as affordable or not.
 */
using UnityEngine;

public class Btn_1_Ability : MonoBehaviour 
{
	/// <summary>
	/// Indexes Ability_Lv and every DataBaseScript ability lookup; only 0 to 3 also set a name in
	/// the switch below.
	/// </summary>
	public int Numb;
	/// <summary>
	/// Picks how affordability is shown: false fades Sprite_Upgrade by alpha, true swaps it between
	/// the BTN_PLUS and BTN_PLUS_GRAY sprites.
	/// </summary>
	public bool bool_plus;

	private bool StartBool = false;

	public UILabel Label_Name;
	public UILabel Label_Lv;
	public UILabel Label_UpgradePrice;
	public UILabel Label_Value;
	public UILabel Label_InforText;

	/// <summary>
	/// Accumulates frame time in Update until it passes Time_Repeat (one second), then triggers a
	/// refresh.
	/// </summary>
	private float Stream_Time = 0.0f;
	private float Time_Repeat = 1.0f;

	public UISprite Sprite_Upgrade;

	public GameObject Btn_Upgrade;
	public GameObject Btn_Max;
	public GameObject Btn_Locked;

	private int This_Lv;
	private int Value_Need;
	private int Value_Now;

	private string f_string;
	private string b_string;

	private float Now_Data;
	private float Next_Data;

	void Start ()
	{
		if(!StartBool)
		{
			SetUI();
			StartBool = true;
		}
	}


	void OnEnable ()
	{
		if(StartBool)
		{
			SetUI();
		}
	}


	void SetUI ()
	{
		This_Lv = Singleton<DataManager>.Instance.gameData.Ability_Lv[Numb];
        Value_Need = DataBaseScript.instance.GetData_Ability_UpgradePrice(Numb);
        // Gold is the default balance; a currency code that none of the switch cases match keeps
        // this value.
        Value_Now = GameScript_GSM.instance.Now_Gold();

        int check_use = DataBaseScript.instance.Get_Type_Ability_Need_Index(Numb);

        switch (check_use)
        {
            case 0: Value_Now = GameScript_GSM.instance.Now_Sp(); break;
            case 1: Value_Now = GameScript_GSM.instance.Now_Gold(); break;
            case 2: Value_Now = GameScript_GSM.instance.Now_Gem(); break;
            // Codes 35 and 39 read those material slots directly, while codes 100 to 109 map to
            // materials 0 to 9 by dropping the 100.
            case 35: Value_Now = GameScript_GSM.instance.Now_Material(35); break;
            case 39: Value_Now = GameScript_GSM.instance.Now_Material(39); break;

            case 100: Value_Now = GameScript_GSM.instance.Now_Material(0); break;
            case 101: Value_Now = GameScript_GSM.instance.Now_Material(1); break;
            case 102: Value_Now = GameScript_GSM.instance.Now_Material(2); break;
            case 103: Value_Now = GameScript_GSM.instance.Now_Material(3); break;
            case 104: Value_Now = GameScript_GSM.instance.Now_Material(4); break;
            case 105: Value_Now = GameScript_GSM.instance.Now_Material(5); break;
            case 106: Value_Now = GameScript_GSM.instance.Now_Material(6); break;
            case 107: Value_Now = GameScript_GSM.instance.Now_Material(7); break;
            case 108: Value_Now = GameScript_GSM.instance.Now_Material(8); break;
            case 109: Value_Now = GameScript_GSM.instance.Now_Material(9); break;
        }




		// The two strings are a prefix and suffix around the value, e.g. "+" and "%" with values 5
		// and 6 give "+5% -> [99ff00]+6%".
		f_string = DataBaseScript.instance.GetData_Ability_String_FB(Numb)[0];
		b_string = DataBaseScript.instance.GetData_Ability_String_FB(Numb)[1];

		Now_Data = DataBaseScript.instance.GetData_Ability(Numb,This_Lv);
		Next_Data = DataBaseScript.instance.GetData_Ability(Numb,This_Lv + 1);



        // The NGUI colour tag [99ff00] turns the next-level part of the text green.
        Label_Value.text = f_string + DataBaseScript.instance.GetData_Ability(Numb, This_Lv)
        + b_string + " -> [99ff00]"
        + f_string + DataBaseScript.instance.GetData_Ability(Numb, This_Lv + 1) + b_string;

        Label_UpgradePrice.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Value_Need);
        
        Label_Lv.text = "+" + This_Lv;



        Btn_Locked.SetActive(false); 

		// With a maximum of 10, level 9 still shows the upgrade button, while level 10 shows Max
		// and replaces the value text with the current value alone, in green.
		if(DataBaseScript.instance.MAXLV_SURVIVOR_ABILITY(Numb) > This_Lv)
		{
			Btn_Upgrade.SetActive(true);
            // Hands the ability number to the upgrade button so its own handler knows which
            // ability to raise.
            Btn_Upgrade.SendMessage("SetNum", Numb, SendMessageOptions.DontRequireReceiver);
            Btn_Max.SetActive(false);
			
		}
		else
		{
			Btn_Upgrade.SetActive(false);
			Btn_Max.SetActive(true);
            Label_Value.text = "[99ff00]" + f_string + DataBaseScript.instance.GetData_Ability(Numb, This_Lv) + b_string;
        }
		
		
		
		// Name text ids run one ahead of Numb (0 uses id 1, 3 uses id 4); any other Numb keeps its
		// existing name text.
		switch (Numb)
		{
		case 0:
			Label_Name.text = DataTableManager.Instance.GetInfortextData(1) + " " + "[" + "LV." + This_Lv + "]";
			break;
		case 1:
			Label_Name.text = DataTableManager.Instance.GetInfortextData(2) + " " + "[" + "LV." + This_Lv + "]";
			break;
		case 2:
			Label_Name.text = DataTableManager.Instance.GetInfortextData(3) + " " + "[" + "LV." + This_Lv + "]";
			break;
		case 3:
			Label_Name.text = DataTableManager.Instance.GetInfortextData(4) + " " + "[" + "LV." + This_Lv + "]";
			break;
		}

        CheckBtn();


    }



    /// <summary>
    /// When more than a second has built up, SetUI re-reads everything and the counter restarts at
    /// zero, discarding the leftover time.
    /// </summary>
    void Update()
    {
        if (Time_Repeat < Stream_Time)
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
		// An equal balance counts as enough, e.g. price 500 with 500 held shows the button as
		// active.
		if(Value_Need <= Value_Now)
		{
			if(!bool_plus)
			{
				Sprite_Upgrade.alpha = 1.0f;
			}
			else
			{
				Sprite_Upgrade.spriteName = "BTN_PLUS";
			}
		}
		else
		{
			if(!bool_plus)
			{
				Sprite_Upgrade.alpha = 0.4f;
			}
			else
			{
				Sprite_Upgrade.spriteName = "BTN_PLUS_GRAY";
			}
		}
	}
}
