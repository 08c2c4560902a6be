/*
 * Shows the unlock level for one menu button or tab, picked by Type_This and read from
 * Unlock_Lv_Manager.instance each time the object is enabled.
 */
using UnityEngine;

public class Label_NeedLv : MonoBehaviour {

	public enum Type_State
	{
		SURVIVOR_BTN,
		WEAPON_BTN,
		SKIN_BTN,
		CRAFT_BTN,
		BASE_BTN,
		EXPLORATION_BTN,
		SHOP_BTN,
		TAP_BOSSRAID,
		TAP_BASEDEFENSE,
		TAP_EVENT,
	};
	public Type_State Type_This;
	public UILabel Label_This;

	int Lv_Need = 0;
	/// <summary>
	/// Only the three tab types set this to true and nothing resets it; for the button types it
	/// stays false, so their label is emptied even though their level is still read.
	/// </summary>
	bool Active_Bool = false;

	void OnEnable () {
		SetUI();
	}

	void SetUI () {
		switch(Type_This)
		{
		case Type_State.SURVIVOR_BTN:
			Lv_Need = Unlock_Lv_Manager.instance.LV_SURVIVOR_BTN;
			break;
		case Type_State.WEAPON_BTN:
			Lv_Need = Unlock_Lv_Manager.instance.LV_WEAPON_BTN;
			break;
		case Type_State.SKIN_BTN:
			Lv_Need = Unlock_Lv_Manager.instance.LV_SKIN_BTN;
			break;
		case Type_State.CRAFT_BTN:
			Lv_Need = Unlock_Lv_Manager.instance.LV_CRAFT_BTN;
			break;
		case Type_State.BASE_BTN:
			Lv_Need = Unlock_Lv_Manager.instance.LV_BASE_BTN;
			break;
		case Type_State.EXPLORATION_BTN:
			// The exploration button takes its level from LV_HUNTING_BTN.
			Lv_Need = Unlock_Lv_Manager.instance.LV_HUNTING_BTN;
			break;
		case Type_State.SHOP_BTN:
			Lv_Need = Unlock_Lv_Manager.instance.LV_SHOP_BTN;
			break;
		case Type_State.TAP_BASEDEFENSE:
			Lv_Need = Unlock_Lv_Manager.instance.LV_HUNTING_3_TAP_BASEDEFENSE;
			Active_Bool = true;
			break;
		case Type_State.TAP_BOSSRAID:
			Lv_Need = Unlock_Lv_Manager.instance.LV_HUNTING_2_TAP_BOSS;
			Active_Bool = true;
			break;
		case Type_State.TAP_EVENT:
			Lv_Need = Unlock_Lv_Manager.instance.LV_HUNTING_4_TAP_EVENT;
			Active_Bool = true;
			break;

		}

		if(Active_Bool)
		{
			// E.g. a required level of 15 reads "LV.15".
			Label_This.text = "LV." + Lv_Need;
		}
		else
		{
			Label_This.text = "";
		}
	}
}
