/*
 * A dropped weapon scroll that gets a random push only in hunting mode. When AUTO_GET is set,
 * GetItem runs after one second in hunting mode or four seconds otherwise. It spawns a popup,
 * passes WEAPON_INDEX to the matching game script, plays a sound and destroys the scroll.
 */
using UnityEngine;
using System.Collections;

public class Item_Scroll : MonoBehaviour {
	public bool MODE_HUNTING;
	public bool AUTO_GET;
	
	public int WEAPON_INDEX;
	private float Auto_Time;
	void Start () {
	 	Vector2 temp = new Vector2(Random.Range(-250, -150), Random.Range(0, 300));
		if(MODE_HUNTING){
			GetComponent<Rigidbody2D>().AddForce(temp);	
			
			Auto_Time = 1f;
		}else{
			Auto_Time = 4f;
		}

		
		if (AUTO_GET) {
			StartCoroutine("WaitGetGold");
		}
		
		Destroy(this.gameObject, 300f);
	}
	
	/// <summary>
	/// Uses the same Set_Material message name as other drops, but fills WEAPON_INDEX.
	/// </summary>
	public void Set_Material(int get_int){
		WEAPON_INDEX = get_int;
	}
	
	private IEnumerator WaitGetGold(){
		yield return new WaitForSeconds(Auto_Time);
		GetItem();
	}

	public void GetItem(){
		Instantiate(ItemManager.instance.Sprite_Number[3], transform.position, ItemManager.instance.Sprite_Number[3].transform.rotation);
		
		if (!MODE_HUNTING) {
			GameScript_GSM.instance.GetWeapon_Scroll(WEAPON_INDEX);
		}else{
			GameScript_Hunting.instance.GetWeapon_Scroll(WEAPON_INDEX);
		}
		
		EffectManager_GamePlay.instance.AudioPlay(1);
		Destroy(this.gameObject);
	}
}
