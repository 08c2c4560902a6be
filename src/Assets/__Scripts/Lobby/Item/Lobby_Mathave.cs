/*
 * Shows one material slot with its owned count, grade-coloured frames and selection marker. Start
 * draws the slot once and sets FirstRun, so OnEnable redraws only after that first Start. Any
 * enable that comes before Start is skipped, since Start draws it anyway.
 */
using UnityEngine;

public class Lobby_Mathave : MonoBehaviour
{
	public int Numb;
	public bool Active = true;
	public UISprite Sprite_Zombie;
	public UILabel Label_Z_Numb;
	public UILabel Label_No_Numb;
	public GameObject OB_ACTIVE;
	public GameObject OB_LOCKED;
	public UISprite[] Sprite_Flame;
	public GameObject OB_SELECTED;

	public GameObject BTN_MAT;
	bool FirstRun;

	void Start()
	{
		SetUI_Img ();
		FirstRun = true;
	}
	
	void OnEnable()
	{
		if (FirstRun) {
			SetUI_Img();	}
	}
	
	#region Set UI Zombie
	void SetUI_Img()
	{
		if (Active) {
			BTN_MAT.SetActive(true);
			BTN_MAT.SendMessage ("SetNum", Numb, SendMessageOptions.DontRequireReceiver);
			
			OB_LOCKED.SetActive (false);
			Label_No_Numb.text = "No." + Numb;
			
			Sprite_Zombie.spriteName = "m_" + Numb;
			Sprite_Zombie.color = Color.white;
			
			// The count comes straight from the saved material amounts; a count of 0 shows "0"
			// together with the grayed look below.
			Label_Z_Numb.text = "" + DataManager.Instance.gameData.Item_Material [Numb];

			Sprite_Flame[0].color = DataBaseScript.instance.Get_Color_Material (Numb);
			Sprite_Flame[1].color = DataBaseScript.instance.Get_Color_Material (Numb);

			if (DataManager.Instance.gameData.Item_Material [Numb] < 1) {
				Sprite_Zombie.color = Color.gray;
				Sprite_Flame[0].alpha = 0.65f;
				Label_Z_Numb.color = Color.gray;
			}else{
				Sprite_Zombie.color = Color.white;
				Sprite_Flame[0].alpha = 1f;
				Label_Z_Numb.color = Color.yellow;
			}

			// Only the slot whose number equals STATE_MAT_SELECT shows the selected marker.
			if(GameScript_UI.instance.STATE_MAT_SELECT == Numb)
			{
				OB_SELECTED.SetActive(true);
			}
			else
			{
				OB_SELECTED.SetActive(false);
			}
		}else{
			// An inactive slot hides its button so it cannot be pressed, and shows a question-mark
			// sprite with no count; the locked object is hidden here as well.
			BTN_MAT.SetActive(false);
			OB_LOCKED.SetActive(false);
			Label_No_Numb.text = "No."+Numb;
			Sprite_Zombie.spriteName = "m_question";
			Label_Z_Numb.text = "";
			Sprite_Zombie.color = Color.gray;
			Sprite_Flame[0].color = Color.gray;
			Sprite_Flame[1].color = Color.gray;
			Sprite_Flame[0].alpha = 0.65f;
			OB_SELECTED.SetActive(false);
		}
	}
	#endregion
}
