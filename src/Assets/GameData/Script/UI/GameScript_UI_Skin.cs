/*
 * Drives the skin screen: previewing a skin, equipping it into one of three slots, and four mix
 * panels that consume owned skins of the current star tier. Awake loads the three equipped skins
 * (player plus two friends) from saved game data, and SetUI_Skin redraws buttons, stats and slot
 * icons from that state. Each mix panel has a SetData step that assigns owned skin ids to its
 * slots and a SetUI step that paints them and sets its Can_Mix flag. Its action runs only while
 * that flag is set, deducts the slotted skins from Skin_Have and hands the star to Shop_Script.
 */
using UnityEngine;

public class GameScript_UI_Skin : MonoBehaviour 
{
    public static GameScript_UI_Skin instance;

    public UILabel Label_Skin_Name;
    public UILabel Label_Sp_Name;
    public GameObject[] PLAYER_OB;
    public GameObject UI_INVEN;
    public UILabel[] Label_Data_Skin = new UILabel[7];

    public UISprite[] Sprite_Skins = new UISprite[4];

    /// <summary>
    /// Slot 0 is the player's skin and slots 1 and 2 are the two friend skins, mirrored to and from
    /// gameData.
    /// </summary>
    public int[] Equiped_Skin = new int[3];
    /// <summary>
    /// State_Skin_Inven_Number is the skin id being previewed; State_Skin_Top is the slot index (0
    /// to 2) that equipping writes into.
    /// </summary>
    public int State_Skin_Inven_Number;
    public int State_Skin_Top;

    public UISprite[] Sprite_Skin_Frame;

    public int[] Data_Skin = new int[7];
    public GameObject OB_STAR;
    public GameObject BTN_EQUIP;
    public GameObject BTN_EQUIPPED;
    public GameObject BTN_LOCKED;

    public UISprite[] Sprite_Mix_Skin = new UISprite[4];
    public UISprite[] Sprite_Mix_Skin_Flame = new UISprite[4];
    public GameObject[] Ob_Mix_Star = new GameObject[4];
    public GameObject[] Ob_None = new GameObject[4];
    /// <summary>
    /// Slot contents for the four-skin mix as skin ids; 0 marks an empty slot, and any 0 clears
    /// Can_Mix_Skin.
    /// </summary>
    public int[] Input_Skin = new int[4];
    public UISprite Sprite_Btn_Mix;
    public bool Can_Mix_Skin = true;
    /// <summary>
    /// Star tier the mix panels work on: UI_3_1_2_IN_STATE plus one. The mix actions read it
    /// without recomputing, so they use the value from the last SetData call.
    /// </summary>
    [HideInInspector]
    public int Now_Star = 1;

    public UISprite[] Sprite_Mix_Skin_20 = new UISprite[20];
    public UISprite[] Sprite_Mix_Skin_Flame_20 = new UISprite[20];
    public GameObject[] Ob_Mix_Star_20 = new GameObject[20];
    public GameObject[] Ob_None_20 = new GameObject[20];
    public int[] Input_Skin_20 = new int[20];
    public UISprite Sprite_Btn_Mix_20;
    public bool Can_Mix_Skin_20 = true;

    /// <summary>
    /// 44 slots despite the 55 in the name; this panel shows only a filled count, not per-slot
    /// icons.
    /// </summary>
    public int[] Input_Skin_55 = new int[44];
    public UISprite Sprite_Mix_Skin_Flame_55;
    public GameObject Ob_Mix_Star_55;
    public bool Can_Mix_Skin_55 = true;
    public UILabel Label_mix_55;
    public UISprite Sprite_Btn_Mix_55;

    public int[] Input_Skin_220 = new int[220];
    public UISprite Sprite_Mix_Skin_Flame_220;
    public GameObject Ob_Mix_Star_220;
    public bool Can_Mix_Skin_220 = true;
    public UILabel Label_mix_220;
    public UISprite Sprite_Btn_Mix_220;

    /// <summary>
    /// Scratch copies indexed by skin id: star rating and remaining owned count. Index 0 is never
    /// filled or scanned, so ids 1 to 199 are the candidates and 0 can stand for an empty slot.
    /// </summary>
    public int[] Skin_Star_ins = new int[200];
    public int[] Skin_Have_ins = new int[200];

   /// <summary>
   /// Can_Mix_Skin starts true and any empty slot clears it, so the mix button is full alpha only
   /// when all four slots hold a skin.
   /// </summary>
   public void SetUI_Mix()
    {
        SetData_Mix_Data();

        Can_Mix_Skin = true;
        for(int i = 0; i<4; i++)
        {
            if(Input_Skin[i] != 0)
            {
                Sprite_Mix_Skin[i].gameObject.SetActive(true);
                Sprite_Mix_Skin_Flame[i].color = Color.green;
                Sprite_Mix_Skin[i].spriteName = "c_" + Input_Skin[i];
                Ob_None[i].SetActive(false);

                int s_num = DataTableManager.Instance.refSkin[Input_Skin[i]].S_STAR;
                Ob_Mix_Star[i].SetActive(true);
                Ob_Mix_Star[i].SendMessage("SetStar", s_num, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                Sprite_Mix_Skin[i].gameObject.SetActive(false);
                Sprite_Mix_Skin_Flame[i].color = Color.gray;
                Ob_None[i].SetActive(true);
                Ob_Mix_Star[i].SetActive(false);
                Can_Mix_Skin = false;
            }
        }

        if (Can_Mix_Skin) { Sprite_Btn_Mix.alpha = 1.0f; }
        else { Sprite_Btn_Mix.alpha = 0.3f; }
    }

    /// <summary>
    /// Fills each slot with the lowest skin id of the current star that still has an unassigned
    /// copy, counting that copy down. At star 2, owning skin 5 twice and skin 9 once, the slots
    /// become 5, 5, 9, 0, and the final 0 blocks mixing. The inner loop keeps scanning after a hit,
    /// but have_skin stops a second pick.
    /// </summary>
    void SetData_Mix_Data()
    {
        Now_Star = GameScript_UI.instance.UI_3_1_2_IN_STATE + 1;
      

        // Refilled on every call, so counts decremented by a previous pass are restored before
        // slots are reassigned.
        for(int i = 1; i<Skin_Have_ins.Length; i++)
        {
            Skin_Star_ins[i] = DataTableManager.Instance.refSkin[i].S_STAR;
            Skin_Have_ins[i] = Singleton<DataManager>.Instance.gameData.Skin_Have[i];
        }

        for (int i = 0; i < 4; i++)
        {
            bool have_skin = false;

            for (int j = 1; j < Skin_Have_ins.Length; j++)
            {
                if (Skin_Star_ins[j] == (Now_Star) && Skin_Have_ins[j] > 0 && !(have_skin))
                {
                    Input_Skin[i] = j;
                    Skin_Have_ins[j]--;
                    have_skin = true;
                }
                
            }

            if( !(have_skin) )
            {
                Input_Skin[i] = 0;
            }
        }
    }

    /// <summary>
    /// Clears the four slots and disables mixing; Start calls this, so the mix action stays inert
    /// until SetUI_Mix runs.
    /// </summary>
    public void SetUI_Mix_Reset()
    {
        for (int i = 0; i < 4; i++)
        {
            Sprite_Mix_Skin[i].gameObject.SetActive(false);
            Sprite_Mix_Skin_Flame[i].color = Color.gray;
            Ob_None[i].SetActive(true);
            Ob_Mix_Star[i].SetActive(false);
            Input_Skin[i] = 0;
        }
        Can_Mix_Skin = false;
        Sprite_Btn_Mix.alpha = 0.3f;
    }

    public void toselect_mix_in()
    {
        SetUI_Mix();
        EffectManager.instance.AudioPlay_Click(0);
    }

    /// <summary>
    /// Uses the slot ids from the last SetUI_Mix without rescanning. The result star is Now_Star
    /// plus the value from Get_Skin_Mix_Success: star 2 with a value of 1 asks Shop_Script for star
    /// 3, and the same value is passed as the second argument.
    /// </summary>
    public void toselect_mix()
    {
        if(Can_Mix_Skin)
        {
            // Each slot removes one copy, so a skin placed in two slots loses two.
            Singleton<DataManager>.Instance.gameData.Skin_Have[Input_Skin[0]]--;
            Singleton<DataManager>.Instance.gameData.Skin_Have[Input_Skin[1]]--;
            Singleton<DataManager>.Instance.gameData.Skin_Have[Input_Skin[2]]--;
            Singleton<DataManager>.Instance.gameData.Skin_Have[Input_Skin[3]]--;

            int s_success = DataBaseScript.instance.Get_Skin_Mix_Success(Now_Star);
            Shop_Script.instance.BUY_SKIN_MIX(Now_Star + s_success , s_success);

            EffectManager.instance.AudioPlay_Click(0);
        }
    }

    /// <summary>
    /// Twenty-slot version of SetUI_Mix, with the same fill and all-slots-filled rule.
    /// </summary>
    public void SetUI_Mix_20()
    {
        SetData_Mix_Data_20();

        Can_Mix_Skin_20 = true;
        for (int i = 0; i < 20; i++)
        {
            if (Input_Skin_20[i] != 0)
            {
                Sprite_Mix_Skin_20[i].gameObject.SetActive(true);
                Sprite_Mix_Skin_Flame_20[i].color = Color.green;
                Sprite_Mix_Skin_20[i].spriteName = "c_" + Input_Skin_20[i];
                Ob_None_20[i].SetActive(false);

                int s_num = DataTableManager.Instance.refSkin[Input_Skin_20[i]].S_STAR;
                Ob_Mix_Star_20[i].SetActive(true);
                Ob_Mix_Star_20[i].SendMessage("SetStar", s_num, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                Sprite_Mix_Skin_20[i].gameObject.SetActive(false);
                Sprite_Mix_Skin_Flame_20[i].color = Color.gray;
                Ob_None_20[i].SetActive(true);
                Ob_Mix_Star_20[i].SetActive(false);
                Can_Mix_Skin_20 = false;
            }
        }

        if (Can_Mix_Skin_20) { Sprite_Btn_Mix_20.alpha = 1.0f; }
        else { Sprite_Btn_Mix_20.alpha = 0.3f; }
    }

    void SetData_Mix_Data_20()
    {
        Now_Star = GameScript_UI.instance.UI_3_1_2_IN_STATE + 1;


        for (int i = 1; i < Skin_Have_ins.Length; i++)
        {
            Skin_Star_ins[i] = DataTableManager.Instance.refSkin[i].S_STAR;
            Skin_Have_ins[i] = Singleton<DataManager>.Instance.gameData.Skin_Have[i];
        }

        for (int i = 0; i < 20; i++)
        {
            bool have_skin = false;

            for (int j = 1; j < Skin_Have_ins.Length; j++)
            {
                if (Skin_Star_ins[j] == (Now_Star) && Skin_Have_ins[j] > 0 && !(have_skin))
                {
                    Input_Skin_20[i] = j;
                    Skin_Have_ins[j]--;
                    have_skin = true;
                }

            }

            if (!(have_skin))
            {
                Input_Skin_20[i] = 0;
            }
        }
    }

    public void SetUI_Mix_Reset_20()
    {
        for (int i = 0; i < 20; i++)
        {
            Sprite_Mix_Skin_20[i].gameObject.SetActive(false);
            Sprite_Mix_Skin_Flame_20[i].color = Color.gray;
            Ob_None_20[i].SetActive(true);
            Ob_Mix_Star_20[i].SetActive(false);
            Input_Skin_20[i] = 0;
        }
        Can_Mix_Skin_20 = false;
        Sprite_Btn_Mix_20.alpha = 0.3f;
    }

    public void toselect_mix_in_20()
    {
        SetUI_Mix_20();
        EffectManager.instance.AudioPlay_Click(0);
    }

    /// <summary>
    /// Consumes all twenty slotted skins and passes only the star to BUY_SKIN_MIX_5X.
    /// </summary>
    public void toselect_mix_20()
    {
        if (Can_Mix_Skin_20)
        {
            for(int i = 0; i<20; i++)
            {
                Singleton<DataManager>.Instance.gameData.Skin_Have[Input_Skin_20[i]]--;
            }
               
            Shop_Script.instance.BUY_SKIN_MIX_5X(Now_Star);

            EffectManager.instance.AudioPlay_Click(0);
        }
    }

    /// <summary>
    /// Counts filled slots for the "have / 44" label, then colours label and frame green when all
    /// 44 are filled and red otherwise.
    /// </summary>
    public void SetUI_Mix_55()
    {
        SetData_Mix_Data_55();

        Can_Mix_Skin_55 = true;
        int have = 0;

        // This local shadows the Now_Star field with the same value, so the star icon shows the
        // tier SetData_Mix_Data_55 just used.
        int Now_Star = GameScript_UI.instance.UI_3_1_2_IN_STATE + 1;

        for (int i = 0; i < 44; i++)
        {
            if (Input_Skin_55[i] != 0)
            {
                have++;
            }
            else
            {
                Can_Mix_Skin_55 = false;
            }
        }
        Ob_Mix_Star_55.SetActive(true);
        Ob_Mix_Star_55.SendMessage("SetStar", Now_Star, SendMessageOptions.DontRequireReceiver);

        Label_mix_55.text = "" + have + " / " + (44);
        if (Can_Mix_Skin_55) 
        { 
            Sprite_Btn_Mix_55.alpha = 1.0f;
            Label_mix_55.color = Color.green;
            Sprite_Mix_Skin_Flame_55.color = Color.green;
        }
        else 
        { 
            Sprite_Btn_Mix_55.alpha = 0.3f;
            Label_mix_55.color = Color.red;
            Sprite_Mix_Skin_Flame_55.color = Color.red;
        }
    }

    void SetData_Mix_Data_55()
    {
        Now_Star = GameScript_UI.instance.UI_3_1_2_IN_STATE + 1;


        for (int i = 1; i < Skin_Have_ins.Length; i++)
        {
            Skin_Star_ins[i] = DataTableManager.Instance.refSkin[i].S_STAR;
            Skin_Have_ins[i] = Singleton<DataManager>.Instance.gameData.Skin_Have[i];
        }

        for (int i = 0; i < 44; i++)
        {
            bool have_skin = false;

            for (int j = 1; j < Skin_Have_ins.Length; j++)
            {
                if (Skin_Star_ins[j] == (Now_Star) && Skin_Have_ins[j] > 0 && !(have_skin))
                {
                    Input_Skin_55[i] = j;
                    Skin_Have_ins[j]--;
                    have_skin = true;
                }

            }

            if (!(have_skin))
            {
                Input_Skin_55[i] = 0;
            }
        }
    }

    /// <summary>
    /// Resets to a neutral white "0 / 44" state, distinct from the red SetUI_Mix_55 shows for an
    /// incomplete set.
    /// </summary>
    public void SetUI_Mix_Reset_55()
    {
        for (int i = 0; i < 44; i++)
        {
            Input_Skin_55[i] = 0;
        }
        Label_mix_55.color = Color.white;
        Sprite_Mix_Skin_Flame_55.color = Color.white;
        Ob_Mix_Star_55.SetActive(false);
        Label_mix_55.text = "0 / 44";
        Can_Mix_Skin_55 = false;
        Sprite_Btn_Mix_55.alpha = 0.3f;
    }

    public void toselect_mix_in_55()
    {
        SetUI_Mix_55();
        EffectManager.instance.AudioPlay_Click(0);
    }

    public void toselect_mix_55()
    {
        if (Can_Mix_Skin_55)
        {
            for (int i = 0; i < 44; i++)
            {
                Singleton<DataManager>.Instance.gameData.Skin_Have[Input_Skin_55[i]]--;
            }

            Shop_Script.instance.BUY_SKIN_MIX_11X(Now_Star);

            EffectManager.instance.AudioPlay_Click(0);
        }
    }

    /// <summary>
    /// Same counting scheme as SetUI_Mix_55, over 220 slots and a "have / 220" label.
    /// </summary>
    public void SetUI_Mix_220()
    {
        SetData_Mix_Data_220();

        Can_Mix_Skin_220 = true;
        int have = 0;

        int Now_Star = GameScript_UI.instance.UI_3_1_2_IN_STATE + 1;

        for (int i = 0; i < 220; i++)
        {
            if (Input_Skin_220[i] != 0)
            {
                have++;
            }
            else
            {
                Can_Mix_Skin_220 = false;
            }
        }
        Ob_Mix_Star_220.SetActive(true);
        Ob_Mix_Star_220.SendMessage("SetStar", Now_Star, SendMessageOptions.DontRequireReceiver);

        Label_mix_220.text = "" + have + " / " + (220);
        if (Can_Mix_Skin_220)
        {
            Sprite_Btn_Mix_220.alpha = 1.0f;
            Label_mix_220.color = Color.green;
            Sprite_Mix_Skin_Flame_220.color = Color.green;
        }
        else
        {
            Sprite_Btn_Mix_220.alpha = 0.3f;
            Label_mix_220.color = Color.red;
            Sprite_Mix_Skin_Flame_220.color = Color.red;
        }
    }

    void SetData_Mix_Data_220()
    {
        Now_Star = GameScript_UI.instance.UI_3_1_2_IN_STATE + 1;


        for (int i = 1; i < Skin_Have_ins.Length; i++)
        {
            Skin_Star_ins[i] = DataTableManager.Instance.refSkin[i].S_STAR;
            Skin_Have_ins[i] = Singleton<DataManager>.Instance.gameData.Skin_Have[i];
        }

        for (int i = 0; i < 220; i++)
        {
            bool have_skin = false;

            for (int j = 1; j < Skin_Have_ins.Length; j++)
            {
                if (Skin_Star_ins[j] == (Now_Star) && Skin_Have_ins[j] > 0 && !(have_skin))
                {
                    Input_Skin_220[i] = j;
                    Skin_Have_ins[j]--;
                    have_skin = true;
                }

            }

            if (!(have_skin))
            {
                Input_Skin_220[i] = 0;
            }
        }
    }

    public void SetUI_Mix_Reset_220()
    {
        for (int i = 0; i < 220; i++)
        {
            Input_Skin_220[i] = 0;
        }
        Label_mix_220.color = Color.white;
        Sprite_Mix_Skin_Flame_220.color = Color.white;
        Ob_Mix_Star_220.SetActive(false);
        Label_mix_220.text = "0 / 220";
        Can_Mix_Skin_220 = false;
        Sprite_Btn_Mix_220.alpha = 0.3f;
    }

    public void toselect_mix_in_220()
    {
        SetUI_Mix_220();
        EffectManager.instance.AudioPlay_Click(0);
    }

    /// <summary>
    /// Consumes all 220 slotted skins, then passes the star to BUY_SKIN_MIX_55X.
    /// </summary>
    public void toselect_mix_220()
    {
        if (Can_Mix_Skin_220)
        {
            for (int i = 0; i < 220; i++)
            {
                Singleton<DataManager>.Instance.gameData.Skin_Have[Input_Skin_220[i]]--;
            }

            Shop_Script.instance.BUY_SKIN_MIX_55X(Now_Star);

            EffectManager.instance.AudioPlay_Click(0);
        }
    }

    /// <summary>
    /// The equipped slots are read here, before any Start runs, and the preview opens on the
    /// player's own skin.
    /// </summary>
    void Awake()
    {
        instance = this;

        Equiped_Skin[0] = Singleton<DataManager>.Instance.gameData.Skin_Equiped;
        Equiped_Skin[1] = Singleton<DataManager>.Instance.gameData.Friend_Equiped[0];
        Equiped_Skin[2] = Singleton<DataManager>.Instance.gameData.Friend_Equiped[1];

        State_Skin_Inven_Number = Equiped_Skin[0];
    }

	void Start () 
    {
        SetUI_Skin();

        SetUI_Mix_Reset();
	}

    /// <summary>
    /// Turning UI_INVEN off and on again makes Unity run OnDisable and then OnEnable on its
    /// components, re-running their enable-time setup.
    /// </summary>
    public void SetUI_ON_OFF_UI()
    {
        UI_INVEN.SetActive(false);
        UI_INVEN.SetActive(true);
    }

    void select_skin(int s_skin_numb_)
    {
        State_Skin_Inven_Number = s_skin_numb_;
        SetUI_Skin();
        EffectManager.instance.AudioPlay_Click(0);
    }

    /// <summary>
    /// Writes the previewed skin into slot State_Skin_Top. If the skin already sits in another
    /// slot, that slot receives the skin the target slot held, so no skin is equipped twice. Slots
    /// 3, 7, 9 with target 0 and preview 7 become 7, 3, 9; a skin already in the target slot writes
    /// the same value back.
    /// </summary>
    void toequip_skin()
    {
        bool State_Dul = false;
        int Dul_Number = 0;
        int Number_Up = 0;
        for (int i = 0; i < 3; i++)
        {
            if (Equiped_Skin[i] == State_Skin_Inven_Number)
            {
                State_Dul = true;
                Dul_Number = i;
                // Read before the target slot is overwritten below, so it holds the outgoing skin.
                Number_Up = Equiped_Skin[State_Skin_Top];
            }
        }

        Equiped_Skin[State_Skin_Top] = State_Skin_Inven_Number;
        if (State_Dul)
        {
            Equiped_Skin[Dul_Number] = Number_Up;
        }

        // After persisting, the preview, every PLAYER_OB and the passive abilities are refreshed
        // from the new slots.
        Singleton<DataManager>.Instance.gameData.Skin_Equiped = Equiped_Skin[0];
        Singleton<DataManager>.Instance.gameData.Friend_Equiped[0] = Equiped_Skin[1];
        Singleton<DataManager>.Instance.gameData.Friend_Equiped[1] = Equiped_Skin[2];
        GameScript_GSM.instance.PlayerData_Save();

        SetUI_Skin();

        for (int i = 0; i < PLAYER_OB.Length; i++)
        {
            PLAYER_OB[i].SendMessage("SetPlayerSkinData" , SendMessageOptions.DontRequireReceiver);
        }

        GameScript_GSM.instance.Set_Ability_Passive();
    }

    /// <summary>
    /// Skins flagged in Skin_Bool show Equip or Equipped, depending on whether the target slot
    /// already holds them. Other skins show Locked, and their preview icon is tinted black further
    /// down.
    /// </summary>
    public void SetUI_Skin()
    {
        if (Singleton<DataManager>.Instance.gameData.Skin_Bool[State_Skin_Inven_Number])
        {
            if (Equiped_Skin[State_Skin_Top] == State_Skin_Inven_Number)
            {
                BTN_EQUIP.SetActive(false);
                BTN_EQUIPPED.SetActive(true);
            }
            else
            {
                BTN_EQUIP.SetActive(true);
                BTN_EQUIPPED.SetActive(false);
            }

            BTN_LOCKED.SetActive(false);
        }
        else
        {
            BTN_EQUIP.SetActive(false);
            BTN_EQUIPPED.SetActive(false);
            BTN_LOCKED.SetActive(true);
        }

        int s_num = DataTableManager.Instance.refSkin[State_Skin_Inven_Number].S_STAR;
        OB_STAR.SendMessage("SetStar", s_num, SendMessageOptions.DontRequireReceiver);

        // S_NAME is an index into the skin name table, not the text; the name and both frames take
        // the star colour.
        int s_index = DataTableManager.Instance.refSkin[State_Skin_Inven_Number].S_NAME;
        Label_Skin_Name.text = "" + DataTableManager.Instance.GetSkinName(s_index);
        Label_Skin_Name.color = DataBaseScript.instance.Get_Color_Star(s_num);

        Sprite_Skin_Frame[0].color = DataBaseScript.instance.Get_Color_Star(s_num);
        Sprite_Skin_Frame[1].color = DataBaseScript.instance.Get_Color_Star(s_num);

        Data_Skin[0] = DataTableManager.Instance.refSkin[State_Skin_Inven_Number].S_ATTACK_SPEED;
        Data_Skin[1] = DataTableManager.Instance.refSkin[State_Skin_Inven_Number].S_BULLET;
        Data_Skin[2] = DataTableManager.Instance.refSkin[State_Skin_Inven_Number].S_RELOAD;
        Data_Skin[3] = DataTableManager.Instance.refSkin[State_Skin_Inven_Number].S_DROPITEM;
        Data_Skin[4] = DataTableManager.Instance.refSkin[State_Skin_Inven_Number].S_DROPGOLD;
        Data_Skin[5] = DataTableManager.Instance.refSkin[State_Skin_Inven_Number].S_GETEXP;
        Data_Skin[6] = DataTableManager.Instance.refSkin[State_Skin_Inven_Number].S_SP_VALUE;

        // Reload is shown with a minus sign and bullets without a percent; any nonzero stat turns
        // green below.
        Label_Data_Skin[0].text = "+" + Data_Skin[0] + "%";
        Label_Data_Skin[1].text = "+" + Data_Skin[1];
        Label_Data_Skin[2].text = "-" + Data_Skin[2] + "%";
        Label_Data_Skin[3].text = "+" + Data_Skin[3] + "%";
        Label_Data_Skin[4].text = "+" + Data_Skin[4] + "%";
        Label_Data_Skin[5].text = "+" + Data_Skin[5] + "%";
        Label_Data_Skin[6].text = "+" + Data_Skin[6] + "%";

        for (int i = 0; i < Data_Skin.Length; i++)
        {
            if (Data_Skin[i] != 0)
            { Label_Data_Skin[i].color = Color.green; }
            else { Label_Data_Skin[i].color = Color.white; }
        }

        // Icons 0 to 2 show the equipped slots and icon 3 the previewed skin, each named "c_" plus
        // the skin id.
        Sprite_Skins[0].spriteName = "c_" + Equiped_Skin[0];
        Sprite_Skins[1].spriteName = "c_" + Equiped_Skin[1];
        Sprite_Skins[2].spriteName = "c_" + Equiped_Skin[2];
        Sprite_Skins[3].spriteName = "c_" + State_Skin_Inven_Number;

        if (Singleton<DataManager>.Instance.gameData.Skin_Bool[State_Skin_Inven_Number])
        {
            Sprite_Skins[3].color = Color.white;
        }
        else { Sprite_Skins[3].color = Color.black; }

        SetUI_ON_OFF_UI();
    }
}
