/*
 * Shows the skin ticket count and dims the sprite to half alpha when none are left; it draws on
 * Start and again on each later enable.
 */
using UnityEngine;

public class BTN_Skin_Ticket : MonoBehaviour
{
	bool FirstRun;
	public UILabel Label_Number;
	public UISprite Sprite_Alpha;

	void Start()
	{
		SETUI ();
		FirstRun = true;
	}

	void Update()
	{
		
	}

	void SETUI()
	{
		if (DataManager.Instance.gameData.Skin_Ticket > 0) {
			Sprite_Alpha.alpha = 1f;
		} else {
			Sprite_Alpha.alpha = 0.5f;
		}
		
		Label_Number.text = "1 ("+DataManager.Instance.gameData.Skin_Ticket+")";
	}

	void OnEnable()
	{
		if (FirstRun) {
			SETUI();	}
	}
}
