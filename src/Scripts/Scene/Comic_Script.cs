/*
 * Pages through tutorial images with left and right buttons. SetUI_Intutorial shows only the image
 * at State_TutorialNumber, updates a "( n / total )" label, and shows each button only where it
 * applies. toend plays a click, records the tutorial as seen in PlayerPrefs, and loads NextScene
 * once.
 */
using UnityEngine;

public class Comic_Script : MonoBehaviour {
	
	public string NextScene;
	
	public GameObject[] UI_INVEN_TUTORIAL;
	public int State_TutorialNumber;
	public UILabel Label_Number;
	
	public GameObject BTN_RIGHT;
	public GameObject BTN_LEFT;
	public GameObject BTN_END;
	
	
	
	bool boolscene= true;

	// Use this for initialization
	void Start () {
	}
	
	public void SetUI_Intutorial()
	{
		int Max_Tutorial_Img = UI_INVEN_TUTORIAL.Length;
		
		// With 5 images, index 0 hides the left button, index 4 hides the right button and shows
		// the end button, and indexes 1 to 3 show both arrows.
		if(State_TutorialNumber < Max_Tutorial_Img-1 ){
			BTN_RIGHT.SetActive(true);
		}else{
			BTN_RIGHT.SetActive(false);
		}
		
		if(State_TutorialNumber > 0 ){
			BTN_LEFT.SetActive(true);
		}else{
			BTN_LEFT.SetActive(false);
		}

		if(State_TutorialNumber == Max_Tutorial_Img-1 ){
			BTN_END.SetActive(true);
		}else{
			BTN_END.SetActive(false);
		}
		
		for(int i =0; i < UI_INVEN_TUTORIAL.Length ; i++){
			UI_INVEN_TUTORIAL[i].SetActive(false);
		}
		
		UI_INVEN_TUTORIAL[State_TutorialNumber].SetActive(true);
		
		Label_Number.text = "( "+(State_TutorialNumber +1) + " / "+Max_Tutorial_Img +" )";
	}
	
	void toright()
	{
		State_TutorialNumber++;
		
		SetUI_Intutorial();
		EffectManager.instance.AudioPlay_Click(0);
	}
	void toleft()
	{
		State_TutorialNumber--;
		
		SetUI_Intutorial();
		EffectManager.instance.AudioPlay_Click(0);
	}
	
	public void toend()
	{
		if(boolscene){
			EffectManager.instance.AudioPlay_Click(0);
			PlayerPrefs.SetInt("Tutorial", 1);
			Application.LoadLevel(NextScene);
			boolscene = false;
		}
	}
}
