/*
 * Shows eleven result slots. Start clears GameScript_UI's UI_ACTIVE flag. Desthis, or DesThisOb
 * after ten seconds, sets the flag back and destroys the panel.
 */
using UnityEngine;
using System.Collections;

public class Draw_Stone_10X : MonoBehaviour {

	public GameObject[] WEAPONOB;
	float WaitTime_ = 10f;

	public int[] STONE_INDEX = new int[11];
	public int[] STONE_NUMB = new int[11];

	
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
	
	
	/// <summary>
	/// Copies exactly eleven entries, so the argument needs at least eleven.
	/// </summary>
	public void Set_Stone_10x_index(int[] getint_index)
	{
		for(int i = 0; i < 11; i++)
		{
			STONE_INDEX[i] = getint_index[i];
		}
	}

	/// <summary>
	/// Call this after Set_Stone_10x_index, because each slot gets an [index, count] pair built
	/// from the stored index and the new count. RequireReceiver makes Unity log an error for any
	/// slot that has no GetNum_ handler.
	/// </summary>
	public void Set_Stone_10x_numb(int[] getint_numb)
	{
		for(int i = 0; i < 11; i++)
		{
			STONE_NUMB[i] = getint_numb[i];

			int[] getMat = new int[2];
			getMat[0] = STONE_INDEX[i];
			getMat[1] = STONE_NUMB[i];
			WEAPONOB[i].SendMessage("GetNum_", getMat, SendMessageOptions.RequireReceiver);
		}
		
	}
	
	void Desthis()
	{
		GameScript_UI.instance.UI_ACTIVE = true;
		Destroy(gameObject);
	}
	
	
}
