/*
 * Sets up and runs one play session for the mode and stage read from PlayerPrefs. Awake loads that
 * mode's settings, either from DataTableManager stage rows or from fixed values, then shows the
 * matching map and obstacle set. Each frame, Update does one of two things: in hunting and
 * base-defense modes it advances a spawn timer scaled by Player_X_Speed and spawns an enemy each
 * time the timer passes a jittered interval; in event mode it counts down a fixed duration
 * instead. Spawned enemies get their table index and level through SendMessage. Die_Monster is
 * called back on each kill to update the counters and call GameClear on GameScript_UI_Hunting.
 */
using System;
using UnityEngine;

public class Mission_Manager : MonoBehaviour
{
	/// <summary>
	/// Static access point, assigned in Awake; if several instances exist, the last one to wake
	/// replaces it.
	/// </summary>
	public static Mission_Manager instance;
    public GameObject[] OB_ENEMY;
    public GameObject[] OB_BOSS;
    public GameObject[] OB_BOSS_RAID;
    public GameObject[] OB_BOSS_EVNET;
    public GameObject[] OB_BOSS_EVENT_EGG;
    public GameObject[] OB_BOSS_EVENT_ORBS;
    public GameObject[] OB_MAP;
    public GameObject[] OB_OBSTACLE;
    /// <summary>
    /// Spawn gate, set true by every map loader. Make_Enemy clears it once every wave has been
    /// spawned, which stops the hunting timer in Update.
    /// </summary>
    public bool Start_Hunting = false;
    public Transform Pos_Enemy;
    public Transform Pos_Enemy_BossRaid;
    public int STAGE_NUMBER = 0;
    public int MODE;
    public int Lv_Map;
    public int Num_Map;

    public float Default_Term;
    /// <summary>
    /// Jitter range for spawn intervals, always 10% of Default_Term.
    /// </summary>
    private float Default_Term_Plus;
    private float Term_Plus;
    /// <summary>
    /// Accumulates deltaTime times Player_X_Speed and resets to 0 after each spawn, so a speed of 0
    /// freezes spawning.
    /// </summary>
    private float Term_Stream;
    /// <summary>
    /// Threshold Term_Stream must reach before the next spawn; it starts as Default_Term and is
    /// re-rolled with jitter after every spawn.
    /// </summary>
    private float Term_MakeZombie;
    public float Player_X_Speed;
    /// <summary>
    /// Offset added to the spawn point. The raid, event, egg and orb builders reuse whatever value
    /// was last stored here.
    /// </summary>
    private Vector3 Pos_Plus;

    public int Max_Enemy;
    /// <summary>
    /// Count of enemies spawned so far. In base defense it is seeded from the saved DEF_MONNUM plus
    /// one.
    /// </summary>
    public int Out_Enemy = 0;
    public int Remain_Enemy = 0;
    public int Killed_Enemy = 0;

    /// <summary>
    /// Cumulative spawn counts that end waves 1, 2 and 3. For example, normals 5, 6, 7 and bosses
    /// 1, 0, 2 give 6, 12 and 21.
    /// </summary>
    public int W1_MAX;
    public int W2_MAX;
    public int W3_MAX;

    public int Now_Wave;

    public int Obstacle_Index;
    public int Bgm_Index;
    public int Item_Index;
    public int Item_Persent;
    public int Gold_Drop;
    public int Exp_Drop;
    public int Sp_Index;
    public int Sp_Persent;
    public int Get_Alien;
    public int Mat_Index;
    public int Mat_Persent;
    public int WP_Index;
    public int WP_Persent;
    public int ETC_Index;
    public int ETC_Persent;
    public int BossRaid_Index;

    /// <summary>
    /// Per-wave tables of length 3; index 0 to 2 is the wave number used by Make_Enemy and
    /// Build_Enemy.
    /// </summary>
    public bool[] BOSS_BOOL = new bool[3];
    public int[] BOSS_INDEX = new int[3];
    public int[] BOSS_Num = new int[3];
    public int[] ENEMY_INDEX_Normal = new int[3];
    public int[] ENEMY_INDEX_Speacial = new int[3];
    /// <summary>
    /// Chance out of 100 that a normal slot in that wave spawns the special enemy instead.
    /// </summary>
    public int[] ENEMY_Persent_Speacial = new int[3];
    public int[] ENEMY_Num_Normal = new int[3];

    public float Time_Stream_EventMode;
    public float Time_EventMode;
    private bool Eventmode_End = false;

    public GameObject[] UI_TEXT_EVENT;

    /// <summary>
    /// Overwritten only when the level in Artipact_Lv slot 0 is 7 or 8; otherwise they keep their
    /// inspector values.
    /// </summary>
    public int Drone_Dodge_Persent;
    public int Drone_Added_Time_Persent;

    public GameObject EF_MISS;
    public GameObject POS_MISS;

    /// <summary>
    /// Spawns the miss effect at POS_MISS's position, using this object's rotation.
    /// </summary>
    public void Make_Miss_Ef()
    {
        Instantiate(EF_MISS, POS_MISS.transform.position, transform.rotation);
    }

    /// <summary>
    /// Both checks read the same artifact slot, so at most one of the two drone percentages is
    /// updated per run.
    /// </summary>
    private void SetDrone_Data_Sp()
    {
        if (Singleton<DataManager>.Instance.gameData.Artipact_Lv[0] == 7)
        {
            Drone_Dodge_Persent = DataBaseScript.instance.Get_Data_Drone_Value_Now(7);
        }

        if (Singleton<DataManager>.Instance.gameData.Artipact_Lv[0] == 8)
        {
            Drone_Added_Time_Persent = DataBaseScript.instance.Get_Data_Drone_Value_Now(8);
        }
    }

    void Awake()
    {
		instance = this;
        
        // Must come before the mode loaders, because GetMapData_Event reads
        // Drone_Added_Time_Persent to extend the event time.
        SetDrone_Data_Sp();

        // PlayerPrefs.GetInt returns 0 for missing keys, so an unset mode or stage means hunting
        // mode, stage 0. A MODE outside 0 to 3 runs no loader, and the map is never set.
        MODE = PlayerPrefs.GetInt("MODE");
        STAGE_NUMBER = PlayerPrefs.GetInt("STAGE");
        switch (MODE)
        {
           
            case 0:
                GetMapData_Hunting();
                break;
            case 1:
                GetMapData_BossRaid();
                break;
            case 2:
                GetMapData_BaseDefense();
                break;
            case 3:
                GetMapData_Event();
                break;
        }
    }

    /// <summary>
    /// Hides every map and obstacle object, then shows only the chosen pair. Num_Map and
    /// Obstacle_Index must be valid indices into OB_MAP and OB_OBSTACLE.
    /// </summary>
    private void SetMap_Setting()
    {
        for (int i = 0; i < OB_MAP.Length; i++)
        {
            OB_MAP[i].SetActive(false);
        }
        for (int j = 0; j < OB_OBSTACLE.Length; j++)
        {
            OB_OBSTACLE[j].SetActive(false);
        }
        OB_MAP[Num_Map].SetActive(true);
        OB_OBSTACLE[Obstacle_Index].SetActive(true);
    }

    /// <summary>
    /// Copies the hunting stage row for STAGE_NUMBER into fields, then derives the wave limits from
    /// the per-wave counts.
    /// </summary>
    private void GetMapData_Hunting()
    {
        Now_Wave = 0;
        Lv_Map = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_LV;
        Num_Map = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_BG_MAP;
        Obstacle_Index = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_OBSTACLE;
        Bgm_Index = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_BGM;
        Item_Index = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_ITEM_INDEX;
        Item_Persent = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_ITEM_PERSENT;
        Gold_Drop = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_GET_GOLD;
        Exp_Drop = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_GET_EXP;
        Sp_Index = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_SP_INDEX;
        Sp_Persent = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_SP_PERSENT;

        Default_Term = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_TERM;
        // For example, a STAGE_TERM of 2 gives a jitter of 0.2, so each later interval falls
        // between 1.8 and 2.2.
        Default_Term_Plus = Default_Term * 0.1f;

        Eventmode_End = false;
        // The first spawn waits the plain Default_Term with no jitter.
        Term_MakeZombie = Default_Term;

        BOSS_INDEX[0] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_B1_INDEX;
        BOSS_INDEX[1] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_B2_INDEX;
        BOSS_INDEX[2] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_B3_INDEX;

        BOSS_Num[0] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_B1_NUM;
        BOSS_Num[1] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_B2_NUM;
        BOSS_Num[2] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_B3_NUM;

        // A wave counts as having a boss only when its boss count is nonzero.
        for (int i = 0; i < 3; i++)
        {
            if (BOSS_Num[i] != 0)
            {
                BOSS_BOOL[i] = true;
            }
            else
            {
                BOSS_BOOL[i] = false;
            }
        }

        ENEMY_INDEX_Normal[0] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_M1_INDEX;
        ENEMY_INDEX_Normal[1] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_M2_INDEX;
        ENEMY_INDEX_Normal[2] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_M3_INDEX;

        ENEMY_Num_Normal[0] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_M1_NUM;
        ENEMY_Num_Normal[1] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_M2_NUM;
        ENEMY_Num_Normal[2] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_M3_NUM;

        ENEMY_INDEX_Speacial[0] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_M1_SP_INDEX;
        ENEMY_INDEX_Speacial[1] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_M2_SP_INDEX;
        ENEMY_INDEX_Speacial[2] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_M3_SP_INDEX;

        ENEMY_Persent_Speacial[0] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_M1_SP_PERSENT;
        ENEMY_Persent_Speacial[1] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_M2_SP_PERSENT;
        ENEMY_Persent_Speacial[2] = DataTableManager.Instance.refStage[STAGE_NUMBER].STAGE_M3_SP_PERSENT;

        // Each limit adds that wave's normals and bosses to the previous limit, so W3_MAX equals
        // Max_Enemy.
        W1_MAX = ENEMY_Num_Normal[0] + BOSS_Num[0];
        W2_MAX = W1_MAX + ENEMY_Num_Normal[1] + BOSS_Num[1];
        W3_MAX = W2_MAX + ENEMY_Num_Normal[2] + BOSS_Num[2];

        Max_Enemy = ENEMY_Num_Normal[0] + ENEMY_Num_Normal[1] + ENEMY_Num_Normal[2] + BOSS_Num[0] + BOSS_Num[1] + BOSS_Num[2];
        Out_Enemy = 0;
        Remain_Enemy = 0;
        Start_Hunting = true;
        Debug.Log("W1_MAX = " + W1_MAX);
        Debug.Log("W2_MAX = " + W2_MAX);
        Debug.Log("W3_MAX = " + W3_MAX);
        Debug.Log("MAX = " + Max_Enemy);
        SetMap_Setting();
    }

    /// <summary>
    /// Event mode has no spawn timer. It places one event boss, then runs a fixed-length countdown
    /// that Update checks.
    /// </summary>
    private void GetMapData_Event()
    {
        Now_Wave = 0;
        Num_Map = 24;
        Obstacle_Index = 1;
        Bgm_Index = 0;
        Time_Stream_EventMode = 0f;
        Time_EventMode = 60f;
        // Float arithmetic, so a 25% drone bonus gives 60 + 60 * 25 / 100 = 75 seconds.
        Time_EventMode = Time_EventMode + (Time_EventMode * Drone_Added_Time_Persent/100);
        Debug.Log("TIME : " + Time_EventMode);

        // Stage 2 uses map 25; every other stage keeps map 24.
        switch (STAGE_NUMBER)
        {
            case 1:
                Num_Map = 24;
                break;
            case 2:
                Num_Map = 25;
                break;
        }

        Start_Hunting = true;

        // Pos_Plus has not been set by any spawn yet, so the event boss appears exactly at
        // Pos_Enemy_BossRaid.
        Build_Enemy_Event(STAGE_NUMBER);
        SetMap_Setting();

        for (int i = 0; i < UI_TEXT_EVENT.Length; i++)
        {
            UI_TEXT_EVENT[i].SetActive(false);
        }
        // UI_TEXT_EVENT needs an entry at index STAGE_NUMBER, and only that one stays visible.
        UI_TEXT_EVENT[STAGE_NUMBER].SetActive(true);
    }

    /// <summary>
    /// Base defense resumes from a saved kill count. Lv_Map and Out_Enemy are first given defaults
    /// and then replaced by the saved values.
    /// </summary>
    private void GetMapData_BaseDefense()
    {
        Now_Wave = 0;
        Lv_Map = 0;
        Num_Map = 1;
        Obstacle_Index = 1;
        Bgm_Index = 0;

        Out_Enemy = 1;
        Lv_Map = PlayerPrefs.GetInt("DEF_LV");
        // With no save, Out_Enemy starts at 1 and Killed_Enemy at 0, so the first boss comes at
        // the 20th count rather than immediately.
        Out_Enemy = PlayerPrefs.GetInt("DEF_MONNUM") + 1;
        Killed_Enemy = PlayerPrefs.GetInt("DEF_MONNUM");
        Default_Term = 1;
        Default_Term_Plus = Default_Term * 0.1f;

        Eventmode_End = false;
        Term_MakeZombie = Default_Term;

        Start_Hunting = true;
        SetMap_Setting();
    }

    /// <summary>
    /// Copies the boss-raid row (refStage_B) and spawns its single boss at once; Update has no
    /// timer work in this mode.
    /// </summary>
    private void GetMapData_BossRaid()
    {
        Now_Wave = 0;
        Lv_Map = DataTableManager.Instance.refStage_B[STAGE_NUMBER].STAGE_LV;
        Num_Map = DataTableManager.Instance.refStage_B[STAGE_NUMBER].STAGE_BG_MAP;
        Obstacle_Index = DataTableManager.Instance.refStage_B[STAGE_NUMBER].STAGE_OBSTACLE;
        Bgm_Index = DataTableManager.Instance.refStage_B[STAGE_NUMBER].STAGE_BGM;
        Get_Alien = DataTableManager.Instance.refStage_B[STAGE_NUMBER].STAGE_GET_ALIEN;
        Mat_Index = DataTableManager.Instance.refStage_B[STAGE_NUMBER].STAGE_MAT_INDEX;
        Mat_Persent = DataTableManager.Instance.refStage_B[STAGE_NUMBER].STAGE_MAT_PERSENT;
        WP_Index = DataTableManager.Instance.refStage_B[STAGE_NUMBER].STAGE_WEAPON_INDEX;
        WP_Persent = DataTableManager.Instance.refStage_B[STAGE_NUMBER].STAGE_WEAPON_PERSENT;
        ETC_Index = DataTableManager.Instance.refStage_B[STAGE_NUMBER].STAGE_ETC_INDEX;
        ETC_Persent = DataTableManager.Instance.refStage_B[STAGE_NUMBER].STAGE_ETC_PERSENT;

        BossRaid_Index = DataTableManager.Instance.refStage_B[STAGE_NUMBER].STAGE_BOSS_INDEX;
        Default_Term = 0.1f;
        Default_Term_Plus = Default_Term * 0.1f;

        Term_MakeZombie = Default_Term;

        Start_Hunting = true;
        Build_Enemy_BossRaid(BossRaid_Index);
        SetMap_Setting();
    }

	// Use this for initialization
	void Start () {
        // Only hunting mode draws the wave bar at start; the other modes do nothing here.
        switch (MODE)
        {
            case 0:
                GameScript_UI_Hunting.instance.SetUI_Bar_Wave();
                break;
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
        }
	}
	
	// Update is called once per frame
	void Update () {
        // Spawning and the event countdown both run only while Start_Hunting is set and
        // State_Game_Hunting is 0.
        switch (MODE)
        {
            case 0:
                if (Start_Hunting && GameScript_UI_Hunting.instance.State_Game_Hunting == 0)
                {
                    Term_Stream = Term_Stream + Time.deltaTime* Player_X_Speed;
                    if (Term_Stream >= Term_MakeZombie)
                    {
                        Make_Enemy();
                        Term_Stream = 0;
                    }
                }
                break;
            case 1:
                break;
            case 2:
                if (Start_Hunting && GameScript_UI_Hunting.instance.State_Game_Hunting == 0)
                {
                    Term_Stream = Term_Stream + Time.deltaTime * Player_X_Speed;
                    if (Term_Stream >= Term_MakeZombie)
                    {
                        Make_Enemy_DefenseMode();
                        Term_Stream = 0;
                    }
                }
                break;
            case 3:

                // The event countdown uses unscaled frame time. Eventmode_End makes sure GameClear
                // fires only once.
                if (Start_Hunting && GameScript_UI_Hunting.instance.State_Game_Hunting == 0 && Eventmode_End == false)
                {
                    Time_Stream_EventMode = Time_Stream_EventMode + Time.deltaTime;
                    if (Time_Stream_EventMode >= Time_EventMode)
                    {
                        Eventmode_End = true;
                        GameScript_UI_Hunting.instance.GameClear();
                    }
                }
                break;
        }
	}

    /// <summary>
    /// Uses Out_Enemy to choose the current wave. The last BOSS_Num slots of each wave are bosses:
    /// with W1_MAX 6 and one boss, counts 0 to 4 are normals and 5 is the boss.
    /// </summary>
    private void Make_Enemy()
    {
        // Normal enemies get an equal random y and z offset between 0 and 1.17.
        float num = UnityEngine.Random.Range(0, 1.17f);
        Pos_Plus = new Vector3(0, num, num);

        int type = 0;

        if (Out_Enemy < W1_MAX)
        {
            Now_Wave = 0;

            if (Out_Enemy >= (W1_MAX - BOSS_Num[0]))
            {
                type = 1;
                // Bosses always spawn 2.1 units above the spawn point, with no depth offset.
                Pos_Plus = new Vector3(0, 2.1f, 0);
            }
        }
        else if (W1_MAX <= Out_Enemy && Out_Enemy < W2_MAX)
        {
            Now_Wave = 1;

            if (Out_Enemy >= (W2_MAX - BOSS_Num[1]))
            {
                type = 1;
                Pos_Plus = new Vector3(0, 2.1f, 0);
            }
        }
        else if (W2_MAX <= Out_Enemy && Out_Enemy < W3_MAX)
        {
            Now_Wave = 2;

            if (Out_Enemy >= (W3_MAX - BOSS_Num[2]))
            {
                type = 1;
                Pos_Plus = new Vector3(0, 2.1f, 0);
            }
        }
        else
        {
            // Reached once Out_Enemy is at least W3_MAX. Clearing the flag ends hunting spawns for
            // the rest of the session.
            Start_Hunting = false;
        }

        // Remain_Enemy counts live enemies; Die_Monster decrements it.
        if(Start_Hunting == true)
        {
            Build_Enemy(type, Now_Wave);

            Out_Enemy++;
            Remain_Enemy++;
        }

        // Re-rolled even after the last spawn, and the wave bar is refreshed every call.
        Term_Plus = UnityEngine.Random.Range(-1 * Default_Term_Plus, Default_Term_Plus);
        Term_MakeZombie = Default_Term + Term_Plus;

        GameScript_UI_Hunting.instance.SetUI_Bar_Wave();
    }

    /// <summary>
    /// Spawns one normal or special enemy (type 0) or a boss (type 1) for the given wave, then
    /// sends it its table index and Lv_Map. Receivers are optional.
    /// </summary>
    private void Build_Enemy(int type_, int wave_)
    {
        switch (type_)
        {
            case 0:
                // Random.Range with ints excludes the maximum, so this gives 1 to 100. A percent
                // of 0 never picks the special enemy, and 100 always does.
                int index = UnityEngine.Random.Range(1, 101);
                if (index <= ENEMY_Persent_Speacial[wave_])
                {
                    GameObject Build_Special = Instantiate(OB_ENEMY[ENEMY_INDEX_Speacial[wave_]], Pos_Enemy.position + Pos_Plus, transform.rotation) as GameObject;
                    Build_Special.SendMessage("SET_NUMB", ENEMY_INDEX_Speacial[wave_], SendMessageOptions.DontRequireReceiver);
                    Build_Special.SendMessage("SET_LV", Lv_Map, SendMessageOptions.DontRequireReceiver);
                }
                else
                {
                    GameObject Build_Normal = Instantiate(OB_ENEMY[ENEMY_INDEX_Normal[wave_]], Pos_Enemy.position + Pos_Plus, transform.rotation) as GameObject;
                    Build_Normal.SendMessage("SET_NUMB", ENEMY_INDEX_Normal[wave_], SendMessageOptions.DontRequireReceiver);
                    Build_Normal.SendMessage("SET_LV", Lv_Map, SendMessageOptions.DontRequireReceiver);
                }
                break;

            case 1:
                GameObject Build_Boss = Instantiate(OB_BOSS[BOSS_INDEX[wave_]], Pos_Enemy.position + Pos_Plus, transform.rotation) as GameObject;
                Build_Boss.SendMessage("SET_NUMB", BOSS_INDEX[wave_], SendMessageOptions.DontRequireReceiver);
                Build_Boss.SendMessage("SET_LV", Lv_Map, SendMessageOptions.DontRequireReceiver);
                break;
        }
    }

    /// <summary>
    /// Raid bosses get only the level message, not SET_NUMB.
    /// </summary>
    public void Build_Enemy_BossRaid(int bossnumb_)
    {
        GameObject Build_Boss = Instantiate(OB_BOSS_RAID[bossnumb_], Pos_Enemy_BossRaid.position + Pos_Plus, transform.rotation) as GameObject;
        Build_Boss.SendMessage("SET_LV", Lv_Map, SendMessageOptions.DontRequireReceiver);
    }
    /// <summary>
    /// Event bosses are placed with no messages, so they get no index or level from here.
    /// </summary>
    public void Build_Enemy_Event(int eventnumb_)
    {
        Instantiate(OB_BOSS_EVNET[eventnumb_], Pos_Enemy_BossRaid.position + Pos_Plus, transform.rotation);
    }

    /// <summary>
    /// Egg and orb builders are public and spawn at the raid position, indexed into their own
    /// prefab arrays.
    /// </summary>
    public void Build_Egg_Next(int eggnumb_)
    {
        Instantiate(OB_BOSS_EVENT_EGG[eggnumb_], Pos_Enemy_BossRaid.position + Pos_Plus, transform.rotation);
    }
    public void Build_Orbs_Next(int eggnumb_)
    {
        Instantiate(OB_BOSS_EVENT_ORBS[eggnumb_], Pos_Enemy_BossRaid.position + Pos_Plus, transform.rotation);
    }

    /// <summary>
    /// Endless spawning for base defense. Each spawn while Out_Enemy is a multiple of 20 is a boss,
    /// and Lv_Map rises by one after it, so later enemies spawn at a higher level.
    /// </summary>
    private void Make_Enemy_DefenseMode()
    {
        int enemy_number = 0;
        if (Start_Hunting == true)
        {            
            if (Out_Enemy % 20 == 0)
            {
                enemy_number = GET_ENEMY_NUMBER_DM(1);
                Build_Enemy_Defensemode(1, enemy_number);
                Lv_Map++;
            }
            else
            {
                enemy_number = GET_ENEMY_NUMBER_DM(0);
                Build_Enemy_Defensemode(0, enemy_number);
            }
        }

        Term_Plus = UnityEngine.Random.Range(-1 * Default_Term_Plus, Default_Term_Plus);
        Term_MakeZombie = Default_Term + Term_Plus;
    }

    /// <summary>
    /// Picks a prefab index from Out_Enemy tiers. Normals use int Random.Range, which excludes the
    /// top value: 1 to 4 up to 20, up to 8 to 34 past 160. Bosses go from 1 to 8.
    /// </summary>
    private int GET_ENEMY_NUMBER_DM(int type_b)
    {
        int num = 0;
        switch (type_b)
        {
            case 0:
                if(Out_Enemy <= 20)
                {
                    num = UnityEngine.Random.Range(1, 5);
                }
                else if(20 < Out_Enemy && Out_Enemy <= 40)
                {
                    num = UnityEngine.Random.Range(2, 6);
                }
                else if (40 < Out_Enemy && Out_Enemy <= 60)
                {
                    num = UnityEngine.Random.Range(3, 8);
                }
                else if (60 < Out_Enemy && Out_Enemy <= 80)
                {
                    num = UnityEngine.Random.Range(4, 10);
                }
                else if (80 < Out_Enemy && Out_Enemy <= 100)
                {
                    num = UnityEngine.Random.Range(5, 12);
                }
                else if (100 < Out_Enemy && Out_Enemy <= 140)
                {
                    num = UnityEngine.Random.Range(6, 14);
                }
                else if (140 < Out_Enemy && Out_Enemy <= 160)
                {
                    num = UnityEngine.Random.Range(7, 20);
                }
                else
                {
                    num = UnityEngine.Random.Range(8, 35);
                }
                break;
            case 1:                
                if (Out_Enemy <= 20)
                {
                    num = 1;
                }
                else if (20 < Out_Enemy && Out_Enemy <= 40)
                {
                    num = 2;
                }
                else if (40 < Out_Enemy && Out_Enemy <= 60)
                {
                    num = 3;
                }
                else if (60 < Out_Enemy && Out_Enemy <= 80)
                {
                    num = 4;
                }
                else if (80 < Out_Enemy && Out_Enemy <= 100)
                {
                    num = 5;
                }
                else if (100 < Out_Enemy && Out_Enemy <= 140)
                {
                    num = 6;
                }
                else if (140 < Out_Enemy && Out_Enemy <= 160)
                {
                    num = 7;
                }
                else
                {
                    num = 8;
                }
                break;
        }
        return num;
    }

    /// <summary>
    /// Unlike hunting mode, this method advances Out_Enemy itself and never touches Remain_Enemy.
    /// </summary>
    private void Build_Enemy_Defensemode (int type_, int monsternumb_)
    {
        float num = UnityEngine.Random.Range(0, 1.17f);
        switch (type_)
        {
            case 0:
                Pos_Plus = new Vector3(0, num, num);
                GameObject Build_Normal = Instantiate(OB_ENEMY[monsternumb_], Pos_Enemy.position + Pos_Plus, transform.rotation) as GameObject;
                Build_Normal.SendMessage("SET_NUMB", monsternumb_, SendMessageOptions.DontRequireReceiver);
                Build_Normal.SendMessage("SET_LV", Lv_Map, SendMessageOptions.DontRequireReceiver);
                break;
            case 1:
                Pos_Plus = new Vector3(0, 2.1f, 0);
                GameObject Build_Boss = Instantiate(OB_BOSS[monsternumb_], Pos_Enemy.position + Pos_Plus, transform.rotation) as GameObject;
                Build_Boss.SendMessage("SET_NUMB", monsternumb_, SendMessageOptions.DontRequireReceiver);
                Build_Boss.SendMessage("SET_LV", Lv_Map, SendMessageOptions.DontRequireReceiver);
                break;
        }

        Out_Enemy++;
    }

    /// <summary>
    /// Called once per kill. Hunting clears when kills reach Max_Enemy, boss raid clears on the
    /// first call, base defense only counts kills, and event mode ignores kills because its timer
    /// ends the game.
    /// </summary>
    public void Die_Monster()
    {
        switch (MODE)
        {
            case 0: //Hunting
                Remain_Enemy--;
                Killed_Enemy++;
                if (Killed_Enemy >= Max_Enemy)
                {
                    GameScript_UI_Hunting.instance.GameClear();
                }
                break;
            case 1: //BossRaid
                GameScript_UI_Hunting.instance.GameClear();
                break;
            case 2: //BaseDefense
                Killed_Enemy++;
                break;
            case 3: //Event
                break;
        }
    }
}
