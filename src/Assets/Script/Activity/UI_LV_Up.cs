/*
 * A level-up popup. GetNum_ stores the current and next level and fills the labels with the next
 * level's unlock texts. While the popup is shown, GameScript_UI.UI_ACTIVE stays false. DesThis
 * runs on Escape, after 20 seconds or on call; it restores UI_ACTIVE, plays unlock effects for
 * buttons unlocked at the next level, passes that level to Open_New_Lv and destroys the popup.
 */
using UnityEngine;
using System.Collections;

public class UI_LV_Up : MonoBehaviour {
	private int Numb_now;
	private int Numb_next;
	
	public UILabel Label_value;
	public UILabel Label_Map_All_Charge;
	public UILabel[] Label_Unlock_Data = new UILabel[3];
	
	private string[] getstring_ = new string[3];
	void Start () {
		GameScript_UI.instance.UI_ACTIVE = false;
		StartCoroutine("WaitDelete");
	}
	
	private IEnumerator WaitDelete(){
		yield return new WaitForSeconds(20f);
		DesThis();
	}
	
	public void GetNum_(int lv_ins_){
		Numb_now = lv_ins_;
		Numb_next = lv_ins_ + 1;
		SetUI();
	}
	
	private void SetUI(){
		Label_value.text = "LV."+ Numb_now + " ->  "+ "[99ff00]LV." + Numb_next ;
		Label_Map_All_Charge.gameObject.SetActive(false);
		// The all-charge label shows from the hunting unlock level onward; with LV_HUNTING_BTN at
		// 10, next levels 10, 11 and higher show it.
		if (Numb_next >= Unlock_Lv_Manager.instance.LV_HUNTING_BTN){
			Label_Map_All_Charge.gameObject.SetActive(true);
		}
		
		// Needs at least three strings back, or filling the third label throws.
		getstring_ = DataBaseScript.instance.Get_Unlock_String_By_Level(Numb_next);
		Label_Unlock_Data[0].text = "" + getstring_[0] ;
		
		Label_Unlock_Data[1].text = "" + getstring_[1] ;
		
		Label_Unlock_Data[2].text = "" + getstring_[2] ;
	}
	
	public void DesThis(){
		EffectManager.instance.AudioPlay(0);
		GameScript_UI.instance.UI_ACTIVE = true;
		Unlock_NguiEF();
		Check_New_Tap(Numb_next);
		Destroy(this.gameObject);
	}
	
	public void Check_New_Tap(int nowlv_){
		GameScript_UI.instance.Open_New_Lv(nowlv_);
	}
	
	public void Unlock_NguiEF(){
		// Each check stands alone, so several effects play when buttons share an unlock level.
		int temp = Numb_next;
		if (temp == Unlock_Lv_Manager.instance.LV_SURVIVOR_BTN) {
			UIEF_W_Script.instance.UNLOCK_EF( 0 );
		}
		
		if (temp == Unlock_Lv_Manager.instance.LV_WEAPON_BTN) {
			UIEF_W_Script.instance.UNLOCK_EF( 1 );
		}
		
		if (temp == Unlock_Lv_Manager.instance.LV_SKIN_BTN) {
			UIEF_W_Script.instance.UNLOCK_EF( 2 );
		}
		
		if (temp == Unlock_Lv_Manager.instance.LV_CRAFT_BTN) {
			UIEF_W_Script.instance.UNLOCK_EF( 3 );
		}

		if (temp == Unlock_Lv_Manager.instance.LV_BASE_BTN) {
			UIEF_W_Script.instance.UNLOCK_EF( 4 );
		}
		
		if (temp == Unlock_Lv_Manager.instance.LV_HUNTING_BTN) {
			UIEF_W_Script.instance.UNLOCK_EF( 5 );
		}
		
		if (temp == Unlock_Lv_Manager.instance.LV_SHOP_BTN) {
			UIEF_W_Script.instance.UNLOCK_EF( 6 );
		}
	}
	
	void Update () {
		if( Input.GetKeyDown(KeyCode.Escape) ){
			DesThis();
		}
	}
}
