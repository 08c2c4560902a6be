/*
 * Fills a profile panel with the name, HVIRUS value, kill count and gold and gem spent, then
 * highlights the honor tier reached. It also submits the HVIRUS value as an int to rank slot 0.
 * Start does the first fill. Start_Bool skips the OnEnable call Unity makes before Start, so later
 * enables refresh the panel.
 */
using UnityEngine;

public class Status_Player_infor : MonoBehaviour {
	
	public UILabel Label_Name;
	public UILabel Label_HVIRUS;
	public UILabel Label_Killed_Monster;
	public UILabel Label_USED_GOLD;
	public UILabel Label_USED_GEM;
	
	public UILabel[] Label_Honor;
	public GameObject[] OB_FLAME_ROUND;
	int Now_Honor_Numb;
	public double[] Need_Honor;
	public UISprite[] Alpha_Honor;
	
	void Start(){
		Start_Bool = true;
		SetUI_Data();
	}
	
	void OnEnable (){
		if(Start_Bool){ SetUI_Data();
		}
	}
	
	void SetUI_Data (){
		Label_Name.text = SocialManager.instance.CheckGPC_Name();
		Label_HVIRUS.text = "" + GameScript_GSM.instance.Now_HVIRUS();
		Label_Killed_Monster.text = "" + GameScript_GSM.instance.KILL_ENEMY;
		Label_USED_GOLD.text = "" + GameScript_GSM.instance.USED_GOLD;
		Label_USED_GEM.text = "" + GameScript_GSM.instance.USED_GEM;
		SetUI_Honor();
		// The cast drops the fraction, so 1234.9 is submitted as 1234.
		int numb_1 = (int) GameScript_GSM.instance.Now_HVIRUS();	
		SocialManager.instance.RankEnd(0, numb_1);
		
	}
	bool Start_Bool;
	
	void SetUI_Honor(){
		Now_Honor_Numb = GetNumb_Honor_Numb();
		// Clamps the tier so it cannot pass the last label.
		if(Now_Honor_Numb >= Label_Honor.Length){
			Now_Honor_Numb = Label_Honor.Length-1; }
		
		// Indexes Label_Honor and Need_Honor by OB_FLAME_ROUND's length, so those arrays must be
		// at least as long.
		for(int i = 0; i < OB_FLAME_ROUND.Length; i++){
			OB_FLAME_ROUND[i].SetActive(false);
			Label_Honor[i].text = "" + Need_Honor [i];
		}
		OB_FLAME_ROUND[Now_Honor_Numb].SetActive(true);
	}
	
	
	int GetNumb_Honor_Numb(){
		int numb_ = 0;	
		double honor_ = GameScript_GSM.instance.Now_HVIRUS();
		for(int i = 0; i < Label_Honor.Length; i++){
			// Keeps the last met threshold. With Need_Honor {0,100,500} and honor 250, this
			// returns 1 and sets alphas to 1, 1 and 0.5. If no threshold is met, it returns 0.
			if(Need_Honor[i] <= honor_){ numb_ = i;
				Alpha_Honor[i].alpha = 1;
			}else{	Alpha_Honor[i].alpha = .5f; }
		}
		return numb_;
	}
	
}
