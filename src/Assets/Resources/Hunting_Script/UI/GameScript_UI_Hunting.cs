/*
 * Drives the heads-up display and result screens of a hunting round as a state machine held in
 * State_Game_Hunting. Awake puts it in state 4 (ready). Start sets up the panels for the mode
 * stored in PlayerPrefs "MODE", and a coroutine switches to state 0 after 4.5 seconds. Update
 * calls SetUI every frame, which shows the top-level panels for the current state. On first
 * reaching state 8 (clear) or 10 (over), SetUI saves once through GameScript_Hunting and fills the
 * reward panel. GameOver and GameClear each pass through a 4-second transitional state (9 or 7)
 * first, while pause and resume change Time.timeScale along with the state.
 */
using UnityEngine;
using System.Collections;

public class GameScript_UI_Hunting : MonoBehaviour
{

    /// <summary>
    /// Set in Awake to the component that woke last; it reads as null before any Awake has run.
    /// </summary>
    public static GameScript_UI_Hunting instance;
    public Animator CamAni;
    /// <summary>
    /// Set to true on the first frame SetUI handles state 8 or 10. Because SetUI runs every frame,
    /// this guard keeps the save and SetUI_Result_UI to a single run. Nothing in this class sets it
    /// back to false.
    /// </summary>
    public bool END_GAME;
    /// <summary>
    /// SetUI also handles 8 (clear results), 9 (game-over transition) and 10 (game-over results).
    /// States 2 and 3 change no panels there.
    /// </summary>
    public int State_Game_Hunting; /*0playing*/
    /* 0 playing */
    /* 1 pause   */
    /* 2 pause option  */
    /* 3 pause exit    */
    /* 4 ready game 불려진상태 */
    /* 7 game clear */

    public GameObject UI_START;
    public GameObject UI_GAME;
    public GameObject UI_PAUSE;

    public GameObject UI_OVER;
    public GameObject UI_OVER_END;

    public GameObject UI_CLEAR;
    public GameObject UI_CLEAR_END;

    public GameObject UI_REWARD;



    //UI
    public GameObject BTN_AUTO_ON;
    public GameObject BTN_AUTO_OFF;
    public UILabel Label_Auto;
    public UILabel Label_Mode;
    public UILabel Label_Stage;
    public UILabel Label_Result_Mode_Stage;
    //Btn_Skill
    public GameObject[] BTN_SKILL;

    //Hp Bar
    public UISlider Bar_Hp;
    public UILabel Label_Hp;
    float float_hp;

    //WAVE
    public GameObject WAVE_OB;

    //Time
    public GameObject TIME_OB;

    //Score
    public GameObject SCORE_OB;
    public UILabel Label_Score;

    //Bar_Wave
    public UISprite Sprite_Bar_Wave;
    /// <summary>
    /// Fill fraction Out_Enemy / Max_Enemy, written by SetUI_Bar_Wave.
    /// </summary>
    public float value_bar_wave;
    public UILabel Label_Wave;
    public GameObject[] Icon_Wave_Boss;

    //Bar_Time
    public UILabel Label_RemainTime;
    public UISprite Sprite_Bar_Time;
    float time_float;

    public GameObject OB_FENSE;

    //Fast UI
    public UILabel Label_Fast;
    public UISprite Sprite_Fast_Btn;

    public GameObject[] UI_START_1;
    public GameObject[] UI_RESULT_1;
    public GameObject[] UI_RESULT_2;

    public GameObject[] UI_RESULT_1_Over;
    public GameObject[] UI_RESULT_2_Over;
    public GameObject[] UI_RESULT_3_Over;

    //Result UI
    public UILabel Label_Score_End;
    /// <summary>
    /// Check_Input_Material packs the indices of materials with a nonzero GET_MATERIAL count into
    /// the front of this array. Index 0 is never stored there, so 0 marks an empty slot.
    /// </summary>
    public int[] mat_ins_in = new int[100];
    public GameObject[] UI_OB_REWARD_MATERIAL;
    public GameObject UI_OB_REWARD_MATERIAL_0;
    public UILabel Label_GetGold;
    public UILabel Label_GetMat_0;

    public GameObject UI_GETWEAPON;
    public GameObject UI_SPRITE_NEW;
    public GameObject UI_MATERIAL_ONOFF;

    //2X UI
    public GameObject UI_REWARD2X;
    public GameObject UI_REWARD2X_END;
    void Awake()
    {
        instance = this;
        // In state 4, SetUI shows only UI_START until WaitStart_Game moves the state to 0.
        State_Game_Hunting = 4;
    }
    // Use this for initialization
    void Start()
    {
        SetUI_Option();
        SetUI_Skill_On_Off();
        // The coroutine is started by its string name, so renaming WaitStart_Game would stop it
        // starting without any compile error.
        StartCoroutine("WaitStart_Game");

        SetUI_Hp_Bar();

        SetUI_FastUI();

        SetUI_Once();
    }

    //Each Mode UI
    void SetUI_Once()
    {
        UI_REWARD2X.SetActive(true);
        UI_REWARD2X_END.SetActive(false);

        // The mode is read from PlayerPrefs here, while the labels below use
        // GameScript_Hunting.instance.MODE. Index 1 of the result panels is used only in mode 3,
        // and index 1 of the over panels only in mode 2. A value outside 0–3 matches no case, so
        // panels stay as placed in the scene and no BGM is chosen.
        switch (PlayerPrefs.GetInt("MODE"))
        {
            case 0: //MISSION   /*미션*/
                UI_START_1[0].SetActive(true);
                UI_START_1[1].SetActive(false);
                UI_START_1[2].SetActive(false);
                UI_START_1[3].SetActive(false);

                UI_RESULT_1[0].SetActive(true);
                UI_RESULT_1[1].SetActive(false);
                UI_RESULT_2[0].SetActive(true);
                UI_RESULT_2[1].SetActive(false);

                UI_RESULT_1_Over[0].SetActive(true);
                UI_RESULT_1_Over[1].SetActive(false);
                UI_RESULT_2_Over[0].SetActive(true);
                UI_RESULT_2_Over[1].SetActive(false);
                UI_RESULT_3_Over[0].SetActive(true);
                UI_RESULT_3_Over[1].SetActive(false);

                // Only mission mode shows the wave bar; SetUI_Bar_Wave also turns it on whenever
                // it is called.
                WAVE_OB.SetActive(true);
                TIME_OB.SetActive(false);
                SCORE_OB.SetActive(false);
                OB_FENSE.SetActive(true);

                Label_Mode.text = DataBaseScript.instance.Get_Text_Name_By_Mode(GameScript_Hunting.instance.MODE);
                Label_Stage.text = "" + GameScript_Hunting.instance.STAGE;
                Label_Result_Mode_Stage.text = DataBaseScript.instance.Get_Text_Name_By_Mode(GameScript_Hunting.instance.MODE) + " " + GameScript_Hunting.instance.STAGE;

                InGameBgm.instance.SetBGM_Number(1);
                break;
            case 1: //STAGE
                UI_START_1[0].SetActive(false);
                UI_START_1[1].SetActive(true);
                UI_START_1[2].SetActive(false);
                UI_START_1[3].SetActive(false);

                UI_RESULT_1[0].SetActive(true);
                UI_RESULT_1[1].SetActive(false);
                UI_RESULT_2[0].SetActive(true);
                UI_RESULT_2[1].SetActive(false);

                UI_RESULT_1_Over[0].SetActive(true);
                UI_RESULT_1_Over[1].SetActive(false);
                UI_RESULT_2_Over[0].SetActive(true);
                UI_RESULT_2_Over[1].SetActive(false);
                UI_RESULT_3_Over[0].SetActive(true);
                UI_RESULT_3_Over[1].SetActive(false);

                WAVE_OB.SetActive(false);
                TIME_OB.SetActive(false);
                SCORE_OB.SetActive(false);
                OB_FENSE.SetActive(true);

                Label_Mode.text = DataBaseScript.instance.Get_Text_Name_By_Mode(GameScript_Hunting.instance.MODE);
                Label_Stage.text = "" + GameScript_Hunting.instance.STAGE;
                Label_Result_Mode_Stage.text = DataBaseScript.instance.Get_Text_Name_By_Mode(GameScript_Hunting.instance.MODE) + " " + GameScript_Hunting.instance.STAGE;

                InGameBgm.instance.SetBGM_Number(2);
                break;
            case 2: //UNLIMIT
                UI_START_1[0].SetActive(false);
                UI_START_1[1].SetActive(false);
                UI_START_1[2].SetActive(true);
                UI_START_1[3].SetActive(false);

                UI_RESULT_1[0].SetActive(true);
                UI_RESULT_1[1].SetActive(false);
                UI_RESULT_2[0].SetActive(true);
                UI_RESULT_2[1].SetActive(false);

                UI_RESULT_1_Over[0].SetActive(false);
                UI_RESULT_1_Over[1].SetActive(true);
                UI_RESULT_2_Over[0].SetActive(false);
                UI_RESULT_2_Over[1].SetActive(true);
                UI_RESULT_3_Over[0].SetActive(false);
                UI_RESULT_3_Over[1].SetActive(true);

                WAVE_OB.SetActive(false);
                TIME_OB.SetActive(false);
                SCORE_OB.SetActive(true);
                OB_FENSE.SetActive(true);

                Label_Mode.text = DataBaseScript.instance.Get_Text_Name_By_Mode(GameScript_Hunting.instance.MODE);
                // Unlimited mode has no stage number, so both stage labels drop it.
                Label_Stage.text = "";
                Label_Result_Mode_Stage.text = DataBaseScript.instance.Get_Text_Name_By_Mode(GameScript_Hunting.instance.MODE) + "";

                InGameBgm.instance.SetBGM_Number(3);
                break;
            case 3: //1VS1
                UI_START_1[0].SetActive(false);
                UI_START_1[1].SetActive(false);
                UI_START_1[2].SetActive(false);
                UI_START_1[3].SetActive(true);

                UI_RESULT_1[0].SetActive(false);
                UI_RESULT_1[1].SetActive(true);
                UI_RESULT_2[0].SetActive(false);
                UI_RESULT_2[1].SetActive(true);

                UI_RESULT_1_Over[0].SetActive(true);
                UI_RESULT_1_Over[1].SetActive(false);
                UI_RESULT_2_Over[0].SetActive(true);
                UI_RESULT_2_Over[1].SetActive(false);
                UI_RESULT_3_Over[0].SetActive(true);
                UI_RESULT_3_Over[1].SetActive(false);

                // 1VS1 is the only mode that hides the fence object and the HP bar.
                OB_FENSE.SetActive(false);
                WAVE_OB.SetActive(false);
                TIME_OB.SetActive(true);
                SCORE_OB.SetActive(false);
                Bar_Hp.gameObject.SetActive(false);

                Label_Mode.text = DataBaseScript.instance.Get_Text_Name_By_Mode(GameScript_Hunting.instance.MODE);
                Label_Stage.text = "";
                Label_Result_Mode_Stage.text = DataBaseScript.instance.Get_Text_Name_By_Mode(GameScript_Hunting.instance.MODE) + "";

                InGameBgm.instance.SetBGM_Number(4);
                break;
        }
    }

    /// <summary>
    /// Material 0 is skipped because it has its own row, UI_OB_REWARD_MATERIAL_0. For example,
    /// GET_MATERIAL[3]=2 and GET_MATERIAL[7]=1, with all others 0, give mat_ins_in[0]=3,
    /// mat_ins_in[1]=7 and cnt=2. GET_MATERIAL needs at least mat_ins_in.Length (100) entries.
    /// </summary>
    void Check_Input_Material()
    {
        int cnt = 0;
        for (int i = 1; i < mat_ins_in.Length; i++)
        {
            if (GameScript_Hunting.instance.GET_MATERIAL[i] != 0)
            {
                mat_ins_in[cnt] = i;
                cnt++;
            }
        }
    }

    /// <summary>
    /// Doubles gold and all 100 material counts in place on GameScript_Hunting, then redraws the
    /// same reward rows as SetUI_Result_UI. Each call doubles the current values again, so 5 gold
    /// becomes 10 and then 20.
    /// </summary>
    public void SetUI_Result_UI_2X()
    {
        GameScript_Hunting.instance.GET_GOLD *= 2;
        for (int i = 0; i < 100; i++)
        {
            GameScript_Hunting.instance.GET_MATERIAL[i] *= 2;
        }

        Check_Input_Material();

        // Slot i is shown when mat_ins_in[i] holds a material index. UI_OB_REWARD_MATERIAL must
        // not be longer than mat_ins_in.
        for (int i = 0; i < UI_OB_REWARD_MATERIAL.Length; i++)
        {
            if (mat_ins_in[i] != 0)
            {
                UI_OB_REWARD_MATERIAL[i].SetActive(true);
            }
            else
            {
                UI_OB_REWARD_MATERIAL[i].SetActive(false);
            }
        }
        Label_GetGold.text = "+" + GameScript_Hunting.instance.GET_GOLD;
        Label_GetMat_0.text = "+" + GameScript_Hunting.instance.GET_MATERIAL[0];

        if (GameScript_Hunting.instance.GET_MATERIAL[0] == 0)
        {
            UI_OB_REWARD_MATERIAL_0.SetActive(false);
        }
        else
        {
            UI_OB_REWARD_MATERIAL_0.SetActive(true);
        }

        if (GameScript_Hunting.instance.weapon_get_bool)
        {
            UI_GETWEAPON.SetActive(true);
        }
        else
        {
            UI_GETWEAPON.SetActive(false);
        }

        // Swaps the 2X offer for its finished state.
        UI_REWARD2X.SetActive(false);
        UI_REWARD2X_END.SetActive(true);

        // Turning the object off and on makes Unity run OnDisable and OnEnable on the components
        // under it, so any that read the counts when enabled pick up the doubled values.
        UI_MATERIAL_ONOFF.SetActive(false);
        UI_MATERIAL_ONOFF.SetActive(true);
    }

    /// <summary>
    /// Called once from SetUI in state 8 or 10, after Clear_Save or Over_Save.
    /// </summary>
    public void SetUI_Result_UI()
    {
        Check_Input_Material();

        for (int i = 0; i < UI_OB_REWARD_MATERIAL.Length; i++)
        {
            if (mat_ins_in[i] != 0)
            {
                UI_OB_REWARD_MATERIAL[i].SetActive(true);
            }
            else
            {
                UI_OB_REWARD_MATERIAL[i].SetActive(false);
            }
        }
        Label_GetGold.text = "+" + GameScript_Hunting.instance.GET_GOLD;
        Label_GetMat_0.text = "+" + GameScript_Hunting.instance.GET_MATERIAL[0];

        if (GameScript_Hunting.instance.GET_MATERIAL[0] == 0)
        {
            UI_OB_REWARD_MATERIAL_0.SetActive(false);
        }
        else
        {
            UI_OB_REWARD_MATERIAL_0.SetActive(true);
        }

        if (GameScript_Hunting.instance.weapon_get_bool)
        {
            UI_GETWEAPON.SetActive(true);
        }
        else
        {
            UI_GETWEAPON.SetActive(false);
        }
    }



    public void SetUI_Result_New()
    {
        UI_SPRITE_NEW.SetActive(true);
    }

    /// <summary>
    /// WaitForSeconds counts scaled time. After 4.5 seconds the round enters state 0,
    /// GameScript_Hunting is activated with Start_Active_F_R(true), and the camera animator gets
    /// the "start_game" trigger.
    /// </summary>
    IEnumerator WaitStart_Game()
    {
        yield return new WaitForSeconds(4.5f);
        State_Game_Hunting = 0;
        GameScript_Hunting.instance.Start_Active_F_R(true);
        CamAni.SetTrigger("start_game");
    }

    /// <summary>
    /// Maps the "fastmove" pref to a speed multiplier: 0→1, 1→2, 2→4, 3→5. Any other value leaves
    /// the label, the colour and Player_X_Speed unchanged.
    /// </summary>
    void SetUI_FastUI()
    {
        switch (PlayerPrefs.GetInt("fastmove"))
        {
            case 0: Label_Fast.text = "1X"; Sprite_Fast_Btn.color = Color.white; Mission_Manager.instance.Player_X_Speed = 1; break;
            case 1: Label_Fast.text = "2X"; Sprite_Fast_Btn.color = Color.green; Mission_Manager.instance.Player_X_Speed = 2; break;
            case 2: Label_Fast.text = "4X"; Sprite_Fast_Btn.color = Color.red; Mission_Manager.instance.Player_X_Speed = 4; break;
            case 3: Label_Fast.text = "5X"; Sprite_Fast_Btn.color = Color.magenta; Mission_Manager.instance.Player_X_Speed = 5; break;
        }
    }

    /// <summary>
    /// Cycles "fastmove" through 0→1→2→3→0, and any other stored value restarts at 0. It then
    /// redraws the button so the label matches the new speed.
    /// </summary>
    void tofast()
    {
        switch (PlayerPrefs.GetInt("fastmove"))
        {
            case 0: PlayerPrefs.SetInt("fastmove", 1); break;
            case 1: PlayerPrefs.SetInt("fastmove", 2); break;
            case 2: PlayerPrefs.SetInt("fastmove", 3); break;
            case 3: PlayerPrefs.SetInt("fastmove", 0); break;

            default: PlayerPrefs.SetInt("fastmove", 0); break;
        }

        SetUI_FastUI();
    }

    public void SetUI_Bar_Wave()
    {
        WAVE_OB.SetActive(true);

        // The three boss icons match the fixed total of three waves shown in the label below.
        for (int i = 0; i < 3; i++)
        {
            if (Mission_Manager.instance.BOSS_BOOL[i])
            {
                Icon_Wave_Boss[i].SetActive(true);
            }
            else
            {
                Icon_Wave_Boss[i].SetActive(false);
            }
        }

        // Both operands are cast to float, so 15 out of 60 gives a fill of 0.25. If Max_Enemy is
        // 0, float division gives NaN or infinity instead of throwing.
        value_bar_wave = (float)Mission_Manager.instance.Out_Enemy / (float)Mission_Manager.instance.Max_Enemy;
        Sprite_Bar_Wave.fillAmount = value_bar_wave;

        // Now_Wave counts from zero, so a value of 1 shows "WAVE 2/3".
        Label_Wave.text = "WAVE " + (Mission_Manager.instance.Now_Wave + 1) + "/" + 3;
    }

    /// <summary>
    /// Button i is shown only when Skill_Unlock[i] is true, so Skill_Unlock needs at least
    /// BTN_SKILL.Length entries.
    /// </summary>
    public void SetUI_Skill_On_Off()
    {


        for (int i = 0; i < BTN_SKILL.Length; i++)
        {
            if (Singleton<DataManager>.Instance.gameData.Skill_Unlock[i])
            {
                BTN_SKILL[i].SetActive(true);
            }
            else
            {
                BTN_SKILL[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// For example, Time_EventMode 60 and Time_Stream_EventMode 15.2 give the label "44", because
    /// the int cast truncates 44.8, and a fill of 44.8 / 60 ≈ 0.75.
    /// </summary>
    void SetUI_EventMode()
    {
        Label_RemainTime.text = "" + (int)(Mission_Manager.instance.Time_EventMode - Mission_Manager.instance.Time_Stream_EventMode);
        time_float = (Mission_Manager.instance.Time_EventMode - Mission_Manager.instance.Time_Stream_EventMode) / Mission_Manager.instance.Time_EventMode;
        Sprite_Bar_Time.fillAmount = time_float;
    }

    /// <summary>
    /// Runs every frame in mode 2, so the end-screen score always holds the latest kill count when
    /// the result panel opens.
    /// </summary>
    void SetUI_UnlimitMode()
    {
        Label_Score.text = "" + Mission_Manager.instance.Killed_Enemy;
        Label_Score_End.text = "" + Mission_Manager.instance.Killed_Enemy;

    }




    /// <summary>
    /// Runs every frame from Update. The mode here comes from Mission_Manager.instance.MODE, not
    /// from the PlayerPrefs value used in SetUI_Once.
    /// </summary>
    void SetUI()
    {
        if (Mission_Manager.instance.MODE == 2)
        {
            SetUI_UnlimitMode();
        }

        if (Mission_Manager.instance.MODE == 3)
        {
            SetUI_EventMode();
        }

        // Each case shows exactly one top-level panel, except states 8 and 10, which add
        // UI_REWARD.
        switch (State_Game_Hunting)
        {
            case 0:
                UI_START.SetActive(false);
                UI_GAME.SetActive(true);
                UI_PAUSE.SetActive(false);

                UI_OVER.SetActive(false);
                UI_OVER_END.SetActive(false);

                UI_CLEAR.SetActive(false);
                UI_CLEAR_END.SetActive(false);

                UI_REWARD.SetActive(false);
                break;
            case 1:
                UI_START.SetActive(false);
                UI_GAME.SetActive(false);
                UI_PAUSE.SetActive(true);

                UI_OVER.SetActive(false);
                UI_OVER_END.SetActive(false);

                UI_CLEAR.SetActive(false);
                UI_CLEAR_END.SetActive(false);

                UI_REWARD.SetActive(false);
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                UI_START.SetActive(true);
                UI_GAME.SetActive(false);
                UI_PAUSE.SetActive(false);

                UI_OVER.SetActive(false);
                UI_OVER_END.SetActive(false);

                UI_CLEAR.SetActive(false);
                UI_CLEAR_END.SetActive(false);

                UI_REWARD.SetActive(false);
                break;
            case 7:
                UI_START.SetActive(false);
                UI_GAME.SetActive(false);
                UI_PAUSE.SetActive(false);

                UI_OVER.SetActive(false);
                UI_OVER_END.SetActive(false);

                UI_CLEAR.SetActive(true);
                UI_CLEAR_END.SetActive(false);

                UI_REWARD.SetActive(false);
                break;
            case 8:
                UI_START.SetActive(false);
                UI_GAME.SetActive(false);
                UI_PAUSE.SetActive(false);

                UI_OVER.SetActive(false);
                UI_OVER_END.SetActive(false);

                UI_CLEAR.SetActive(false);
                UI_CLEAR_END.SetActive(true);

                UI_REWARD.SetActive(true);
                // Saving and filling the reward rows happen once; later frames in state 8 only
                // re-toggle the panels.
                if (!END_GAME)
                {
                    END_GAME = true;
                    GameScript_Hunting.instance.Clear_Save();
                    SetUI_Result_UI();
                }
                break;
            case 9:
                UI_START.SetActive(false);
                UI_GAME.SetActive(false);
                UI_PAUSE.SetActive(false);


                UI_OVER.SetActive(true);
                UI_OVER_END.SetActive(false);

                UI_CLEAR.SetActive(false);
                UI_CLEAR_END.SetActive(false);

                UI_REWARD.SetActive(false);
                break;
            case 10:
                UI_START.SetActive(false);
                UI_GAME.SetActive(false);
                UI_PAUSE.SetActive(false);

                UI_OVER.SetActive(false);
                UI_OVER_END.SetActive(true);

                UI_CLEAR.SetActive(false);
                UI_CLEAR_END.SetActive(false);

                UI_REWARD.SetActive(true);
                if (!END_GAME)
                {
                    END_GAME = true;
                    // Same one-time guard as state 8, but the game-over save is used.
                    GameScript_Hunting.instance.Over_Save();
                    SetUI_Result_UI();
                }
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        SetUI();
        Check_BackBtn();
    }

    void Check_BackBtn()
    {
        // Escape toggles between playing and paused, and is ignored in every other state.
        if (Input.GetKeyDown(KeyCode.Escape) && State_Game_Hunting == 0)
        {
            topause();
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && State_Game_Hunting == 1)
        {
            toresume();
        }
    }
    /// <summary>
    /// Unity passes false when the app resumes, so a round that was playing comes back paused; one
    /// already paused stays paused.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
        }
        else
        {
            if (State_Game_Hunting == 0)
            {
                topause();
            }
        }

    }

    //Each UIButton
    void Btn_toauto()
    {
        // Any value other than 0 counts as on, so the toggle always writes 0 or 1.
        if (PlayerPrefs.GetInt("autooff") == 0)
        {
            PlayerPrefs.SetInt("autooff", 1);
        }
        else
        {
            PlayerPrefs.SetInt("autooff", 0);
        }
        SetUI_Option();
    }

    public void SetUI_Hp_Bar()
    {
        // For example, Player_Hp 30 and Max_Hp 120 give a bar value of 0.25 and the label
        // "30/120".
        float_hp = (float)GameScript_Hunting.instance.Player_Hp / (float)GameScript_Hunting.instance.Max_Hp;
        Bar_Hp.value = float_hp;
        Label_Hp.text = GameScript_Hunting.instance.Player_Hp + "/" + GameScript_Hunting.instance.Max_Hp;
    }

    void SetUI_Option()
    {
        // "autooff" 0 shows the OFF button with a white label; any other value shows the ON button
        // with a green label.
        if (PlayerPrefs.GetInt("autooff") == 0)
        {
            BTN_AUTO_ON.SetActive(false);
            BTN_AUTO_OFF.SetActive(true);
            Label_Auto.color = Color.white;
        }
        else
        {
            BTN_AUTO_ON.SetActive(true);
            BTN_AUTO_OFF.SetActive(false);
            Label_Auto.color = Color.green;
        }
    }

    void topause()
    {
        // A timeScale of 0 also stops the WaitForSeconds waits in WaitStart_Game, WaitGameOver and
        // WaitGameClear until the game resumes.
        Time.timeScale = 0;
        State_Game_Hunting = 1;
    }

    void toresume()
    {
        Time.timeScale = 1;
        State_Game_Hunting = 0;
    }

    void togiveup()
    {
        // The time scale is restored first because giving up normally happens while paused at 0.
        // Without it, WaitGameOver's scaled 4-second wait would never finish, and state 10 would
        // never be reached.
        Time.timeScale = 1;
        GameOver();
    }

    public void GameOver()
    {
        // Accepted only while playing or paused. StartCoroutine runs WaitGameOver up to its first
        // yield at once, so the state is already 9 when the call returns, and later calls are
        // ignored.
        if (State_Game_Hunting == 0 || State_Game_Hunting == 1)
        {
            GameScript_Hunting.instance.Death_All();
            StartCoroutine("WaitGameOver");
            // Called after the coroutine starts, so by this point the state is already 9.
            GameScript_Hunting.instance.Start_Active_F_R(false);
        }
    }

    /// <summary>
    /// Mirrors WaitGameClear for the game-over path: state 9 for 4 scaled seconds, then music off
    /// and state 10.
    /// </summary>
    IEnumerator WaitGameOver()
    {
        State_Game_Hunting = 9;
        yield return new WaitForSeconds(4);
        InGameBgm.instance.OFFBGM();

        State_Game_Hunting = 10;
    }

    public void GameClear()
    {
        // Only a running round can be cleared. A paused round, or one already ending, ignores the
        // call.
        if (State_Game_Hunting == 0)
        {
            StartCoroutine("WaitGameClear");
            GameScript_Hunting.instance.Start_Active_F_R(false);
        }
    }

    /// <summary>
    /// Shows UI_CLEAR for 4 scaled seconds, turns the music off, then enters state 8, where SetUI
    /// saves and opens the rewards.
    /// </summary>
    IEnumerator WaitGameClear()
    {
        State_Game_Hunting = 7;
        yield return new WaitForSeconds(4);
        InGameBgm.instance.OFFBGM();

        State_Game_Hunting = 8;
    }

    void toexit()
    {
        // Loads the scene by name, so the scene must exist in the build settings under exactly
        // this name.
        Application.LoadLevel("5_Loading_tolobby");
    }

    void toreward2x()
    {
        // When INAPP[4] is 0 the doubled reward goes through the rewarded-video call. Otherwise
        // Save_Result_Data_2x is called directly with no video.
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
        {
            UnityAds_GSUR.instance.ViewViedeo_Reward_2x();
        }
        else
        {
            GameScript_Hunting.instance.Save_Result_Data_2x();
        }
    }
}
