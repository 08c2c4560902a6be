using UnityEngine;

public class Btn_Exploration : MonoBehaviour
{
	/// <summary>
	/// Picks the data table and progress slot: 0 reads refStage, 1 reads refStage_B, and any other
	/// value leaves the UI unchanged. It also indexes Maxstageclear.
	/// </summary>
	public int mode;
	/// <summary>
	/// Used as the row key into the chosen stage table, as the number shown on the label, and in
	/// the unlock comparison against Maxstageclear.
	/// </summary>
	public int stage;
	private string stage_string;
	public GameObject BTN_ENTER;
	public GameObject BTN_LOCKED;
	public GameObject BTN_GLOW;
	public UILabel Label_Stage;
	public UILabel Label_Lv;
	public UISprite Sprite_DropItem_1;
	public UISprite Sprite_DropItem_2;
	public UISprite[] Sprite_DropItem_1_Flame;
	public UISprite[] Sprite_DropItem_2_Flame;
	public UISprite[] Sprite_Boss;
	public UISprite Sprite_Map;
	public UILabel Label_Numb_Get_Coin;
	public UILabel LB_BP_INDEX;

	private void Start()
	{
	}

	private void OnEnable()
	{
		// Rebuilding on every enable means that values for mode and stage set while the object is
		// inactive appear the next time it is shown.
		this.SetUI();
	}

	private void SetUI()
	{
		if (this.mode == 0)
		{
			this.stage_string = DataTableManager.Instance.GetLanguageData(345) + " " + this.stage;
			this.Label_Stage.text = this.stage_string;
			this.Label_Lv.text = "LV." + DataTableManager.Instance.refStage[this.stage].STAGE_LV;
			// Both drop items come from the row of the third boss (STAGE_B3_INDEX) in
			// refZombie_Boss, not from the stage row itself.
			int stage_DROP_ITEM_3_INDEX = DataTableManager.Instance.refZombie_Boss[DataTableManager.Instance.refStage[this.stage].STAGE_B3_INDEX].ITEM_DROP_ITEM_1;
			int stage_DROP_ITEM_3_INDEX2 = DataTableManager.Instance.refZombie_Boss[DataTableManager.Instance.refStage[this.stage].STAGE_B3_INDEX].ITEM_DROP_ITEM_2;
			int w_STAR = DataTableManager.Instance.refWeapons[stage_DROP_ITEM_3_INDEX2].W_STAR;
			// The second drop icon shows a blueprint material chosen by the weapon's star rank,
			// while LB_BP_INDEX shows the raw weapon index.
			int material_Index_Blueprint_Star = DataBaseScript.instance.Get_Material_Index_Blueprint_Star(w_STAR);
			this.LB_BP_INDEX.text = string.Empty + stage_DROP_ITEM_3_INDEX2;
			this.Sprite_DropItem_1.spriteName = "m_" + stage_DROP_ITEM_3_INDEX;
			this.Sprite_DropItem_2.spriteName = "m_" + material_Index_Blueprint_Star;
			this.Sprite_Boss[0].spriteName = "z" + DataTableManager.Instance.refStage[this.stage].STAGE_B1_INDEX;
			this.Sprite_Boss[1].spriteName = "z" + DataTableManager.Instance.refStage[this.stage].STAGE_B2_INDEX;
			this.Sprite_Boss[2].spriteName = "z" + DataTableManager.Instance.refStage[this.stage].STAGE_B3_INDEX;
			this.Sprite_Map.spriteName = "MAP_" + DataTableManager.Instance.refStage[this.stage].STAGE_BG_MAP;
			// Each drop frame has two sprites, and both get the same colour, so both arrays need
			// at least two elements.
			this.Sprite_DropItem_1_Flame[0].color = DataBaseScript.instance.Get_Color_Material(stage_DROP_ITEM_3_INDEX);
			this.Sprite_DropItem_1_Flame[1].color = DataBaseScript.instance.Get_Color_Material(stage_DROP_ITEM_3_INDEX);
			this.Sprite_DropItem_2_Flame[0].color = DataBaseScript.instance.Get_Color_Material(material_Index_Blueprint_Star);
			this.Sprite_DropItem_2_Flame[1].color = DataBaseScript.instance.Get_Color_Material(material_Index_Blueprint_Star);
			// Maxstageclear holds the highest cleared stage for this mode. For example, with
			// Maxstageclear 4, stage 5 is next and gets enter plus glow, stage 3 gets enter only,
			// and stage 6 is locked.
			if (Singleton<DataManager>.Instance.gameData.Maxstageclear[this.mode] == this.stage - 1)
			{
				this.BTN_ENTER.SetActive(true);
				this.BTN_GLOW.SetActive(true);
				this.BTN_LOCKED.SetActive(false);
				// DontRequireReceiver keeps this from logging an error if no component on
				// BTN_ENTER handles SetNum.
				this.BTN_ENTER.SendMessage("SetNum", this.stage, SendMessageOptions.DontRequireReceiver);
			}
			else if (Singleton<DataManager>.Instance.gameData.Maxstageclear[this.mode] > this.stage - 1)
			{
				this.BTN_ENTER.SetActive(true);
				this.BTN_GLOW.SetActive(false);
				this.BTN_LOCKED.SetActive(false);
				this.BTN_ENTER.SendMessage("SetNum", this.stage, SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				this.BTN_ENTER.SetActive(false);
				this.BTN_GLOW.SetActive(false);
				this.BTN_LOCKED.SetActive(true);
				// Overwrites the boss icons set above, so a locked stage does not reveal its
				// bosses.
				this.Sprite_Boss[0].spriteName = "z_question";
				this.Sprite_Boss[1].spriteName = "z_question";
				this.Sprite_Boss[2].spriteName = "z_question";
			}
		}
		else if (this.mode == 1)
		{
			// Mode 1 never touches Sprite_Boss, so those sprites keep whatever they showed before.
			this.stage_string = DataTableManager.Instance.GetLanguageData(169) + " " + this.stage;
			this.Label_Stage.text = this.stage_string;
			this.Label_Lv.text = "LV." + DataTableManager.Instance.refStage_B[this.stage].STAGE_LV;
			int stage_MAT_INDEX = DataTableManager.Instance.refStage_B[this.stage].STAGE_MAT_INDEX;
			int stage_WEAPON_INDEX = DataTableManager.Instance.refStage_B[this.stage].STAGE_WEAPON_INDEX;
			int w_STAR2 = DataTableManager.Instance.refWeapons[stage_WEAPON_INDEX].W_STAR;
			int stage_GET_ALIEN = DataTableManager.Instance.refStage_B[this.stage].STAGE_GET_ALIEN;
			this.Sprite_DropItem_1.spriteName = "m_" + stage_MAT_INDEX;
			// Unlike mode 0, the weapon itself is shown (prefix "g"), and its frame is coloured by
			// star rank through Get_Color_Star instead of by material.
			this.Sprite_DropItem_2.spriteName = "g" + stage_WEAPON_INDEX;
			this.Sprite_Map.spriteName = "MAP_" + DataTableManager.Instance.refStage_B[this.stage].STAGE_BG_MAP;
			// Only mode 1 writes this label, so in mode 0 it keeps its previous text.
			this.Label_Numb_Get_Coin.text = string.Empty + stage_GET_ALIEN;
			this.Sprite_DropItem_1_Flame[0].color = DataBaseScript.instance.Get_Color_Material(stage_MAT_INDEX);
			this.Sprite_DropItem_1_Flame[1].color = DataBaseScript.instance.Get_Color_Material(stage_MAT_INDEX);
			this.Sprite_DropItem_2_Flame[0].color = DataBaseScript.instance.Get_Color_Star(w_STAR2);
			this.Sprite_DropItem_2_Flame[1].color = DataBaseScript.instance.Get_Color_Star(w_STAR2);
			// Uses the same unlock rule as mode 0, but reads the progress slot at index 1.
			if (Singleton<DataManager>.Instance.gameData.Maxstageclear[this.mode] == this.stage - 1)
			{
				this.BTN_ENTER.SetActive(true);
				this.BTN_GLOW.SetActive(true);
				this.BTN_LOCKED.SetActive(false);
				this.BTN_ENTER.SendMessage("SetNum", this.stage, SendMessageOptions.DontRequireReceiver);
			}
			else if (Singleton<DataManager>.Instance.gameData.Maxstageclear[this.mode] > this.stage - 1)
			{
				this.BTN_ENTER.SetActive(true);
				this.BTN_GLOW.SetActive(false);
				this.BTN_LOCKED.SetActive(false);
				this.BTN_ENTER.SendMessage("SetNum", this.stage, SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				// Unlike mode 0, locking here leaves the drop and map icons as set above and does
				// not hide anything.
				this.BTN_ENTER.SetActive(false);
				this.BTN_GLOW.SetActive(false);
				this.BTN_LOCKED.SetActive(true);
			}
		}
	}
}
