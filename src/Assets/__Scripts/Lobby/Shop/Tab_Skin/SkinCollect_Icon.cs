/*
 * Draws one skin icon inside a collection set, driven by messages from that set. SETUI_HAVE and
 * SETUI_NOTHAVE both show the skin art, grade colour and stars. They differ only in a white or
 * black icon tint and a full or half frame alpha. DeActive_This hides the icon.
 */
using UnityEngine;

public class SkinCollect_Icon : MonoBehaviour
{
	/// <summary>
	/// Filled in by the received messages rather than in the inspector.
	/// </summary>
	[HideInInspector]public int skin_num;
	public GameObject Ob_Active;
	public UISprite Sprite_Icon;
	public UISprite[] Sprite_Flame;
	public GameObject Ob_STAR;
	int Grade_This;

	void DeActive_This()
	{
		Ob_Active.SetActive (false);
	}

	void SETUI_HAVE(int numb_)
	{
		Ob_Active.SetActive (true);

		skin_num = numb_;
		Grade_This = DataTableManager.Instance.refSkin[skin_num].S_STAR;
		Sprite_Icon.spriteName = "c_"+skin_num;
		Sprite_Icon.color = Color.white;
		Sprite_Flame[0].color = DataBaseScript.instance.Get_Color_Star (Grade_This);
		Sprite_Flame[1].color = DataBaseScript.instance.Get_Color_Star (Grade_This);
		Ob_STAR.SendMessage("SetStar",Grade_This,SendMessageOptions.DontRequireReceiver);
		Sprite_Flame[0].alpha = 1f;
	}

	void SETUI_NOTHAVE(int numb_)
	{
		Ob_Active.SetActive (true);

		skin_num = numb_;
		Grade_This = DataTableManager.Instance.refSkin[skin_num].S_STAR;
		Sprite_Icon.spriteName = "c_"+skin_num;
		Sprite_Icon.color = Color.black;
		Sprite_Flame[0].color = DataBaseScript.instance.Get_Color_Star (Grade_This);
		Sprite_Flame[1].color = DataBaseScript.instance.Get_Color_Star (Grade_This);
		Ob_STAR.SendMessage("SetStar",Grade_This,SendMessageOptions.DontRequireReceiver);
		Sprite_Flame[0].alpha = 0.5f;
	}
}
