/*
 * Moves a drone with a small state machine in Update. In state 0 it flies left, in state 1 it
 * stops after a click, and in state 2 it rises until it leaves. A click hands control to the UI. A
 * later GetGem_End call spawns one or five gems and, 2 s later, sends the drone up.
 */
using UnityEngine;
using System.Collections;

public class Drone_Ob_GEM : MonoBehaviour {
	
	public GameObject Drone_Object;
	public Transform Pos_Drop;
	public GameObject OB_CHEST_CLOSE;
	public GameObject OB_CHEST_OPEN;
	
//	General Setting
	public float Speed ;
	public int State_This;
	
	void Start (){
		State_This = 0;
		OB_CHEST_CLOSE.SetActive(true);
		OB_CHEST_OPEN.SetActive(false);
	}

	void Update (){ switch (State_This){
		// Translate with no Space argument moves in local space, but the exit test reads world x.
		case 0 : Drone_Object.transform.Translate((Vector2.left * Speed * Time.deltaTime));
			if (Drone_Object.transform.position.x <= - 10f) { 
				// This destroys the script's own object; a Drone_Object outside it would stay.
				Destroy(gameObject); }
			break;
		case 1 :
			break;
		// It climbs at twice the leftward speed until world y reaches 13.
		case 2 : Drone_Object.transform.Translate((Vector2.up * Speed * Time.deltaTime * 2f));
			if (Drone_Object.transform.position.y >= 13f) { 
				Destroy(gameObject); }
			break;
		}
	}
	
	public void Click_Drone (){
		State_This = 1;
		OB_CHEST_CLOSE.SetActive(true);
		OB_CHEST_OPEN.SetActive(false);
		// Sets the shared UI state to 6 before rebuilding the UI with SetUI_1.
		GameScript_UI.instance.UI_0_STATE = 6;
		GameScript_UI.instance.SetUI_1();
	}
		
	public void GetGem_End_5x(){
		for(int i = 0; i < 5; i++){
			GameObject a = Instantiate(ItemManager.instance.Item[1], 
					Drone_Object.transform.position, Drone_Object.transform.rotation ) as GameObject;
			// Each spawned gem gets the value 6, so five gems send 6 five times.
			a.SendMessage("Set_Gem" , 6 , SendMessageOptions.DontRequireReceiver);
		}
		StartCoroutine("Wait_Drop_Drone");
	}
	
	public void GetGem_End(){
		GameObject a = Instantiate(ItemManager.instance.Item[1], 
				Drone_Object.transform.position, Drone_Object.transform.rotation ) as GameObject;
		a.SendMessage("Set_Gem" , 6 , SendMessageOptions.DontRequireReceiver);
		StartCoroutine("Wait_Drop_Drone");
	}
	
	IEnumerator Wait_Drop_Drone (){
		OB_CHEST_CLOSE.SetActive(false);
		OB_CHEST_OPEN.SetActive(true);
		yield	return new WaitForSeconds (2f);
		End_Drone();
	}
	
	public void End_Drone (){
		State_This = 2;
		OB_CHEST_CLOSE.SetActive(false);
		OB_CHEST_OPEN.SetActive(true);
	}
}
