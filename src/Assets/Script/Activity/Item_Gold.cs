/*
 * A dropped gold coin with a random up-left push and a 60-second lifetime. GetItem runs when
 * called, or one second after start when AUTO_GET is set. It shows a popup with GETGOLD, credits
 * the gold to the GSM or hunting game script depending on MODE_HUNTING, plays a sound and destroys
 * the coin.
 */
using UnityEngine;
using System.Collections;

public class Item_Gold : MonoBehaviour {
	public bool MODE_HUNTING;
	public bool AUTO_GET;
 	public int GETGOLD = 10;
	void Start () {
	 	Vector2 temp = new Vector2(Random.Range(-220, -100), Random.Range(100, 400));
		GetComponent<Rigidbody2D>().AddForce(temp);	

		if (AUTO_GET) {
			StartCoroutine("WaitGetGold");
		}

		Destroy(this.gameObject, 60f);
	}
	
	public void Set_Gold(int gold_int){
		GETGOLD = gold_int;
	}
	
	private IEnumerator WaitGetGold(){
		yield return new WaitForSeconds(1f);
		GetItem();
	}
	
	public void GetItem(){
		GameObject temp;
		temp = Instantiate(ItemManager.instance.Sprite_Number[2], transform.position, ItemManager.instance.Sprite_Number [2].transform.rotation) as GameObject;
		temp.SendMessage("SetTextData", GETGOLD, SendMessageOptions.RequireReceiver);
		
		if (!MODE_HUNTING) {
			GameScript_GSM.instance.GetGold(GETGOLD);
		}else{
			GameScript_Hunting.instance.GetGold(GETGOLD);
		}
		EffectManager_GamePlay.instance.AudioPlay(0);
		Destroy(this.gameObject);
	}
}
