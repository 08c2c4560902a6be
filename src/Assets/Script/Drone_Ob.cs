/*
 * Runs a timed drop sequence with four coroutines chained by name: the closed chest shows, STARTIT
 * fires after 2 s, the chest opens after 5 s more and drops either one weapon or Mat_Numb
 * materials, ENDIT fires after 3 s, and the object destroys itself after 4 s. The Set_ methods are
 * private, so only Unity's SendMessage can reach them.
 */
using UnityEngine;
using System.Collections;

public class Drone_Ob : MonoBehaviour {
	
	public Animator Ani_Dron;
	public Transform Pos_Drop;
	public GameObject OB_CHEST_CLOSE;
	public GameObject OB_CHEST_OPEN;
	[HideInInspector]
	public int getweaponindex = 1;
	
	public bool	Bool_Mat_Drop;
	public int  	Mat_Index;
	public int		Mat_Numb;
	
	void Start () { StartCoroutine("Wait_Start"); }
	
	IEnumerator Wait_Start (){
		
		OB_CHEST_CLOSE.SetActive(true);
		OB_CHEST_OPEN.SetActive(false);
		
		yield	return new WaitForSeconds (2f);
		
		Ani_Dron.SetTrigger("STARTIT");	
		StartCoroutine("Wait_2");
	}
	
	IEnumerator Wait_2 (){
		
		yield	return new WaitForSeconds (5f);
		OB_CHEST_CLOSE.SetActive(false);
		OB_CHEST_OPEN.SetActive(true);
		// Bool_Mat_Drop picks the branch, so it and the Set_ values must be in place within the
		// first 7 s.
		if(!Bool_Mat_Drop){	DropItem();
		}else{	DropItem_Material(); }
		
		StartCoroutine("Wait_3");
		
	}
	
	IEnumerator Wait_3 (){
		
		yield	return new WaitForSeconds (3f);
		OB_CHEST_CLOSE.SetActive(false);
		OB_CHEST_OPEN.SetActive(true);
		Ani_Dron.SetTrigger("ENDIT");	
		StartCoroutine("Wait_4");
		
	}
	
	IEnumerator Wait_4 (){
		
		yield	return new WaitForSeconds (4f);
		Destroy(gameObject);
	}
	
	private void DropItem(){
			GameObject a = Instantiate(ItemManager.instance.Item_Weapon, 
					Pos_Drop.position, transform.rotation ) as GameObject;
			a.SendMessage("Set_Material" , getweaponindex, SendMessageOptions.DontRequireReceiver);
	}
	
	private void DropItem_Material(){
		
		Vector3 tempPosition;

		// A Mat_Numb of zero or less drops nothing.
		for(int i = 0; i < Mat_Numb ; i++){
			// Each material is spread randomly along x within 1.5 units either side of Pos_Drop.
			tempPosition = new Vector3(Random.Range(-1.5f, 1.5f), 0 , 0);

			GameObject a = Instantiate(ItemManager.instance.Item_Material[Mat_Index], 
					Pos_Drop.position + tempPosition, transform.rotation ) as GameObject;
			// Mat_Index is used both as the prefab slot and as the value sent to the spawned item.
			a.SendMessage("Set_Material" , Mat_Index , SendMessageOptions.DontRequireReceiver);
		}
	}
	
	private void Set_Material (int numb_weapon_){ getweaponindex = numb_weapon_; }
	
	private void Set_Mat_Index (int numb_mat_index_){ Mat_Index = numb_mat_index_; }
	
	private void Set_Mat_Number (int numb_mat_number_){ Mat_Numb = numb_mat_number_; }
}
