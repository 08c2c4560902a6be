/*
 * A material chest. GetItem runs after 300 seconds outside hunting mode, after one second in
 * hunting mode, or when called directly. It spawns an effect, several material drops and sometimes
 * gems, then removes the chest.
 */
using UnityEngine;
using System.Collections;

public class Item_Mat_Chest : MonoBehaviour {
	public bool MODE_HUNTING;
	public bool AUTO_GET;
	
	public int MATERIAL_INDEX;
	public int MIN;
	public int MAX;
 	
	public int GemDrop_Max;
	void Start () {
	 	Vector2 temp = new Vector2(Random.Range(-150, -100), Random.Range(0, 400));
		GetComponent<Rigidbody2D>().AddForce(temp);	

		
		
		if (!MODE_HUNTING) {
			StartCoroutine("WaitGetGold_LOBBY");
		}else{
			// AUTO_GET is forced on here, so hunting mode always auto-opens the chest.
			AUTO_GET = true;
			if (AUTO_GET) {
				StartCoroutine("WaitGetGold");
			}
		}

		
		Destroy(this.gameObject, 3000f);
	}
	
	public void Set_Material(int get_int){
		MATERIAL_INDEX = get_int;
	}
	
	private IEnumerator WaitGetGold(){
		yield return new WaitForSeconds(1f);
		GetItem();
	}
	
	private IEnumerator WaitGetGold_LOBBY(){
		yield return new WaitForSeconds(300f);
		GetItem();
	}
	
	
	public void GetItem(){
		Instantiate(ItemManager.instance.FX_ITEM[0], transform.position, transform.rotation);
		
		// MAX is inclusive: MIN 2 and MAX 4 give 2, 3 or 4 drops.
		int  drop = Random.Range(MIN, MAX + 1); 
		for (int i=0; i<drop;i++) {
			GameObject Mat_drop = Instantiate(ItemManager.instance.Item_Material[MATERIAL_INDEX], transform.position, transform.rotation) as GameObject;
			Mat_drop.SendMessage("Set_Material", MATERIAL_INDEX, SendMessageOptions.DontRequireReceiver);
		}

		// Draws from 0 to 10000 inclusive; gems drop when the draw is at most the returned
		// threshold.
		int RandomDrop = Random.Range(0,10001);
		if(RandomDrop <= DataBaseScript.instance.Persent_Chest_Gem_Drop()){ //확률증가 보석 드롭
			// Drops at least one gem and at most GemDrop_Max, each worth 1.
			int Gem_dropnumber  = Random.Range(1, GemDrop_Max + 1);
			for (int j=0;j < Gem_dropnumber; j++) {
				GameObject temp = Instantiate(ItemManager.instance.Item[1], transform.position, transform.rotation) as GameObject;
				temp.SendMessage("Set_Gem", 1, SendMessageOptions.DontRequireReceiver);
			}
		}
		

		Destroy(this.gameObject);
		
	}
}
