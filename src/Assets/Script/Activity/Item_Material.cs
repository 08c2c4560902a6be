/*
 * A dropped material that gets a random up-left push unless NotMove is set. GetItem runs after two
 * seconds in hunting mode, after ten seconds otherwise, or sooner if called directly. It spawns a
 * popup, hands MATERIAL_INDEX to the GSM or hunting script, plays a sound and destroys the item; a
 * 300-second lifetime bounds it.
 */
using UnityEngine;
using System.Collections;

public class Item_Material : MonoBehaviour {
	public bool MODE_HUNTING;
	public bool AUTO_GET;
	
	public int MATERIAL_INDEX;
	public bool NotMove;
	void Start () {
	 	Vector2 temp = new Vector2(Random.Range(-250, -150), Random.Range(0, 300));
		if( !NotMove ){
			GetComponent<Rigidbody2D>().AddForce(temp);	
		}
		
		if (!MODE_HUNTING) {
			StartCoroutine("WaitGetGold_LOBBY");
		}else{
			AUTO_GET = true;
			if (AUTO_GET) {
				StartCoroutine("WaitGetGold");
			}
		}
		
		Destroy(this.gameObject, 300f);
	}
	
	public void Set_Material(int get_int){
		MATERIAL_INDEX = get_int;
	}
	
	private IEnumerator WaitGetGold(){
		yield return new WaitForSeconds(2f);
		GetItem();
	}
	
	private IEnumerator WaitGetGold_LOBBY(){
		yield return new WaitForSeconds(10f);
		GetItem();
	}
	
	public void GetItem(){
		Instantiate(ItemManager.instance.Sprite_Number[3], transform.position, ItemManager.instance.Sprite_Number[3].transform.rotation);
		
		if (!MODE_HUNTING) {
			GameScript_GSM.instance.GetMaterial(MATERIAL_INDEX);
		}else{
			GameScript_Hunting.instance.GetMaterial(MATERIAL_INDEX);
		}
		
		EffectManager_GamePlay.instance.AudioPlay(1);
		Destroy(this.gameObject);
	}
}
