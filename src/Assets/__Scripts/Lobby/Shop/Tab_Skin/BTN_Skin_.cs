/*
 * Draws one skin in the skin inventory and also acts as a message button for it. SETUI shows the
 * star grade, owned count and lock state. It adds a green highlight when the skin is the inventory
 * selection, and equip markers when it sits in one of the three equipped slots. The NGUI event
 * handlers send functionName, with the skin number, to target or to every object under target when
 * the configured trigger fires. Clicks go through only while ACTIVE_BUTTON is set.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BTN_Skin_ : MonoBehaviour
{
	public int num;
	public GameObject StarOb;
	public UISprite Sprite_Item;
	public UISprite Sprite_Color;
	public UILabel Label_Plus;
	bool FirstRun;
	bool unlock_;
	int Have_Skin;
	int Star_Skin;
	
	public GameObject UIOB_LOCK;
	public GameObject UIOB_EQUIPED;
	public GameObject UIOB_EQUIPED_Other;

	public bool ACTIVE_BUTTON;

	void SETUI()
	{
		Have_Skin = DataManager.Instance.gameData.Skin_Have [num];
		Star_Skin = DataTableManager.Instance.refSkin [num].S_STAR;

		unlock_ = DataManager.Instance.gameData.Skin_Bool[num];
		
		StarOb.SetActive (true);
		StarOb.SendMessage ("SetStar", Star_Skin, SendMessageOptions.DontRequireReceiver);
		
		Sprite_Item.spriteName = "c_" + (num);
		
		// A count of 0 shows no number rather than "0".
		if (Have_Skin != 0) {
			Label_Plus.text = "" + Have_Skin;
		} else {
			Label_Plus.text = "";
		}
		
		if (unlock_) {
			UIOB_LOCK.SetActive (false);
		} else {
			UIOB_LOCK.SetActive (true);
			// A locked skin swaps to the question sprite after the real name was set above, so
			// only unlocked skins show their art.
			Sprite_Item.spriteName = "c_question";
		}

		if (GameScript_UI_Skin.instance.State_Skin_Inven_Number == num) {
			Sprite_Color.color = Color.green;					
		} else {
			Sprite_Color.color = Color.white;					
		}

		// Both markers are cleared first, then the other-slot marker is set if the skin is
		// equipped in any of slots 0 to 2.
		UIOB_EQUIPED.SetActive (false);
		UIOB_EQUIPED_Other.SetActive (false);
		if (num == GameScript_UI_Skin.instance.Equiped_Skin[0]) {
			UIOB_EQUIPED_Other.SetActive (true);
		}
		if (num == GameScript_UI_Skin.instance.Equiped_Skin[1]) {
			UIOB_EQUIPED_Other.SetActive (true);
		}
		if (num == GameScript_UI_Skin.instance.Equiped_Skin[2]) {
			UIOB_EQUIPED_Other.SetActive (true);
		}

		// The slot chosen by State_Skin_Top wins: e.g. a skin in slots 0 and 2 with State_Skin_Top
		// 2 shows only the current-slot marker.
		if (num == GameScript_UI_Skin.instance.Equiped_Skin [GameScript_UI_Skin.instance.State_Skin_Top]) {
			UIOB_EQUIPED.SetActive (true);
			UIOB_EQUIPED_Other.SetActive (false);
		}		
	}

	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
		OnDoubleClick,
	}
	void Start()
	{ 
		mStarted = true; 
		SETUI ();
		FirstRun = true;
	}
	
	void OnEnable()
	{
		if (FirstRun) {
			SETUI();	}

		// Re-applies the hover state on enable so hover triggers match the pointer when the object
		// reappears; mStarted blocks this before Start.
		if (mStarted) OnHover(UICamera.IsHighlighted(gameObject));
	}

	void OnHover (bool isOver)
	{
		if (enabled)
		{
			if ((isOver && trigger == Trigger.OnMouseOver) || (!isOver && trigger == Trigger.OnMouseOut))
			{
				Send();
			}
		}
	}

	void OnPress (bool isPressed)
	{
		if (enabled)
		{
			if ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease))
			{
				Send();
			}
		}
	}

	void OnSelect (bool isSelected)
	{
		if (enabled)
		{
			// Selecting counts as hovering only with a controller, but deselecting always counts
			// as the pointer leaving.
			if (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller)
				OnHover(isSelected);
		}
	}

	void OnClick() 
	{
		// Unlike the other triggers, a click also needs ACTIVE_BUTTON.
		if (enabled && trigger == Trigger.OnClick && ACTIVE_BUTTON) Send();
	}

	void OnDoubleClick() { if (enabled && trigger == Trigger.OnDoubleClick) Send(); }

	void Send ()
	{
		// With no function name nothing is sent; a null target falls back to this object and stays
		// set for later sends.
		if (string.IsNullOrEmpty(functionName)) return;

		if (target == null) target = gameObject;

		if (includeChildren)
		{
			// GetComponentsInChildren includes the target's own Transform, so the target receives
			// the message too.
			Transform[] transforms = target.GetComponentsInChildren<Transform>();
			for (int i = 0, imax = transforms.Length; i < imax; ++i)
			{
				Transform t = transforms[i];
				t.gameObject.SendMessage(functionName, num, SendMessageOptions.DontRequireReceiver);
			}
		}
		else target.SendMessage(functionName, num, SendMessageOptions.DontRequireReceiver);
	}
	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;
	public bool includeChildren = false;

	bool mStarted = false;
}
