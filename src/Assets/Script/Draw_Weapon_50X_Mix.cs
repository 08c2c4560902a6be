/*
 * Holds 55 skin cards. SetWeapon_50x sends array entries 0 to 54 to the cards' SetWeapon, so both
 * arrays need 55 elements. Start clears UI_ACTIVE. Desthis restores it, calls selectbot(2) and
 * destroys the panel.
 */
using UnityEngine;
using System.Collections;

public class Draw_Weapon_50X_Mix : MonoBehaviour {

	public GameObject[] WEAPONOB;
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
	
	public void SetWeapon_50x(int[] getintarray)
	{
		for(int i = 0; i < 55; i++)
		{
			WEAPONOB[i].SendMessage("SetWeapon",getintarray[i], SendMessageOptions.RequireReceiver);
		}
		
	}
	
	void Desthis()
	{
		GameScript_UI.instance.UI_ACTIVE = true;
		GameScript_UI.instance.selectbot(2);
		Destroy(gameObject);
	}
}
