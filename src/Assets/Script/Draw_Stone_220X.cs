/*
 * Counts a batch of materials by star grade. SetStone_220x maps each material to a grade of 1 to 5
 * through the database script and shows the five totals on five labels. Start clears UI_ACTIVE.
 * Desthis restores it, calls selectbot(4) and destroys the panel. DesThisOb does the same after
 * ten seconds, without calling selectbot.
 */
using UnityEngine;
using System.Collections;

public class Draw_Stone_220X : MonoBehaviour {

	public UILabel[] Label_GetNum;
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
	
	int[] get_star_ = new int[5];
	public void SetStone_220x(int[] getintarray)
	{
		for(int i = 0; i < getintarray.Length; i++)
		{
			int getstar = DataBaseScript.instance.Get_Star_by_Material(getintarray[i]);
			// Grade 3 increments bucket 2. The buckets are never reset, so a second call adds to
			// the first.
			get_star_[getstar - 1]++;
		}
		
		
		Label_GetNum[0].text = string.Empty + get_star_[0];
		Label_GetNum[1].text = string.Empty + get_star_[1];
		Label_GetNum[2].text = string.Empty + get_star_[2];
		Label_GetNum[3].text = string.Empty + get_star_[3];
		Label_GetNum[4].text = string.Empty + get_star_[4];
		
	}
	
	
	
	void Desthis()
	{
		GameScript_UI.instance.UI_ACTIVE = true;
		GameScript_UI.instance.selectbot(4);
		Destroy(gameObject);
	}
}
