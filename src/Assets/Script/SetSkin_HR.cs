/*
 * Relays one skin number to the head, body, arm and foot objects through SendMessage.
 */
using UnityEngine;

public class SetSkin_HR : MonoBehaviour {

	public	GameObject OB_HEAD;
	public	GameObject OB_BODY;
	public	GameObject OB_L_ARM;
	public	GameObject OB_R_ARM;
	
	public	GameObject OB_L_FOOT; 
	public	GameObject OB_R_FOOT;
	
	/// <summary>
	/// Each part gets the same number in a fixed order. Because of DontRequireReceiver, a part with
	/// no SetSkin handler is skipped without error.
	/// </summary>
	public void SetSkin(int skinnumb_){
		OB_HEAD.SendMessage("SetSkin" , skinnumb_ , SendMessageOptions.DontRequireReceiver );
		OB_BODY.SendMessage("SetSkin" , skinnumb_ , SendMessageOptions.DontRequireReceiver );
		OB_L_ARM.SendMessage("SetSkin" , skinnumb_ , SendMessageOptions.DontRequireReceiver );
		OB_R_ARM.SendMessage("SetSkin" , skinnumb_ , SendMessageOptions.DontRequireReceiver );
		OB_L_FOOT.SendMessage("SetSkin" , skinnumb_ , SendMessageOptions.DontRequireReceiver );
		OB_R_FOOT.SendMessage("SetSkin" , skinnumb_ , SendMessageOptions.DontRequireReceiver );
	}
}
