/*
 * Public level thresholds for opening the lobby's buttons, tabs, friend and robot slots and
 * skills, read through the instance that Awake sets. Several share a level, such as weapon and
 * craft at 2 and skin and book at 6, and the values run from 0 to 42.
 */
using UnityEngine;

public class Unlock_Lv_Manager : MonoBehaviour {
	public static Unlock_Lv_Manager instance;

	public int LV_OPTION_BTN = 0;
	public int LV_SURVIVOR_BTN = 1;
	public int LV_WEAPON_BTN = 2;
	public int LV_CRAFT_BTN = 2;
	public int LV_QUEST_BTN = 3;
	public int LV_SHOP_BTN = 4;
	public int LV_HUNTING_BTN = 5;
	public int LV_SKIN_BTN = 6;
	public int LV_BOOK_BTN = 6;
	public int LV_BASE_BTN = 7;
	public int LV_SUPPORT_TAP = 8;
	public int LV_FRIEND_1 = 8;
	public int LV_ZOMBIEATTRACT_TAP = 9;
	public int LV_ROBOT_1 = 10;
	public int LV_SKILL_TAP = 11;
	public int LV_SKILL_1 = 11;
	public int LV_FRIEND_2 = 12;
	public int LV_HUNTING_2_TAP_BOSS = 13;
	public int LV_BASE_TAP = 14;
	public int LV_ROBOT_2 = 15;
	public int LV_SKILL_2 = 17;
	public int LV_HUNTING_3_TAP_BASEDEFENSE = 20;
	public int LV_SKILL_3 = 22;
	public int LV_HUNTING_4_TAP_EVENT = 25;
	public int LV_ROBOT_3 = 27;
	public int LV_SKILL_4 = 30;
	public int LV_ROBOT_4 = 42;

	void Awake(){
		instance = this;
	}
}
