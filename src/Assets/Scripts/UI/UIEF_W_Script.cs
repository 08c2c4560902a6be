/*
 * Holds UI effect objects and animators and plays them by index. Make_UI_Effect spawns an effect
 * where the pointer is, and the other methods either fire an animator trigger or activate an
 * object chosen by the caller's index.
 */
using UnityEngine;

public class UIEF_W_Script : MonoBehaviour{
	public static UIEF_W_Script instance;

	public GameObject POS_UP;
	public GameObject POS_EFFECT;

	public GameObject[] UI_EFFECT;
	public GameObject[] UNLOCK_NGUI_EF;

	public Animator[] LVUP_ABILITY;
	public Animator[] LVUP_SKILL;
	public Animator[] LVUP_ROBOT;
	public Animator[] LVUP_ZOMBIE;
	public Animator[] EF_CRAFT_MAT;
	public Animator[] LVUP_DRONE;

	void Awake(){
		// The most recently awakened instance is the one callers reach.
		instance = this;
	}

	public void UNLOCK_EF(int numb_){
		UNLOCK_NGUI_EF[numb_].SetActive(true);
	}

	public void Make_UI_Effect(int efnum_){
		Vector3 POS_TO = UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition);
		POS_EFFECT.transform.position = POS_TO;

		GameObject EF = Instantiate(UI_EFFECT[efnum_]) as GameObject;
		// Parenting under POS_EFFECT first sets the effect's local position and scale there, and
		// reparenting to POS_UP then keeps that world spot.
		EF.transform.parent = POS_EFFECT.transform;
		EF.transform.localPosition = new Vector3(0,0,0);
		EF.transform.localScale = new Vector3(1,1,1);
		EF.transform.parent = POS_UP.transform;
	}

	//0powerup / 1skill / 2robot/ 3zombie
	public void LV_EF_ABILITY(int ab_numb_){
		LVUP_ABILITY[ab_numb_].SetTrigger("UPGRADE");
	}
	public void LV_EF_SKILL(int sk_numb_){
		LVUP_SKILL[sk_numb_].SetTrigger("UPGRADE");
	}
	public void LV_EF_ROBOT(int rb_numb_){
		LVUP_ROBOT[rb_numb_].SetTrigger("UPGRADE");
	}
	public void LV_EF_ZOMBIE(int zb_numb_){
		LVUP_ZOMBIE[zb_numb_].SetTrigger("UPGRADE");
	}
	public void CRAFT_EF_MATERIAL(int mat_numb_){
		EF_CRAFT_MAT[mat_numb_].SetTrigger("UPGRADE");
	}
	public void LV_EF_DRONE(int rb_numb_){
		LVUP_DRONE[rb_numb_].SetTrigger("UPGRADE");
	}
}
