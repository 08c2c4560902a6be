/*
 * Places a UILabel over a world position by converting that position through the world camera's
 * viewport into the UI camera's space, and sets the label's text.
 */
using UnityEngine;
using System.Collections;

public class UI_TEXT_Ingame : MonoBehaviour {
	
	
	public UILabel Label_TEXT;
	public Vector3 PosThis;
	
	private void SetUI_Text(string Data_Text)
	{
		Label_TEXT.text = string.Empty + Data_Text;
		
	}
	
	
	private void SetPOS(Vector3 Pos)
	{
		Vector3 y = EffectManager_GamePlay.instance.Worldcam.WorldToViewportPoint(Pos);
		transform.position = EffectManager_GamePlay.instance.UIcam.ViewportToWorldPoint(y);
		PosThis = EffectManager_GamePlay.instance.UIcam.ViewportToWorldPoint(y);
		
		
		StartCoroutine("WaitFrame");
		
		Debug.Log("position_ui : "+ y);
	}
	
	IEnumerator WaitFrame()
	{
		yield return new WaitForEndOfFrame();
		
		
		// Reapplies the stored position once the frame has ended, overriding any change made to it
		// later in the same frame.
		transform.position = PosThis;
	}
	
	
	
}
