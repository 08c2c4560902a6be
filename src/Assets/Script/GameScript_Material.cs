/*
 * Fills a material panel with the selected material's icon, frame colour, name and up to four drop
 * places, plus a small panel with counts of the two materials a zombie drops. Start builds the
 * selection panel from GameScript_UI.STATE_MAT_SELECT and restores the open or closed state from
 * PlayerPrefs. Update refreshes both counts every frame, using indices that stay 0 until
 * SetUI_NowMat_Zombie sets them. A drop-place slot passes its code to go_there_, which switches
 * screens through GameScript_UI only when the player's level reaches the matching unlock level.
 */
using UnityEngine;

public class GameScript_Material : MonoBehaviour
{
    public static GameScript_Material instance;

    /// <summary>
    /// Two frame sprites that always get the same colour, so the array needs at least two elements.
    /// </summary>
    public UISprite[] Flame_Mat;
    public UISprite Sprite_Mat;
    public UILabel Label_Name;
    /// <summary>
    /// now_selected picks the sprite and colour, but refMaterial is read at now_selected_plus_1.
    /// For example, selection 3 shows "m_3" and reads row 4.
    /// </summary>
    int now_selected;
    int now_selected_plus_1;



    public GameObject[] OB_drop_place = new GameObject[4];
    public UILabel[] Label_drop_text = new UILabel[4];
    /// <summary>
    /// Drop-place codes copied from the material row. A code of 0 means the slot is empty, and
    /// go_mat_place reads these codes by slot.
    /// </summary>
    public int[] int_drop_place = new int[4];

    public GameObject UI_NOWMAT_OPEN, UI_NOWMAT_CLOSE;
    public UISprite[] NOWMAT_M1_FLAME, NOWMAT_M2_FLAME;
    public UISprite NOWMAT_M1_ICON, NOWMAT_M2_ICON;
    public UILabel NOWMAT_M1_Number, NOWMAT_M2_Number;

    /// <summary>
    /// Indices into the material colours, sprites and counts. They are 0 until SetUI_NowMat_Zombie
    /// runs.
    /// </summary>
    int Now_Have_M1_Index;
    int Now_Have_M1_Num;
    int Now_Have_M2_Index;
    int Now_Have_M2_Num;


    void Awake()
    {
        instance = this;
    }
	void Start () { 
        SetUI_Material_Select();
        SetUI_NowMat_Open_Close();
	}
    void Update()
    {
        SetUI_NowMat_Update();
    }

    public void SetUI_NowMat_Zombie(int nowzombie)
    {
        // nowzombie indexes refZombie directly, with none of the plus-one offset used for
        // refMaterial.
        Now_Have_M1_Index = DataTableManager.Instance.refZombie[nowzombie].ITEM_DROP_ITEM_1;
        Now_Have_M2_Index = DataTableManager.Instance.refZombie[nowzombie].ITEM_DROP_ITEM_2;
        NOWMAT_M1_FLAME[0].color = DataBaseScript.instance.Get_Color_Material(Now_Have_M1_Index);
        NOWMAT_M1_FLAME[1].color = DataBaseScript.instance.Get_Color_Material(Now_Have_M1_Index);
        NOWMAT_M2_FLAME[0].color = DataBaseScript.instance.Get_Color_Material(Now_Have_M2_Index);
        NOWMAT_M2_FLAME[1].color = DataBaseScript.instance.Get_Color_Material(Now_Have_M2_Index);
        NOWMAT_M1_ICON.spriteName = "m_" + Now_Have_M1_Index;
        NOWMAT_M2_ICON.spriteName = "m_" + Now_Have_M2_Index;
    }
    public void SetUI_NowMat_Update()
    {
        // Runs from Update every frame, so the labels follow GameScript_GSM's counts with no
        // change notification.
        NOWMAT_M1_Number.text = "" + GameScript_GSM.instance.Now_Material(Now_Have_M1_Index);
        NOWMAT_M2_Number.text = "" + GameScript_GSM.instance.Now_Material(Now_Have_M2_Index);
    }
    public void SetUI_NowMat_Open_Close()
    {
        // State 0, which is also what GetInt returns when the key has never been saved, shows the
        // open panel. Any other value shows the closed one.
        if (PlayerPrefs.GetInt("NowMat_State") == 0)
        {
            UI_NOWMAT_OPEN.SetActive(true);
            UI_NOWMAT_CLOSE.SetActive(false);
        }
        else
        {
            UI_NOWMAT_OPEN.SetActive(false);
            UI_NOWMAT_CLOSE.SetActive(true);
        }
    }
    public void Btn_NowMat_Open_Close()
    {
        // Toggles between 0 and 1; any other stored value resets to 0. The panel is then redrawn
        // from the new value.
        if (PlayerPrefs.GetInt("NowMat_State") == 0)
        {
            PlayerPrefs.SetInt("NowMat_State",1);
        }
        else
        {
            PlayerPrefs.SetInt("NowMat_State", 0);
        }
        SetUI_NowMat_Open_Close();
    }

    public void SetUI_Material_Select()
    {
        now_selected = GameScript_UI.instance.STATE_MAT_SELECT;
        now_selected_plus_1 = GameScript_UI.instance.STATE_MAT_SELECT + 1;
        Sprite_Mat.spriteName = "m_" + now_selected;
        Flame_Mat[0].color = DataBaseScript.instance.Get_Color_Material(now_selected);
        Flame_Mat[1].color = DataBaseScript.instance.Get_Color_Material(now_selected);
        Label_Name.color = DataBaseScript.instance.Get_Color_Material(now_selected);
        // The displayed name comes from GetSkinName applied to the S_NAME of the plus-one row.
        Label_Name.text = "" + DataTableManager.Instance.GetSkinName(DataTableManager.Instance.refMaterial[now_selected_plus_1].S_NAME);

        int_drop_place[0] = DataTableManager.Instance.refMaterial[now_selected_plus_1].S_DROP_1;
        int_drop_place[1] = DataTableManager.Instance.refMaterial[now_selected_plus_1].S_DROP_2;
        int_drop_place[2] = DataTableManager.Instance.refMaterial[now_selected_plus_1].S_DROP_3;
        int_drop_place[3] = DataTableManager.Instance.refMaterial[now_selected_plus_1].S_DROP_4;

        // The fixed count of 4 matches the arrays sized 4 above. Empty codes hide their slot, and
        // other codes show it with their text.
        for (int a = 0; a < 4; a++)
        {
            if (int_drop_place[a] == 0)
            {
                OB_drop_place[a].SetActive(false);
            }
            else
            {
                OB_drop_place[a].SetActive(true);
                Label_drop_text[a].text = "" + DataBaseScript.instance.Get_String_Material_Drop_Text(int_drop_place[a]);
            }
        }
        
    }
    void go_mat_place( int numb_)
    {
        // numb_ is a slot from 0 to 3, and the code stored for that slot chooses the destination.
        go_there_(int_drop_place[numb_]);
    }
    void go_there_(int type_int_)
    {
        // Each case opens its screen only if the unlock level is at most GSM's LV; otherwise
        // nothing changes. Codes 0 and those above 7 change nothing either.
        switch(type_int_)
        {
            case 0:
            break;
            case 1://변이 몹
            {
                if (Unlock_Lv_Manager.instance.LV_ZOMBIEATTRACT_TAP <= GameScript_GSM.instance.LV)
                {
                    // The sub-tab state is set before selectbot switches to the bottom menu.
                    GameScript_UI.instance.UI_4_IN_STATE = 2;
                    GameScript_UI.instance.selectbot(3);
                }
            }
            break;
            case 2://기본사냥
            {
                if (Unlock_Lv_Manager.instance.LV_HUNTING_BTN <= GameScript_GSM.instance.LV)
                {
                    GameScript_UI.instance.UI_6_IN_STATE = 0;
                    GameScript_UI.instance.selectbot(5);
                }
            }
            break;
            case 3://공격방어사냥
            {
                if (Unlock_Lv_Manager.instance.LV_HUNTING_3_TAP_BASEDEFENSE <= GameScript_GSM.instance.LV)
                {
                    GameScript_UI.instance.UI_6_IN_STATE = 2;
                    GameScript_UI.instance.selectbot(5);
                }
            }
            break;
            case 4://보스 사냥
            {
                if (Unlock_Lv_Manager.instance.LV_HUNTING_2_TAP_BOSS <= GameScript_GSM.instance.LV)
                {
                    GameScript_UI.instance.UI_6_IN_STATE = 1;
                    GameScript_UI.instance.selectbot(5);
                }
            }
            break;
            case 5://하루한번사냥
            {
                if (Unlock_Lv_Manager.instance.LV_HUNTING_4_TAP_EVENT <= GameScript_GSM.instance.LV)
                {
                    GameScript_UI.instance.UI_6_IN_STATE = 3;
                    GameScript_UI.instance.selectbot(5);
                }
            }
            break;
            case 6://무기
            {
                if (Unlock_Lv_Manager.instance.LV_WEAPON_BTN <= GameScript_GSM.instance.LV)
                {
                    GameScript_UI.instance.selectbot(1);
                }
            }
            break;
            case 7://상점물품 전체
            {
                if (Unlock_Lv_Manager.instance.LV_SHOP_BTN <= GameScript_GSM.instance.LV)
                {
                    GameScript_UI.instance.UI_5_IN_STATE = 3;
                    GameScript_UI.instance.selectbot(4);
                }
            }
            break;
        }
        // The click sound plays for every code, including empty, locked and unknown ones.
        EffectManager.instance.AudioPlay_Click(0);
    }



}
