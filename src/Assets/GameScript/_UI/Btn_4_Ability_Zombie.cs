/*
 * Drives one zombie row for zombie Numb, which can be in one of three states. It is locked when
 * Check_Zombie_Locked says so, shown but not bought when Zombie_Attract_Bool is false, and owned
 * otherwise. Each state switches the buy, upgrade, max, select and locked objects on or off, and
 * the locked and unbought states hide the name, icon and stats behind question marks. Refresh
 * follows the same cycle as the ability row: Start, each OnEnable after Start, and about once a
 * second from Update. CheckBtn then fades the buy and upgrade sprites by comparing their gold
 * prices with the gold held.
 */
using UnityEngine;

public class Btn_4_Ability_Zombie : MonoBehaviour 
{
	public int Numb;

	private bool StartBool = false;

	public UISprite Sprite_ZombieIcon;
	public UILabel Label_Name;
	public UILabel Label_Lv;
	public UILabel Label_BuyPrice;
	public UILabel Label_UpgradePrice;
	public UILabel Label_Value_HP;
	public UILabel Label_Value_DROPGOLD;
	public UILabel Label_InforText;
	public UILabel Label_Unlock_infor;

	private float Stream_Time = 0.0f;
	private float Time_Repeat = 1.0f;

	public UISprite Sprite_Upgrade;
	public UISprite Sprite_Buy;
	public GameObject Btn_Buy;
	public GameObject Btn_Upgrade;
	public GameObject Btn_Max;
	public GameObject Btn_Locked;

	public GameObject Btn_Sel_on;
	public GameObject Btn_Sel_off;
	public GameObject Btn_Sel_locked;

	public GameObject UI_UP_MATERIAL;
		
	private int This_Lv;
	private int Value_Need;
	private int Value_Now;

	private int Value_Need_Buy;
	private int Value_Now_Buy;

	public UISprite []Sprite_Flame_1;
	public UISprite []Sprite_Flame_2;

	public UISprite Sprite_DropItem_Default;
	public UISprite Sprite_DropItem;

	bool Bool_Locked;

	int dropitem_1;
	int dropitem_2;

	/// <summary>
	/// Holds the unlock requirement text, rebuilt only in the locked branch.
	/// </summary>
	private string unlock_text_ = "";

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
		// The three buttons are switched on and given the zombie number first; the state branches
		// further down then decide which of them stay visible.
		Btn_Buy.SetActive(true);
		Btn_Upgrade.SetActive(true);
		Btn_Sel_off.SetActive(true);


		Btn_Buy.SendMessage("SetNum", Numb, SendMessageOptions.DontRequireReceiver);
		Btn_Upgrade.SendMessage("SetNum", Numb, SendMessageOptions.DontRequireReceiver);
		Btn_Sel_off.SendMessage("SetNum", Numb, SendMessageOptions.DontRequireReceiver);
		// Zombie_Attract_Lv is indexed by the same Numb as refZombie and the DataBaseScript
		// lookups.
		This_Lv = Singleton<DataManager>.Instance.gameData.Zombie_Attract_Lv[Numb];
		Value_Need = DataBaseScript.instance.GetData_Zombie_Upgrade_Price(Numb);
        // Both upgrade and buy are priced against the gold balance in this row.
        Value_Now = GameScript_GSM.instance.Now_Gold();

		Value_Need_Buy = DataTableManager.Instance.refZombie[Numb].ITEM_BUY_PRICE;
		Value_Now_Buy = GameScript_GSM.instance.Now_Gold(); 

		Bool_Locked = DataBaseScript.instance.Check_Zombie_Locked(Numb);

		Label_Lv.text = "LV." + This_Lv;
		Label_Name.text = "" + DataTableManager.Instance.GetDatatext(Numb);
		Sprite_ZombieIcon.spriteName = "z" + Numb;
		Label_BuyPrice.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Value_Need_Buy);
		Label_UpgradePrice.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Value_Need);

		// Each lookup returns a pair, with [0] shown as HP and [1] as drop gold; it is queried
		// once for the current level and once for the next.
		int v1 = DataBaseScript.instance.GetData_Zombie_Value(Numb,This_Lv)[0];
		int v2 = DataBaseScript.instance.GetData_Zombie_Value(Numb,This_Lv + 1)[0];
		int v3 = DataBaseScript.instance.GetData_Zombie_Value(Numb,This_Lv)[1];
		int v4 = DataBaseScript.instance.GetData_Zombie_Value(Numb,This_Lv + 1)[1];


		// E.g. HP 100 now and 120 next reads "100 -> [99ff00]120", with the next value in green.
		Label_Value_HP.text = "" + v1 + " -> [99ff00]" + v2;
		Label_Value_DROPGOLD.text = "" + v3 + " -> [99ff00]" + v4;

        
		dropitem_1 = DataTableManager.Instance.refZombie[Numb].ITEM_DROP_ITEM_1;
		dropitem_2 = DataTableManager.Instance.refZombie[Numb].ITEM_DROP_ITEM_2;

        // Both drop items use "m_" plus their material index, and their frames are tinted with the
        // matching material colour.
        Sprite_DropItem_Default.spriteName = "m_" + dropitem_1;
        Sprite_DropItem.spriteName = "m_" + dropitem_2;

		Sprite_Flame_1[0].color = DataBaseScript.instance.Get_Color_Material(dropitem_1);
		Sprite_Flame_1[1].color = DataBaseScript.instance.Get_Color_Material(dropitem_1);
		Sprite_Flame_2[0].color = DataBaseScript.instance.Get_Color_Material(dropitem_2);
		Sprite_Flame_2[1].color = DataBaseScript.instance.Get_Color_Material(dropitem_2);


		// A locked zombie shows only the locked widgets and masks its identity. The unlock line
		// names the required entry and level, and the upgrade-material panel is hidden.
		if(Bool_Locked)
		{
			Btn_Locked.SetActive(true);
			Btn_Sel_locked.SetActive(true);

			Btn_Buy.SetActive(false);
			Btn_Upgrade.SetActive(false);
			Btn_Max.SetActive(false);
			Btn_Sel_on.SetActive(false);
			Btn_Sel_off.SetActive(false);

			Label_Lv.text = "";
			Label_Name.text = "????";
			Sprite_ZombieIcon.spriteName = "z_question";
			Label_Value_HP.text = "???";
			Label_Value_DROPGOLD.text = "???";

			// The required number goes through the same GetDatatext lookup as this row's name,
			// followed by "LV." and the required level.
			unlock_text_ = DataTableManager.Instance.GetDatatext(DataTableManager.Instance.refZombie[Numb].ITEM_UNLOCK_NEED_NUMB)
			+ " "
			+ "LV." 
			+ DataTableManager.Instance.refZombie[Numb].ITEM_UNLOCK_NEED_LV;

			

			Label_Unlock_infor.text = unlock_text_;
			UI_UP_MATERIAL.SetActive(false);
		}
		else
		{
			Btn_Locked.SetActive(false);
			Btn_Sel_locked.SetActive(false);

			// An owned zombie keeps its real name and stats; the upgrade button or Max shows
			// depending on its level.
			if(Singleton<DataManager>.Instance.gameData.Zombie_Attract_Bool[Numb])
			{
				Btn_Buy.SetActive(false);
				// At MAX_ZOMBIE_LV the stat labels drop the arrow and show only the current
				// values, in green.
				if(This_Lv < DataBaseScript.instance.MAX_ZOMBIE_LV)
				{
					Btn_Upgrade.SetActive(true);
					Btn_Max.SetActive(false);
					UI_UP_MATERIAL.SetActive(true);
				}
				else
				{
					Btn_Upgrade.SetActive(false);
					Btn_Max.SetActive(true);

					Label_Value_HP.text = "[99ff00]" + v1;
					Label_Value_DROPGOLD.text = "[99ff00]" + v3;

					UI_UP_MATERIAL.SetActive(false);
				}

				// The select-on state marks the zombie whose number matches
				// GameScript_GSM.instance.MonsterNumb; all other owned zombies offer select-off.
				if(Numb == GameScript_GSM.instance.MonsterNumb)
				{
					Btn_Sel_on.SetActive(true);
					Btn_Sel_off.SetActive(false);
				}
				else
				{
					Btn_Sel_on.SetActive(false);
					Btn_Sel_off.SetActive(true);
				}
			}
			else
			{
				// An unlocked but unbought zombie offers only the buy button and stays masked like
				// a locked one.
				Btn_Sel_locked.SetActive(true);

				Btn_Buy.SetActive(true);
				Btn_Upgrade.SetActive(false);
				Btn_Max.SetActive(false);
				Btn_Sel_on.SetActive(false);
				Btn_Sel_off.SetActive(false);

				Label_Lv.text = "";
				Label_Name.text = "????";
				Sprite_ZombieIcon.spriteName = "z_question";
				Label_Value_HP.text = "???";
				Label_Value_DROPGOLD.text = "???";
				UI_UP_MATERIAL.SetActive(false);
			}
		}

		// Runs in every state, including ones where the faded buttons are hidden, since it only
		// changes sprite alpha.
		CheckBtn();


	}


	void Update ()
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
	
	void CheckBtn ()
	{
		if(Value_Need <= Value_Now)
		{
			Sprite_Upgrade.alpha = 1.0f;
		}
		else
		{
			Sprite_Upgrade.alpha = 0.4f;
		}
		// As with upgrade, an equal gold balance counts as enough to buy.
		if(Value_Need_Buy <= Value_Now_Buy)
		{
			Sprite_Buy.alpha = 1.0f;
		}
		else
		{
			Sprite_Buy.alpha = 0.4f;
		}
	}
}
