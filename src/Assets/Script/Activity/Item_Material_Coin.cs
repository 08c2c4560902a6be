/*
 * A dropped material that carries a count and gets a random push at start. It auto-collects after
 * two seconds in hunting mode; outside hunting mode it does so only when BuffBool[2] is set.
 * GetItem shows a count popup only for indexes 35 and 39, plays a sound and destroys the item.
 */
using UnityEngine;
using System.Collections;

public class Item_Material_Coin : MonoBehaviour {
	public bool MODE_HUNTING;
	public bool AUTO_GET;
	
	public int MATERIAL_INDEX;
	public int MATERIAL_NUMBER;
	void Start () {
	 	Vector2 temp = new Vector2(Random.Range(-250, -150), Random.Range(0, 300));
		GetComponent<Rigidbody2D>().AddForce(temp);	

		if (!MODE_HUNTING) {
			AUTO_GET = DataStreamManager.instance.BuffBool[2];
		}else{
			AUTO_GET = true;
		}
		
		if (AUTO_GET) {
			StartCoroutine("WaitGetGold");
		}

		
		Destroy(this.gameObject, 300f);
	}
	
	public void Set_Material(int get_int){
		MATERIAL_INDEX = get_int;
	}
	
	public void Set_Material_Numb(int get_int){
		MATERIAL_NUMBER = get_int;
	}
	
	private IEnumerator WaitGetGold(){
		yield return new WaitForSeconds(2f);
		GetItem();
	}

	public void GetItem(){
		if( MATERIAL_INDEX == 35 ){
			GameObject temp;
			temp = Instantiate(ItemManager.instance.Sprite_Number[4], transform.position, ItemManager.instance.Sprite_Number [4].transform.rotation) as GameObject;
			temp.SendMessage("SetTextData", MATERIAL_NUMBER, SendMessageOptions.RequireReceiver);       
		}

		if( MATERIAL_INDEX == 39 ){
			GameObject temp;
			temp = Instantiate(ItemManager.instance.Sprite_Number[5], transform.position, ItemManager.instance.Sprite_Number [5].transform.rotation) as GameObject;
			temp.SendMessage("SetTextData", MATERIAL_NUMBER, SendMessageOptions.RequireReceiver);       	
		}

		// Only hunting mode credits MATERIAL_INDEX with MATERIAL_NUMBER; otherwise the item is
		// shown and removed without crediting.
		if (MODE_HUNTING) {
			GameScript_Hunting.instance.GetMaterial(MATERIAL_INDEX ,MATERIAL_NUMBER);
		}
		
		EffectManager_GamePlay.instance.AudioPlay(1);
		Destroy(this.gameObject);
	}
}
