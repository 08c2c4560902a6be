/*
 * Drives a panel of ten blueprint cards in WEAPONOB and passes each card its slice of the batched
 * data. Callers send GETDATA_FIRST_ON and GETDATA_BP_INDEX first, because GETDATA_GREAT_ON
 * immediately pushes SetWeapon to every card. GETDATA_STAR instead fills all cards as paper by
 * star. The panel, not the cards, clears and restores GameScript_UI.instance.UI_ACTIVE.
 */
using UnityEngine;
using System.Collections;

public class Draw_Blueprint_10X : MonoBehaviour {
	public GameObject[] WEAPONOB;

	private float WaitTime_ = 10.0f;

	public int[] First_on = new int[10];
	public int[] Bp_Index = new int[10];
	public int[] Great_On = new int[10];
	public int[] Get_Star = new int[10];
	// Use this for initialization
	void Start () {
		GameScript_UI.instance.UI_ACTIVE = false;
	}

	IEnumerator DesThisOb()
	{
		yield return new WaitForSeconds (WaitTime_);
		GameScript_UI.instance.UI_ACTIVE = true;
		Destroy(gameObject);
	}

	public void GETDATA_FIRST_ON (int[] getint_) {
		First_on = getint_;
	}

	public void GETDATA_BP_INDEX (int[] getint_)
	{
		Bp_Index = getint_;
	}

	public void GETDATA_GREAT_ON (int[] getint_)
	{
		Great_On = getint_;
		SetWeapon_10x();
	}

	public void SetWeapon_10x()
	{
		// WEAPONOB and all three arrays need at least ten entries; the setters keep the caller's
		// arrays rather than copying them.
		for(int i = 0; i < 10; i++)
		{
			int[] sendint_ = new int[2];
			sendint_[0] = First_on[i];
			sendint_[1] = Bp_Index[i];
			
			WEAPONOB[i].SendMessage("SetWeapon", sendint_, SendMessageOptions.RequireReceiver);

			if(Great_On[i] == 1)
			{
				WEAPONOB[i].SendMessage("Great_On", SendMessageOptions.RequireReceiver);
			}
		}
	}
	
	public void GETDATA_STAR (int[] getint_)
	{
		Get_Star = getint_;
		SetPaper_10x();
	}

	public void SetPaper_10x()
	{
		for(int i = 0; i < 10; i++)
		{
			WEAPONOB[i].SendMessage("Set_W_Paper_by_star",Get_Star[i], SendMessageOptions.RequireReceiver);
			// Cards of three stars or more also get the great-success marker.
			if(Get_Star[i] >= 3)
			{
				WEAPONOB[i].SendMessage("Great_On", SendMessageOptions.RequireReceiver);
			}
		}
	}

	void Desthis()
	{
		GameScript_UI.instance.UI_ACTIVE = true;
		Destroy(gameObject);
	}
}
