/*
 * A dropped gem with a random push at start and a 60-second lifetime. GetItem runs when called, or
 * three seconds after start when AUTO_GET is set; it shows a number popup, credits GETGEM and
 * plays a sound.
 */
using UnityEngine;
using System.Collections;

public class Item_Gem : MonoBehaviour {
	public bool MODE_HUNTING;
	public bool AUTO_GET;
	public int GETGEM = 10;
	void Start () {
	 	Vector2 temp = new Vector2(Random.Range(-100, 100), Random.Range(0, 200));
		GetComponent<Rigidbody2D>().AddForce(temp);	

		if (AUTO_GET) {
			StartCoroutine("WaitGetGold");
		}
		
		Destroy(this.gameObject, 60f);
	}
	
	public void Set_Gem(int gem_int){
		GETGEM = gem_int;
	}
	
	private IEnumerator WaitGetGold(){
		yield return new WaitForSeconds(3f);
		GetItem();
	}

	public void GetItem(){
		GameObject temp;
		temp = Instantiate(ItemManager.instance.Sprite_Number[7], transform.position, ItemManager.instance.Sprite_Number [2].transform.rotation) as GameObject;
		temp.SendMessage("SetTextData", GETGEM, SendMessageOptions.RequireReceiver);
		
		// Hunting mode shows the popup but credits nothing here.
		if (!MODE_HUNTING) {
			GameScript_GSM.instance.GetGem(GETGEM);
		}
		EffectManager_GamePlay.instance.AudioPlay(0);
		Destroy(this.gameObject);
	}
}
