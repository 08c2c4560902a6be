/*
 * A dropped weapon card whose Set_Material picks the weapon and shows its star and gun images.
 * GetItem runs after 20 seconds outside hunting mode, after two seconds in hunting mode, or on
 * call. When Check_Go_Possible_BossRaid passes, it hands the index to the weapon UI or hunting
 * script, plays a sound and destroys the card. Otherwise it shows a system message and the card
 * stays.
 */
using UnityEngine;
using System.Collections;

public class Item_Weapon : MonoBehaviour {
	public GameObject[] StarOb;
	public GameObject[] GunOb;
	
	public bool MODE_HUNTING;
	public bool AUTO_GET;
	
	public int MATERIAL_INDEX;
	void Start () {
		if (!MODE_HUNTING) {
			AUTO_GET = false;
			StartCoroutine("WaitWPGET");
		}else{
			AUTO_GET = true;
		}
		
		if (AUTO_GET) {
			StartCoroutine("WaitGetGold");
		}

	}
	
	public void Set_Material(int get_int){
		MATERIAL_INDEX = get_int;
		SetItem_Img();
	}
	
	private void SetItem_Img(){
		// W_STAR indexes StarOb directly and MATERIAL_INDEX indexes GunOb, so both arrays need
		// entries for every value used.
		int Star_ = DataTableManager.Instance.refWeapons[MATERIAL_INDEX].W_STAR;
		StarOb[Star_].SetActive(true);
		GunOb[MATERIAL_INDEX].SetActive(true);
	}
	
	private IEnumerator WaitGetGold(){
		yield return new WaitForSeconds(2f);
		GetItem();
	}
	
	private IEnumerator WaitWPGET(){
		yield return new WaitForSeconds(20f);
		GetItem();
	}
	
	public void GetItem(){
		if(DataBaseScript.instance.Check_Go_Possible_BossRaid()){
			if (!MODE_HUNTING) {
				GameScript_UI_Weapon.instance.tocraft_free(MATERIAL_INDEX);
			}else{
				GameScript_Hunting.instance.GetWeapon(MATERIAL_INDEX);
			}
			
			EffectManager_GamePlay.instance.AudioPlay(1);
			Destroy(this.gameObject);
		}else{
			EffectManager.instance.SystemMessage("" + DataTableManager.Instance.GetInfortextData(196), 10);
		}
	}
}
