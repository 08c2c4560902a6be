/*
 * Holds five skin cards, each with a GREAT_ELECT marker. SetWeapon_5x passes five skin numbers to
 * the cards' SetWeapon, and Set_Skin_Great shows or hides the markers. Start clears UI_ACTIVE.
 * Desthis restores it, calls selectbot(2) and destroys the panel.
 */
using UnityEngine;
using System.Collections;

public class Draw_Weapon_5X_MIX : MonoBehaviour {

	public GameObject[] WEAPONOB;
	public GameObject[] GREAT_ELECT;
	float WaitTime_ = 10f;

	void Start () 
	{
		GameScript_UI.instance.UI_ACTIVE = false;
	}
	
	
	IEnumerator DesThisOb()
	{
		yield return new WaitForSeconds(WaitTime_);

		GameScript_UI.instance.UI_ACTIVE = true;

		Destroy(gameObject);
	}
	
	public void SetWeapon_5x(int[] getintarray)
	{
		for(int i = 0; i < 5; i++)
		{
			WEAPONOB[i].SendMessage("SetWeapon",getintarray[i], SendMessageOptions.RequireReceiver);
		}
		
	}
	
	/// <summary>
	/// A zero entry hides that slot's marker, and any nonzero value shows it. Only the first five
	/// entries are read.
	/// </summary>
	public void Set_Skin_Great(int[] great_numb_)
	{
		for(int i = 0; i < 5; i++)
		{
			if(great_numb_[i] == 0)
			{
				GREAT_ELECT[i].SetActive(false);
			}
			else
			{
				GREAT_ELECT[i].SetActive(true);
			}
		}
	}
	
	void Desthis()
	{
		GameScript_UI.instance.UI_ACTIVE = true;
		GameScript_UI.instance.selectbot(2);
		Destroy(gameObject);
	}
	
	
}
