/*
 * Forwards one drone click to the linked object, only while the UI is active.
 */
using UnityEngine;

public class Drone_In : MonoBehaviour {
	
	public GameObject OB_DRONE;
	bool clicked;
	
	void Click_Drone (){
		if(GameScript_UI.instance.UI_ACTIVE && !clicked){
			clicked = true;
			OB_DRONE.SendMessage("Click_Drone" , SendMessageOptions.DontRequireReceiver);
		}
	}
}
