/*
 * Drives the lobby's NGUI menus through one singleton MonoBehaviour. It holds an integer selection
 * for every menu page and sub-tab, and SetUI_1 redraws all of them at once by hiding each group
 * and showing the entry at its stored index. Most button handlers change a state field, call
 * SetUI_1 and play a click sound. Purchase and upgrade handlers first check a currency through
 * GameScript_GSM, deduct it, change the saved game data in DataManager, save, and refresh the
 * dependent views. Start seeds the state fields and draws the first frame, Check_Red_Icon
 * recomputes notification badges and level-based button locks, and the play_ handlers spend a
 * ticket, write the mode into PlayerPrefs and load the loading scene.
 */
using UnityEngine;

public class GameScript_UI : MonoBehaviour
{
	/// <summary>
	/// Set in Awake to the instance that woke last. Other scripts reach the lobby UI through it, so
	/// it can only be used after this object's Awake has run.
	/// </summary>
	public static GameScript_UI instance;

	/// <summary>
	/// When false, Update ignores Escape and selectbot does nothing at all. The other handlers do
	/// not check it.
	/// </summary>
	[HideInInspector]
	public bool UI_ACTIVE = true;

	/// <summary>
	/// Switched on in Start. Nothing in this class switches it off.
	/// </summary>
	public GameObject UI_BLACK_FIRST;

	/// <summary>
	/// Receives the DARK trigger whenever a base is selected or bought.
	/// </summary>
	public Animator MAP_ANI;

	/// <summary>
	/// Top-level overlays. SetUI_1 shows exactly one of these eight, picked by UI_0_STATE from 0 to
	/// 7 in declaration order, and hides the rest; any other value leaves them as they were.
	/// </summary>
	public GameObject UI_0_NORMAL;
	public GameObject UI_1_TUTORIAL;
	public GameObject UI_2_EXIT;
	public GameObject UI_3_LOADING;
	public GameObject UI_4_SAVE_CHECK;
	public GameObject UI_5_LOAD_CHECK;
	public GameObject UI_6_REWARD;
	public GameObject UI_7_REWARD_Video;
	
	/// <summary>
	/// Picks the overlay shown. Update moves it from 0 to 2 and from 2 or 7 back to 0 on Escape,
	/// and tox resets it to 0.
	/// </summary>
	[HideInInspector]
	public int UI_0_STATE;
	
	/// <summary>
	/// True while a bottom-bar page is open. It picks which UI_ON_OFF object is active and whether
	/// UI_1[UI_1_STATE] is shown. On Escape from the normal overlay, true closes the page and false
	/// opens the exit overlay.
	/// </summary>
	[HideInInspector]
	public bool UI_1_STATE_BOOL;
	/// <summary>
	/// Index of the open page, written by selectbot. It indexes UI_1 and UI_1_Sprite, so it must
	/// stay below their length.
	/// </summary>
	[HideInInspector]
	public int UI_1_STATE;
	/// <summary>
	/// Needs at least two entries: index 0 is the layout with no page open and index 1 the layout
	/// with a page open. UI_ONOFF also cycles index 1.
	/// </summary>
	public GameObject[] UI_ON_OFF;

	/// <summary>
	/// Parallel arrays: UI_1_Sprite[i] is the tab sprite of UI_1[i], and SetUI_1 indexes both with
	/// the same i, so the sprite array must be at least as long. The same pairing holds for every
	/// GameObject[] and UISprite[] pair below.
	/// </summary>
	public GameObject[] UI_1;
	public UISprite[] UI_1_Sprite;
	
	/// <summary>
	/// Each *_IN array and its *_IN_STATE index form one tab group. SetUI_1 shows only the entry at
	/// the stored index and tints its sprite green. Each state must stay inside its array, because
	/// SetUI_1 indexes it without a bounds check.
	/// </summary>
	public GameObject[] UI_1_IN;
	public UISprite[] UI_1_IN_Sprite;
	[HideInInspector]
	public int UI_1_IN_STATE;

	public GameObject[] UI_1_1_IN;
	public UISprite[] UI_1_1_IN_Sprite;
	[HideInInspector]
	public int UI_1_1_IN_STATE;


	public GameObject[] UI_1_2_IN;
	public UISprite[] UI_1_2_IN_Sprite;
	[HideInInspector]
	public int UI_1_2_IN_STATE;

	public GameObject[] UI_1_3_IN;
	public UISprite[] UI_1_3_IN_Sprite;
	[HideInInspector]
	public int UI_1_3_IN_STATE;

	public GameObject[] UI_1_4_IN;
	public UISprite[] UI_1_4_IN_Sprite;
	[HideInInspector]
	public int UI_1_4_IN_STATE;


	/// <summary>
	/// Initial tabs for the UI_4 and UI_5 groups. Start writes the same values again, together with
	/// UI_8_IN_STATE = 2.
	/// </summary>
	[HideInInspector]
	public int UI_4_IN_STATE = 2;
	[HideInInspector]
	public int UI_5_IN_STATE = 3;

	public GameObject[] UI_2_IN;
	public UISprite[] UI_2_IN_Sprite;
	[HideInInspector]
	public int UI_2_IN_STATE;

	/// <summary>
	/// Weapon sub-panels picked by UI_2_IN_STATE_BREAK. Unlike the tab groups, they have no sprite
	/// to tint.
	/// </summary>
	public GameObject[] UI_2_BREAK;
	
	/// <summary>
	/// 0 is the closed sub-panel. SelectInven_2_break_on sets 1, SelectInven_2_Upgrade_on sets 2
	/// and SelectInven_2_ChangeSp_on sets 3, and selectbot(1) resets it to 0. UI_2_BREAK therefore
	/// needs four entries for all these handlers to draw.
	/// </summary>
	[HideInInspector]
	public int UI_2_IN_STATE_BREAK;


	public GameObject[] UI_3_IN;
	public UISprite[] UI_3_IN_Sprite;
	[HideInInspector]
	public int UI_3_IN_STATE;

	public GameObject[] UI_3_1_IN;
	public UISprite[] UI_3_1_IN_Sprite;
	[HideInInspector]
	public int UI_3_1_IN_STATE;

	public GameObject[] UI_3_1_2_IN;
	public UISprite[] UI_3_1_2_IN_Sprite;
	[HideInInspector]
	public int UI_3_1_2_IN_STATE;

	public GameObject[] UI_3_1_2_1_IN;
	public UISprite[] UI_3_1_2_1_IN_Sprite;
	[HideInInspector]
	public int UI_3_1_2_1_IN_STATE;

	/// <summary>
	/// Written by weapon_book_infor before it switches the book group to tab 3.
	/// </summary>
	[HideInInspector]
	public int Selected_Book_Weapon = 1;

	public GameObject[] UI_4_IN;
	public UISprite[] UI_4_IN_Sprite;
	
	public GameObject[] UI_4_1_IN;
	public UISprite[] UI_4_1_IN_Sprite;
	[HideInInspector]
	public int UI_4_1_IN_STATE;

	public GameObject[] UI_4_2_IN;
	public UISprite[] UI_4_2_IN_Sprite;
	[HideInInspector]
	public int UI_4_2_IN_STATE;

	public GameObject[] UI_4_3_IN;
	public UISprite[] UI_4_3_IN_Sprite;
	[HideInInspector]
	public int UI_4_3_IN_STATE;

	public GameObject[] UI_5_IN;
	public UISprite[] UI_5_IN_Sprite;

	public GameObject[] UI_5_1_IN;
	public UISprite[] UI_5_1_IN_Sprite;
	[HideInInspector]
	public int UI_5_1_IN_STATE;

	public GameObject[] UI_5_4_IN;
	public UISprite[] UI_5_4_IN_Sprite;
	[HideInInspector]
	public int UI_5_4_IN_STATE;

	public GameObject[] UI_6_IN;
	public UISprite[] UI_6_IN_Sprite;
	[HideInInspector]
	public int UI_6_IN_STATE;

	public GameObject[] UI_6_1_IN;
	public UISprite[] UI_6_1_IN_Sprite;
	[HideInInspector]
	public int UI_6_1_IN_STATE;

	public GameObject[] UI_7_IN;
	public UISprite[] UI_7_IN_Sprite;
	[HideInInspector]
	public int UI_7_IN_STATE;

	public GameObject[] UI_8_IN;
	public UISprite[] UI_8_IN_Sprite;
	[HideInInspector]
	public int UI_8_IN_STATE;

	public GameObject[] UI_9_IN;
	public UISprite[] UI_9_IN_Sprite;
	[HideInInspector]
	public int UI_9_IN_STATE;

	public GameObject[] UI_10_IN;
	public UISprite[] UI_10_IN_Sprite;
	[HideInInspector]
	public int UI_10_IN_STATE;

	public GameObject[] UI_10_2_IN;
	public UISprite[] UI_10_2_IN_Sprite;
	[HideInInspector]
	public int UI_10_2_IN_STATE;

	/// <summary>
	/// Per-entry objects set by UI_SET_ZOMBIE_UI_ACTIVE. That method indexes up to 29, so the array
	/// needs at least thirty entries.
	/// </summary>
	public GameObject[] UI_1_ZOMBIE_INVEN_INDIVIDAL;

	public int STATE_MAT_SELECT; //the material selected (mat_btn): its index

	/// <summary>
	/// The weapon number is written by craft_btn and reset to 1 in Start. The robot number is
	/// written by torobot_craft.
	/// </summary>
	public int Craft_Selected_Weapon_Number;
	public int Craft_Selected_Robot_Number;


	/// <summary>
	/// Whether the buff info popup should show. skill_infor sets it, skill_infor_release clears it,
	/// and SetUI_Buff_Infor reads it.
	/// </summary>
	private bool open_infor_bool;

	public GameObject OB_UI_BUFF_INFOR;
	public UILabel Label_Buff_Infor_Name;
	public UILabel Label_Buff_Infor;

	/// <summary>
	/// Notification badges. Check_Red_Icon switches all of them off first and then back on where a
	/// condition holds, so each call shows only the current data.
	/// </summary>
	public GameObject[] RedIcon_0_Ability_Sp;
	public GameObject[] RedIcon_3_Craft_Weapon;
	public GameObject RedIcon_0_Skill;
	public GameObject RedIcon_0_Skill_btn;
	public GameObject[] RedIcon_0_Skill_In;
	public GameObject[] RedIcon_0_Zombie_In;
	public GameObject[] RedIcon_4_Shop_Skin;
	public GameObject[] RedIcon_4_Shop_blueprint;
	/// <summary>
	/// Shown only while the skin ticket count is above zero.
	/// </summary>
	public GameObject BTN_SKIN_BUY_TICKET;
	public GameObject[] RedIcon_7_Book_Weapon;
	public GameObject[] RedIcon_7_Book_Zombie;
	public GameObject[] RedIcon_7_Book_Skin;
	public GameObject[] RedIcon_3_Base_Mercenary;
	public GameObject[] RedIcon_5_Hunting_1;
	public GameObject[] RedIcon_5_Hunting_1_2_3_4;

	/// <summary>
	/// Check_Btn_Unlock loops over each LOCKIMG array and uses the same index on the matching
	/// collider array, so each collider array must be at least as long as its lock-image array.
	/// </summary>
	public BoxCollider[] BTN_BOT_COLLIDER; //0:surv 1:weapon 2:skin 3:base 4:shop 5:hunt 6:book 7:Quest 8:Option 9:Make
	public GameObject[] BTN_BOT_LOCKIMG; //0:surv 1:weapon 2:skin 3:base 4:shop 5:hunt 6:book 7:Quest 8:Option 9:Make

	/// <summary>
	/// Check_Btn_Unlock also writes tap indices 8 and 9, so both tap arrays need at least ten
	/// entries.
	/// </summary>
	public BoxCollider[] BTN_TAP_COLLIDER; //0:skill 1: Zombie 2: Base_merc 3:Boss  4:basedeffense 5:tapjoy 6:youtube 7:social gem
	public GameObject[] BTN_TAP_LOCKIMG;  //0:skill 1: Zombie 2: Base_merc 3:Boss  4:basedeffense 5:tapjoy 6:youtube 7:social gem
	/// <summary>
	/// Hidden by Check_Red_Icon and shown again by Check_Btn_Unlock once the shop level is reached.
	/// </summary>
	public GameObject UI_UNLOCK_BTN_SHOP_GEM;

	/// <summary>
	/// Friend slots 0 and 1 on the weapon and skin pages. Check_UI_Friend enables these colliders
	/// and hides the matching lock images when that friend is unlocked.
	/// </summary>
	public Collider[] BTN_COL_WEAPON_FRIEND;
	public Collider[] BTN_COL_SKIN_FRIEND;

	public GameObject[] UI_LOCK_WEAPON_FRIEND;
	public GameObject[] UI_LOCK_SKIN_FRIEND;

	/// <summary>
	/// Shown or hidden per skill by SetUI_Skill_On_Off, in step with gameData.Skill_Unlock.
	/// </summary>
	public GameObject[] BTN_SKILL;

	public UILabel Label_LV;
	public UILabel Label_Exp;

	public UISlider Bar_Exp;

	/// <summary>
	/// Cached by SetUI_Lv. Float_Exp is the fraction of the current level's exp gained, and
	/// Need_Exp is the requirement for Now_Lv.
	/// </summary>
	private float Float_Exp;
	private int Need_Exp;
	private int Now_Exp;
	private int Now_Lv;
	private float View_Exp;

	/// <summary>
	/// Base defense score display. SetUI_Once switches the _1000 entry and its lock image at a
	/// score of 1000.
	/// </summary>
	public UILabel Label_Score_Basedefense;
	public GameObject Ob_Basedefense_1000;
	public GameObject Ob_Basedefense_1000_lock;

	/// <summary>
	/// Recomputes every badge from current save data. All badges go off first, each condition then
	/// turns its group back on, and the button locks are refreshed last. Call it after any change
	/// to points, unlocks, tickets or books so the badges match the data.
	/// </summary>
	public void Check_Red_Icon()
	{
		for(int i = 0; i < RedIcon_0_Ability_Sp.Length ; i++)
		{
			RedIcon_0_Ability_Sp[i].SetActive(false);
		}
		
		RedIcon_0_Skill.SetActive(false);
		RedIcon_0_Skill_btn.SetActive(false);
		
		for(int i = 0; i < RedIcon_0_Skill_In.Length ; i++)
		{
			RedIcon_0_Skill_In[i].SetActive(false);
		}
		
		for(int i = 0; i < RedIcon_3_Craft_Weapon.Length ; i++)
		{
			RedIcon_3_Craft_Weapon[i].SetActive(false);
		}
		
		for(int i = 0; i < RedIcon_0_Zombie_In.Length ; i++)
		{
			RedIcon_0_Zombie_In[i].SetActive(false);
		}
		
		for(int i = 0; i < RedIcon_7_Book_Weapon.Length ; i++)
		{
			RedIcon_7_Book_Weapon[i].SetActive(false);
		}
		
		for(int i = 0; i < RedIcon_7_Book_Zombie.Length ; i++)
		{
			RedIcon_7_Book_Zombie[i].SetActive(false);
		}
		
		for(int i = 0; i < RedIcon_7_Book_Skin.Length ; i++)
		{
			RedIcon_7_Book_Skin[i].SetActive(false);
		}
		
		for(int i = 0; i < RedIcon_3_Base_Mercenary.Length ; i++)
		{
			RedIcon_3_Base_Mercenary[i].SetActive(false);
		}
		
		for(int i = 0; i < RedIcon_5_Hunting_1.Length ; i++)
		{
			RedIcon_5_Hunting_1[i].SetActive(false);
		}
		
		for(int i = 0; i < RedIcon_5_Hunting_1_2_3_4.Length ; i++)
		{
			RedIcon_5_Hunting_1_2_3_4[i].SetActive(false);
		}
		
		for(int i = 0; i < RedIcon_4_Shop_Skin.Length ; i++)
		{
			RedIcon_4_Shop_Skin[i].SetActive(false);
		}

		for(int i = 0; i < RedIcon_4_Shop_blueprint.Length ; i++)
		{
			RedIcon_4_Shop_blueprint[i].SetActive(false);
		}

		BTN_SKIN_BUY_TICKET.SetActive(false);

		UI_UNLOCK_BTN_SHOP_GEM.SetActive(false);
		
		// Any unspent point lights every ability badge.
		if(GameScript_GSM.instance.Now_Sp() > 0)
		{
			for(int i = 0; i < RedIcon_0_Ability_Sp.Length ; i++)
			{
				RedIcon_0_Ability_Sp[i].SetActive(true);
			}
		}
		
		// Skill slots 0 to 3 are checked. A slot lights its own badge only if it is still locked
		// and DataBaseScript reports it can be unlocked now, and any such slot also lights the two
		// summary skill badges below. Skill_Unlock and RedIcon_0_Skill_In need at least four
		// entries.
		bool RED_SKILL = false;
		
		for(int i = 0 ; i < 4 ; i++)
			
		{
			if(!Singleton<DataManager>.Instance.gameData.Skill_Unlock[i])
			{
				if(DataBaseScript.instance.Get_Unlock_Skill(i))
				{
					RED_SKILL = true;
					
					RedIcon_0_Skill_In[i].SetActive(true);
				}
				else
				{
					RedIcon_0_Skill_In[i].SetActive(false);
				}
			}
			else
			{
				RedIcon_0_Skill_In[i].SetActive(false);
			}
		}
		
		
		
		if(RED_SKILL)
		{
			RedIcon_0_Skill.SetActive(true);
			RedIcon_0_Skill_btn.SetActive(true);
		}
		else
		{
			RedIcon_0_Skill.SetActive(false);
			RedIcon_0_Skill_btn.SetActive(false);
		}
		
		
		// Weapon index 0 is skipped. One weapon that is craftable, unlocked and not yet in the
		// weapon book is enough to light every craft badge. For example, if only weapon 5
		// qualifies, all RedIcon_3_Craft_Weapon entries turn on.
		for(int i = 1 ; i < DataBaseScript.instance.MAX_WEAPON_INDEX ; i++)
		{
			bool isPossible = DataBaseScript.instance.Check_Weapon_Craft(i); 
			if(isPossible && !Singleton<DataManager>.Instance.gameData.Weapon_Book[i] && Singleton<DataManager>.Instance.gameData.Unlock_Weapon[i])
			{
				for(int j = 0; j < RedIcon_3_Craft_Weapon.Length ; j++)
				{
					RedIcon_3_Craft_Weapon[j].SetActive(true);
				}
			}
		}
		
		
		if(DataBaseScript.instance.Check_Zombie_Unlock_Red())
		{
			for(int i = 0; i < RedIcon_0_Zombie_In.Length ; i++)
			{
				RedIcon_0_Zombie_In[i].SetActive(true);
			}
		}
		
		
		if(DataBaseScript.instance.Check_Zombie_Book_Red())
		{
			for(int i = 0; i < RedIcon_7_Book_Zombie.Length ; i++)
			{
				RedIcon_7_Book_Zombie[i].SetActive(true);
			}
		}
		
		if(DataBaseScript.instance.Check_Skin_Book_Red())
		{
			for(int i = 0; i < RedIcon_7_Book_Skin.Length ; i++)
			{
				RedIcon_7_Book_Skin[i].SetActive(true);
			}
		}
		
		if(DataBaseScript.instance.Check_Weapon_Book_Red())
		{
			for(int i = 0; i < RedIcon_7_Book_Weapon.Length ; i++)
			{
				RedIcon_7_Book_Weapon[i].SetActive(true);
			}
		}
		
		if(DataBaseScript.instance.Check_Base_Mercenary_Red())
		{
			for(int i = 0; i < RedIcon_3_Base_Mercenary.Length ; i++)
			{
				RedIcon_3_Base_Mercenary[i].SetActive(true);
			}
		}
		
		// Each ticket type lights its own hunting sub-badge (0 occupation, 1 raid, 2 defense, 3
		// event) only when a ticket is owned and that mode's unlock level is reached. If any of
		// the four lights, the main hunting badges light too. These checks read GameScript_GSM.LV,
		// while Check_Btn_Unlock reads gameData.playerLevel.
		bool mod_5_big = false;
		
		if(GameScript_GSM.instance.OCCUPATION_TICKET > 0 
		   && GameScript_GSM.instance.LV >= Unlock_Lv_Manager.instance.LV_HUNTING_BTN)
		{
			mod_5_big = true;
			RedIcon_5_Hunting_1_2_3_4[0].SetActive(true);
		}
		
		if(GameScript_GSM.instance.RAIDTICKET > 0 
		   && GameScript_GSM.instance.LV >= Unlock_Lv_Manager.instance.LV_HUNTING_2_TAP_BOSS)
		{
			mod_5_big = true;
			RedIcon_5_Hunting_1_2_3_4[1].SetActive(true);
		}
		
		if(GameScript_GSM.instance.DEFENSE_TICKET > 0 
		   && GameScript_GSM.instance.LV >= Unlock_Lv_Manager.instance.LV_HUNTING_3_TAP_BASEDEFENSE)
		{
			mod_5_big = true;
			RedIcon_5_Hunting_1_2_3_4[2].SetActive(true);
		}
		
		if(GameScript_GSM.instance.EVENT_TICKET > 0 
		   && GameScript_GSM.instance.LV >= Unlock_Lv_Manager.instance.LV_HUNTING_4_TAP_EVENT)
		{
			mod_5_big = true;
			RedIcon_5_Hunting_1_2_3_4[3].SetActive(true);
		}
		
		
		if(mod_5_big)
		{
			for(int i = 0; i < RedIcon_5_Hunting_1.Length ; i++)
			{
				RedIcon_5_Hunting_1[i].SetActive(true);
			}
		}

		// A positive skin-ticket count lights the shop skin badges and shows the ticket button.
		// Zero or less hides the button again.
		if(Singleton<DataManager>.Instance.gameData.Skin_Ticket > 0)
		{
			for(int i = 0 ; i < RedIcon_4_Shop_Skin.Length ; i++)
			{
				RedIcon_4_Shop_Skin[i].SetActive(true);
			}	

			BTN_SKIN_BUY_TICKET.SetActive(true);
		}
		else{	
			BTN_SKIN_BUY_TICKET.SetActive(false);
		}

		if(DataBaseScript.instance.Check_Shop_Blueprint_Red())
		{
			for(int i = 0 ; i < RedIcon_4_Shop_blueprint.Length ; i++)
			{
				RedIcon_4_Shop_blueprint[i].SetActive(true);
			}	
		}

		// Runs last so the locks refresh together with the badges. It also lets the shop gem
		// button hidden above reappear once the shop level is reached.
		Check_Btn_Unlock();
	}
	
	/// <summary>
	/// Locks every bottom and tab button (lock image on, collider off), then unlocks each one whose
	/// level requirement gameData.playerLevel meets. Some thresholds open more than one control:
	/// the shop level also opens tab 7 and the shop gem button, the boss level opens tabs 3 and 9,
	/// and the base defense level opens tabs 4 and 8. Example: at LV_BOOK_BTN but below
	/// LV_QUEST_BTN, bottom button 6 opens and 7 stays locked.
	/// </summary>
	void Check_Btn_Unlock()
	{
		int Lv_Now = Singleton<DataManager>.Instance.gameData.playerLevel;
		
		// Locking everything first means repeated calls give the same result, and a lower level
		// relocks buttons.
		for(int i = 0 ; i < BTN_BOT_LOCKIMG.Length ; i++)
		{
			BTN_BOT_LOCKIMG[i].SetActive(true);
			BTN_BOT_COLLIDER[i].enabled = false;
		}
		
		for(int i = 0 ; i < BTN_TAP_LOCKIMG.Length ; i++)
		{
			BTN_TAP_LOCKIMG[i].SetActive(true);
			BTN_TAP_COLLIDER[i].enabled = false;
		}
		
		if(Lv_Now >= Unlock_Lv_Manager.instance.LV_QUEST_BTN)
		{
			BTN_BOT_LOCKIMG[7].SetActive(false);
			BTN_BOT_COLLIDER[7].enabled = true;
		}
		
		if(Lv_Now >= Unlock_Lv_Manager.instance.LV_BOOK_BTN)
		{
			BTN_BOT_LOCKIMG[6].SetActive(false);
			BTN_BOT_COLLIDER[6].enabled = true;
		}
		
		if(Lv_Now >= Unlock_Lv_Manager.instance.LV_OPTION_BTN)
		{
			BTN_BOT_LOCKIMG[8].SetActive(false);
			BTN_BOT_COLLIDER[8].enabled = true;
		}
		
		if(Lv_Now >= Unlock_Lv_Manager.instance.LV_SURVIVOR_BTN)
		{
			BTN_BOT_LOCKIMG[0].SetActive(false);
			BTN_BOT_COLLIDER[0].enabled = true;
		}
		
		if(Lv_Now >= Unlock_Lv_Manager.instance.LV_BASE_BTN)
		{
			BTN_BOT_LOCKIMG[3].SetActive(false);
			BTN_BOT_COLLIDER[3].enabled = true;
		}
		
		if(Lv_Now >= Unlock_Lv_Manager.instance.LV_ZOMBIEATTRACT_TAP)
		{
			BTN_TAP_LOCKIMG[1].SetActive(false);
			BTN_TAP_COLLIDER[1].enabled = true;
		}
		
		if(Lv_Now >= Unlock_Lv_Manager.instance.LV_SKILL_TAP)
		{
			BTN_TAP_LOCKIMG[0].SetActive(false);
			BTN_TAP_COLLIDER[0].enabled = true;
		}	
		
		if(Lv_Now >= Unlock_Lv_Manager.instance.LV_WEAPON_BTN)
		{
			BTN_BOT_LOCKIMG[1].SetActive(false);
			BTN_BOT_COLLIDER[1].enabled = true;
		}
		
		if(Lv_Now >= Unlock_Lv_Manager.instance.LV_SHOP_BTN)
		{
			BTN_BOT_LOCKIMG[4].SetActive(false);
			BTN_BOT_COLLIDER[4].enabled = true;

			UI_UNLOCK_BTN_SHOP_GEM.SetActive(true);

			BTN_TAP_LOCKIMG[7].SetActive(false);
			BTN_TAP_COLLIDER[7].enabled = true;
		}
		
		if(Lv_Now >= Unlock_Lv_Manager.instance.LV_SKIN_BTN)
		{
			BTN_BOT_LOCKIMG[2].SetActive(false);
			BTN_BOT_COLLIDER[2].enabled = true;
		}

		if(Lv_Now >= Unlock_Lv_Manager.instance.LV_SUPPORT_TAP)
		{
			BTN_TAP_LOCKIMG[6].SetActive(false);
			BTN_TAP_COLLIDER[6].enabled = true;
		}

		if(Lv_Now >= Unlock_Lv_Manager.instance.LV_HUNTING_BTN)
		{
			BTN_BOT_LOCKIMG[5].SetActive(false);
			BTN_BOT_COLLIDER[5].enabled = true;
		}
		
		if(Lv_Now >= Unlock_Lv_Manager.instance.LV_CRAFT_BTN)
		{
			BTN_BOT_LOCKIMG[9].SetActive(false);
			BTN_BOT_COLLIDER[9].enabled = true;
		}
		
		if(Lv_Now >= Unlock_Lv_Manager.instance.LV_BASE_TAP)
		{
			BTN_TAP_LOCKIMG[2].SetActive(false);
			BTN_TAP_COLLIDER[2].enabled = true;
		}
		
		if(Lv_Now >= Unlock_Lv_Manager.instance.LV_HUNTING_2_TAP_BOSS)
		{
			BTN_TAP_LOCKIMG[3].SetActive(false);
			BTN_TAP_COLLIDER[3].enabled = true;

			BTN_TAP_LOCKIMG[9].SetActive(false);
			BTN_TAP_COLLIDER[9].enabled = true;

		}

		if(Lv_Now >= Unlock_Lv_Manager.instance.LV_HUNTING_4_TAP_EVENT)
		{
			BTN_TAP_LOCKIMG[5].SetActive(false);
			BTN_TAP_COLLIDER[5].enabled = true;
		}

		if(Lv_Now >= Unlock_Lv_Manager.instance.LV_HUNTING_3_TAP_BASEDEFENSE)
		{
			BTN_TAP_LOCKIMG[4].SetActive(false);
			BTN_TAP_COLLIDER[4].enabled = true;

			BTN_TAP_LOCKIMG[8].SetActive(false);
			BTN_TAP_COLLIDER[8].enabled = true;
		}




	}
	
	/// <summary>
	/// Publishes the singleton before any Start runs, so other scripts can use instance from their
	/// own Start.
	/// </summary>
	void Awake()
	{
		instance = this;
		
		STATE_MAT_SELECT = 0;
	}

	/// <summary>
	/// Reads level and exp from GameScript_GSM and fills the level label, the percent label and the
	/// slider. Float_Exp is a plain float division: 30 exp against a 120 requirement gives 0.25, a
	/// quarter-filled slider. A zero requirement gives infinity or NaN instead of an exception.
	/// </summary>
	public void SetUI_Lv()
	{
		Now_Lv = GameScript_GSM.instance.LV;
		Now_Exp = GameScript_GSM.instance.EXP;
		
		Need_Exp = LV_Manager.instance.Need_Exp(Now_Lv);

		Float_Exp = (float)Now_Exp / (float)Need_Exp;
		
		View_Exp = DataBaseScript.instance.View_Persent_Exp(Float_Exp);

		Label_LV.text = "LV."+Now_Lv;
		Label_Exp.text = DataBaseScript.instance.View_Persent_Exp_String(Float_Exp) + "%";
		Bar_Exp.value = Float_Exp;
	}

	/// <summary>
	/// Picks the occupation stage tab from the highest stage cleared in slot 0 of Maxstageclear,
	/// one tab per five stages, capped at the last tab. Example: 23 cleared gives 23 / 5 = 4, and
	/// with three tabs that is clamped to 2. Start calls it before SetUI_1, so the first draw
	/// already shows this tab.
	/// </summary>
	public void Set_Occupation_Stage()
	{
		int stage_now = Singleton<DataManager>.Instance.gameData.Maxstageclear[0];

		int mod = stage_now / 5;
		
		if(mod > UI_6_1_IN.Length - 1)
		{
			mod = UI_6_1_IN.Length - 1;
		}

		UI_6_1_IN_STATE = mod;
	}


	/// <summary>
	/// Shows the best base defense score. At 1000 or more the 1000 entry replaces its lock image:
	/// 999 keeps it locked, 1000 unlocks it.
	/// </summary>
	public void SetUI_Once()
	{
		Label_Score_Basedefense.text = "" + Singleton<DataManager>.Instance.gameData.Score_BaseDefense;

		if(Singleton<DataManager>.Instance.gameData.Score_BaseDefense >= 1000)
		{
			Ob_Basedefense_1000.SetActive(true);
			Ob_Basedefense_1000_lock.SetActive(false);
		}
		else
		{	
			Ob_Basedefense_1000.SetActive(false);
			Ob_Basedefense_1000_lock.SetActive(true);
		}
	}


	/// <summary>
	/// Shows a one-time prompt after the first clear recorded in slot 1 of Maxstageclear.
	/// PlayerPrefs.GetInt returns 0 for a missing key, so the prompt stays due until the flag is
	/// written as 1. After that it never shows again on this device.
	/// </summary>
	private void Check_Review()
	{
		if(PlayerPrefs.GetInt("Review_View") == 0)
		{
			if(Singleton<DataManager>.Instance.gameData.Maxstageclear[1] >= 1)
			{
				EffectManager.instance.SystemMessage_REVIEW_OUT();
				
				PlayerPrefs.SetInt("Review_View",1);
			}
			
		}
	}

	// Use this for initialization
	void Start ()
	{
		// Seeds the state fields that SetUI_1 indexes before the first draw, then refreshes the
		// skill buttons, level display, badges, locks, base defense entry and the one-time prompt.
		// The black cover is switched on here and nothing in this class switches it off.
		UI_BLACK_FIRST.SetActive(true);
		
		UI_0_STATE = 0;
		UI_1_STATE_BOOL = false;
		UI_1_STATE = 0;
		
		UI_5_IN_STATE = 3;
		UI_4_IN_STATE = 2;
		UI_8_IN_STATE = 2;
		
		// Weapon 1 is preselected for crafting. The craft badge loop also starts at weapon 1.
		Craft_Selected_Weapon_Number = 1;
		
		Set_Occupation_Stage();
		
		SetUI_1 ();
		SetUI_Skill_On_Off ();

		SetUI_Lv ();

		Check_Red_Icon ();
		
		SetUI_Once ();

		Check_Review ();
	}
	
	/// <summary>
	/// Shows a skill button only for an unlocked skill, so BTN_SKILL must not be longer than
	/// Skill_Unlock. tolearn_skill calls it again so a new button appears.
	/// </summary>
	public void SetUI_Skill_On_Off()
	{
		
		for(int i = 0 ; i < BTN_SKILL.Length ; i++)
		{
			if(Singleton<DataManager>.Instance.gameData.Skill_Unlock[i])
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
	/// Applies the unlock flags of friend slots 0 and 1 to the weapon and skin pages. An unlocked
	/// slot gets an enabled collider and no lock image; a locked one gets the reverse. selectbot
	/// calls it when the weapon or skin page opens.
	/// </summary>
	public void Check_UI_Friend()
	{
		if(Singleton<DataManager>.Instance.gameData.Friend_Unlock[0])
		{
			BTN_COL_WEAPON_FRIEND[0].enabled = true;
			BTN_COL_SKIN_FRIEND[0].enabled = true;
			UI_LOCK_WEAPON_FRIEND[0].SetActive(false);
			UI_LOCK_SKIN_FRIEND[0].SetActive(false);
		}
		else
		{
			BTN_COL_WEAPON_FRIEND[0].enabled = false;
			BTN_COL_SKIN_FRIEND[0].enabled = false;
			UI_LOCK_WEAPON_FRIEND[0].SetActive(true);
			UI_LOCK_SKIN_FRIEND[0].SetActive(true);

		}

		if(Singleton<DataManager>.Instance.gameData.Friend_Unlock[1])
		{
			BTN_COL_WEAPON_FRIEND[1].enabled = true;
			BTN_COL_SKIN_FRIEND[1].enabled = true;
			UI_LOCK_WEAPON_FRIEND[1].SetActive(false);
			UI_LOCK_SKIN_FRIEND[1].SetActive(false);
		}
		else
		{
			BTN_COL_WEAPON_FRIEND[1].enabled = false;
			BTN_COL_SKIN_FRIEND[1].enabled = false;
			UI_LOCK_WEAPON_FRIEND[1].SetActive(true);
			UI_LOCK_SKIN_FRIEND[1].SetActive(true);

		}
	}

	/// <summary>
	/// Handles Escape, which Unity also raises for the Android back key, only while UI_ACTIVE. On
	/// the normal overlay it closes an open page, or opens the exit overlay when no page is open.
	/// On the exit overlay or overlay 7 it returns to normal, and on the other overlays it does
	/// nothing. Example: page closed and state 0 goes to state 2; pressing again returns to 0.
	/// </summary>
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape) && UI_ACTIVE == true)
		{
			if(UI_0_STATE == 0)
			{
				if(UI_1_STATE_BOOL == false)
				{
					UI_0_STATE = 2;
					
					SetUI_1();
				}
				else
				{
					toclose();
				}
			}
			else if(UI_0_STATE == 1)
			{
				
			}
			else if(UI_0_STATE == 2)
			{
				UI_0_STATE = 0;
				
				SetUI_1();
			}
			else if(UI_0_STATE == 3)
			{
				
			}
			else if(UI_0_STATE == 4)
			{
				
			}
			else if(UI_0_STATE == 5)
			{
				
			}
			else if(UI_0_STATE == 6)
			{
				
			}
			else if(UI_0_STATE == 7)
			{
				UI_0_STATE = 0;
				
				SetUI_1();
			}
			else
			{
				
			}
		}
	}
	
	/// <summary>
	/// Redraws the whole menu from the state fields: the overlay picked by UI_0_STATE, the page bar
	/// layout, the open page and every tab group. Each group is drawn the same way: all entries are
	/// hidden and their sprites whitened, then the stored index is shown and tinted green, so
	/// exactly one entry per group is visible. A state index outside its array throws
	/// IndexOutOfRangeException and stops the redraw part-way.
	/// </summary>
	public void SetUI_1()
	{
		switch(UI_0_STATE)
		{
		case 0:
			UI_0_NORMAL.SetActive(true);
			UI_1_TUTORIAL.SetActive(false);
			UI_2_EXIT.SetActive(false);
			UI_3_LOADING.SetActive(false);
			UI_4_SAVE_CHECK.SetActive(false);
			UI_5_LOAD_CHECK.SetActive(false);
			UI_6_REWARD.SetActive(false);
			UI_7_REWARD_Video.SetActive(false);
			break;
			
		case 1:
			UI_0_NORMAL.SetActive(false);
			UI_1_TUTORIAL.SetActive(true);
			UI_2_EXIT.SetActive(false);
			UI_3_LOADING.SetActive(false);
			UI_4_SAVE_CHECK.SetActive(false);
			UI_5_LOAD_CHECK.SetActive(false);
			UI_6_REWARD.SetActive(false);
			UI_7_REWARD_Video.SetActive(false);
			break;
			
		case 2:
			UI_0_NORMAL.SetActive(false);
			UI_1_TUTORIAL.SetActive(false);
			UI_2_EXIT.SetActive(true);
			UI_3_LOADING.SetActive(false);
			UI_4_SAVE_CHECK.SetActive(false);
			UI_5_LOAD_CHECK.SetActive(false);
			UI_6_REWARD.SetActive(false);
			UI_7_REWARD_Video.SetActive(false);
			break;
			
		case 3:
			UI_0_NORMAL.SetActive(false);
			UI_1_TUTORIAL.SetActive(false);
			UI_2_EXIT.SetActive(false);
			UI_3_LOADING.SetActive(true);
			UI_4_SAVE_CHECK.SetActive(false);
			UI_5_LOAD_CHECK.SetActive(false);
			UI_6_REWARD.SetActive(false);
			UI_7_REWARD_Video.SetActive(false);
			break;
			
		case 4:
			UI_0_NORMAL.SetActive(false);
			UI_1_TUTORIAL.SetActive(false);
			UI_2_EXIT.SetActive(false);
			UI_3_LOADING.SetActive(false);
			UI_4_SAVE_CHECK.SetActive(true);
			UI_5_LOAD_CHECK.SetActive(false);
			UI_6_REWARD.SetActive(false);
			UI_7_REWARD_Video.SetActive(false);
			break;
			
		case 5:
			UI_0_NORMAL.SetActive(false);
			UI_1_TUTORIAL.SetActive(false);
			UI_2_EXIT.SetActive(false);
			UI_3_LOADING.SetActive(false);
			UI_4_SAVE_CHECK.SetActive(false);
			UI_5_LOAD_CHECK.SetActive(true);
			UI_6_REWARD.SetActive(false);
			UI_7_REWARD_Video.SetActive(false);
			break;
		case 6:
			UI_0_NORMAL.SetActive(false);
			UI_1_TUTORIAL.SetActive(false);
			UI_2_EXIT.SetActive(false);
			UI_3_LOADING.SetActive(false);
			UI_4_SAVE_CHECK.SetActive(false);
			UI_5_LOAD_CHECK.SetActive(false);
			UI_6_REWARD.SetActive(true);
			UI_7_REWARD_Video.SetActive(false);
			break;
		case 7:
			UI_0_NORMAL.SetActive(false);
			UI_1_TUTORIAL.SetActive(false);
			UI_2_EXIT.SetActive(false);
			UI_3_LOADING.SetActive(false);
			UI_4_SAVE_CHECK.SetActive(false);
			UI_5_LOAD_CHECK.SetActive(false);
			UI_6_REWARD.SetActive(false);
			UI_7_REWARD_Video.SetActive(true);
			break;
			
		default:
			break;
		}
		
		
		if(UI_1_STATE_BOOL == false)
		{
			UI_ON_OFF[0].SetActive(true);
			UI_ON_OFF[1].SetActive(false);
		}
		else
		{
			UI_ON_OFF[0].SetActive(false);
			UI_ON_OFF[1].SetActive(true);
		}
		
		///SETUI_1
		for(int i = 0; i < UI_1.Length ; i++)
		{
			UI_1[i].SetActive(false);
			
			UI_1_Sprite[i].spriteName = "list_on_b";
			
			UI_1_Sprite[i].color = Color.white;
		}
		
		// With no page open, every page stays hidden and every tab keeps the white list_on_b
		// sprite.
		if(UI_1_STATE_BOOL == true)
		{
			UI_1[UI_1_STATE].SetActive(true);
			
			UI_1_Sprite[UI_1_STATE].spriteName = "list_off_b";
			
			UI_1_Sprite[UI_1_STATE].color = Color.green;
		}
		
		
		
		///SETUI_1_IN
		for(int i = 0; i < UI_1_IN.Length ; i++)
		{
			UI_1_IN[i].SetActive(false);
			
			UI_1_IN_Sprite[i].color = Color.white;
		}
		
		UI_1_IN[UI_1_IN_STATE].SetActive(true);
		UI_1_IN_Sprite[UI_1_IN_STATE].color = Color.green;
		
		
		
		///SETUI_1_1_IN
		for(int i = 0; i < UI_1_1_IN.Length ; i++)
		{
			UI_1_1_IN[i].SetActive(false);
			
			UI_1_1_IN_Sprite[i].color = Color.white;
		}
		
		UI_1_1_IN[UI_1_1_IN_STATE].SetActive(true);
		UI_1_1_IN_Sprite[UI_1_1_IN_STATE].color = Color.green;

		///SETUI_1_2_IN
		for(int i = 0; i < UI_1_2_IN.Length ; i++)
		{
			UI_1_2_IN[i].SetActive(false);
			
			UI_1_2_IN_Sprite[i].color = Color.white;
		}
		
		UI_1_2_IN[UI_1_2_IN_STATE].SetActive(true);
		UI_1_2_IN_Sprite[UI_1_2_IN_STATE].color = Color.green;

		///SETUI_1_3_IN
		for(int i = 0; i < UI_1_3_IN.Length ; i++)
		{
			UI_1_3_IN[i].SetActive(false);
			
			UI_1_3_IN_Sprite[i].color = Color.white;
		}
		
		UI_1_3_IN[UI_1_3_IN_STATE].SetActive(true);
		UI_1_3_IN_Sprite[UI_1_3_IN_STATE].color = Color.green;

		///SETUI_1_4_IN
		for(int i = 0; i < UI_1_4_IN.Length ; i++)
		{
			UI_1_4_IN[i].SetActive(false);
			
			UI_1_4_IN_Sprite[i].color = Color.white;
		}
		
		UI_1_4_IN[UI_1_4_IN_STATE].SetActive(true);
		UI_1_4_IN_Sprite[UI_1_4_IN_STATE].color = Color.green;

		///UI_2_IN
		for(int i = 0; i < UI_2_IN.Length ; i++)
		{
			UI_2_IN[i].SetActive(false);
			
			UI_2_IN_Sprite[i].color = Color.white;
		}
		
		UI_2_IN[UI_2_IN_STATE].SetActive(true);
		UI_2_IN_Sprite[UI_2_IN_STATE].color = Color.green;

		///UI_2_BREAK
		for(int i = 0; i < UI_2_BREAK.Length ; i++)
		{
			UI_2_BREAK[i].SetActive(false);
		}

		// UI_2_BREAK has no sprites, so only its active object changes, and state 0 still shows
		// entry 0.
		UI_2_BREAK[UI_2_IN_STATE_BREAK].SetActive(true);

		///SETUI_3_IN
		for(int i = 0; i < UI_3_IN.Length ; i++)
		{
			UI_3_IN[i].SetActive(false);
			
			UI_3_IN_Sprite[i].color = Color.white;
		}
		
		UI_3_IN[UI_3_IN_STATE].SetActive(true);
		UI_3_IN_Sprite[UI_3_IN_STATE].color = Color.green;

		///SETUI_3_1_IN
		for(int i = 0; i < UI_3_1_IN.Length ; i++)
		{
			UI_3_1_IN[i].SetActive(false);
			
			UI_3_1_IN_Sprite[i].color = Color.white;
		}
		
		UI_3_1_IN[UI_3_1_IN_STATE].SetActive(true);
		UI_3_1_IN_Sprite[UI_3_1_IN_STATE].color = Color.green;

		///SETUI_3_1_2_IN
		for(int i = 0; i < UI_3_1_2_IN.Length ; i++)
		{
			UI_3_1_2_IN[i].SetActive(false);
			
			UI_3_1_2_IN_Sprite[i].color = Color.white;
		}
		
		UI_3_1_2_IN[UI_3_1_2_IN_STATE].SetActive(true);
		UI_3_1_2_IN_Sprite[UI_3_1_2_IN_STATE].color = Color.green;

		///SETUI_3_1_2_1_IN
		for(int i = 0; i < UI_3_1_2_1_IN.Length ; i++)
		{
			UI_3_1_2_1_IN[i].SetActive(false);
			
			UI_3_1_2_1_IN_Sprite[i].color = Color.white;
		}
		
		UI_3_1_2_1_IN[UI_3_1_2_1_IN_STATE].SetActive(true);
		UI_3_1_2_1_IN_Sprite[UI_3_1_2_1_IN_STATE].color = Color.green;


		///SETUI_4_IN
		for(int i = 0; i < UI_4_IN.Length ; i++)
		{
			UI_4_IN[i].SetActive(false);
			
			UI_4_IN_Sprite[i].color = Color.white;
		}
		
		UI_4_IN[UI_4_IN_STATE].SetActive(true);
		UI_4_IN_Sprite[UI_4_IN_STATE].color = Color.green;
		
		///SETUI_4_1_IN
		for(int i = 0; i < UI_4_1_IN.Length ; i++)
		{
			UI_4_1_IN[i].SetActive(false);
			
			UI_4_1_IN_Sprite[i].color = Color.white;
		}
		
		UI_4_1_IN[UI_4_1_IN_STATE].SetActive(true);
		UI_4_1_IN_Sprite[UI_4_1_IN_STATE].color = Color.green;

		///SETUI_4_2_IN
		for(int i = 0; i < UI_4_2_IN.Length ; i++)
		{
			UI_4_2_IN[i].SetActive(false);
			
			UI_4_2_IN_Sprite[i].color = Color.white;
		}
		
		UI_4_2_IN[UI_4_2_IN_STATE].SetActive(true);
		UI_4_2_IN_Sprite[UI_4_2_IN_STATE].color = Color.green;

		///SETUI_4_3_IN
		for(int i = 0; i < UI_4_3_IN.Length ; i++)
		{
			UI_4_3_IN[i].SetActive(false);
			
			UI_4_3_IN_Sprite[i].color = Color.white;
		}
		
		UI_4_3_IN[UI_4_3_IN_STATE].SetActive(true);
		UI_4_3_IN_Sprite[UI_4_3_IN_STATE].color = Color.green;

		///UI_5_IN
		for(int i = 0; i < UI_5_IN.Length ; i++)
		{
			UI_5_IN[i].SetActive(false);
			
			UI_5_IN_Sprite[i].color = Color.white;
		}
		
		UI_5_IN[UI_5_IN_STATE].SetActive(true);
		UI_5_IN_Sprite[UI_5_IN_STATE].color = Color.green;

		///UI_5_1_IN
		for(int i = 0; i < UI_5_1_IN.Length ; i++)
		{
			UI_5_1_IN[i].SetActive(false);
			
			UI_5_1_IN_Sprite[i].color = Color.white;
		}
		
		UI_5_1_IN[UI_5_1_IN_STATE].SetActive(true);
		UI_5_1_IN_Sprite[UI_5_1_IN_STATE].color = Color.green;

		///UI_5_4
		for(int i = 0; i < UI_5_4_IN.Length ; i++)
		{
			UI_5_4_IN[i].SetActive(false);
			
			UI_5_4_IN_Sprite[i].color = Color.white;
		}
		
		UI_5_4_IN[UI_5_4_IN_STATE].SetActive(true);
		UI_5_4_IN_Sprite[UI_5_4_IN_STATE].color = Color.green;

		///UI_6_IN
		for(int i = 0; i < UI_6_IN.Length ; i++)
		{
			UI_6_IN[i].SetActive(false);
			
			UI_6_IN_Sprite[i].color = Color.white;
		}
		
		UI_6_IN[UI_6_IN_STATE].SetActive(true);
		UI_6_IN_Sprite[UI_6_IN_STATE].color = Color.green;

		///UI_6_1_IN
		for(int i = 0; i < UI_6_1_IN.Length ; i++)
		{
			UI_6_1_IN[i].SetActive(false);
			
			UI_6_1_IN_Sprite[i].color = Color.white;
		}
		
		UI_6_1_IN[UI_6_1_IN_STATE].SetActive(true);
		UI_6_1_IN_Sprite[UI_6_1_IN_STATE].color = Color.green;

		///UI_7_IN
		for(int i = 0; i < UI_7_IN.Length ; i++)
		{
			UI_7_IN[i].SetActive(false);
			
			UI_7_IN_Sprite[i].color = Color.white;
		}
		
		UI_7_IN[UI_7_IN_STATE].SetActive(true);
		UI_7_IN_Sprite[UI_7_IN_STATE].color = Color.green;

		///UI_8_IN
		for(int i = 0; i < UI_8_IN.Length ; i++)
		{
			UI_8_IN[i].SetActive(false);
			
			UI_8_IN_Sprite[i].color = Color.white;
		}
		
		UI_8_IN[UI_8_IN_STATE].SetActive(true);
		UI_8_IN_Sprite[UI_8_IN_STATE].color = Color.green;


		///UI_9_IN
		for(int i = 0; i < UI_9_IN.Length ; i++)
		{
			UI_9_IN[i].SetActive(false);
			
			UI_9_IN_Sprite[i].color = Color.white;
		}
		
		UI_9_IN[UI_9_IN_STATE].SetActive(true);
		UI_9_IN_Sprite[UI_9_IN_STATE].color = Color.green;

		///UI_10_IN
		for(int i = 0; i < UI_10_IN.Length ; i++)
		{
			UI_10_IN[i].SetActive(false);
			
			UI_10_IN_Sprite[i].color = Color.white;
		}
		
		UI_10_IN[UI_10_IN_STATE].SetActive(true);
		UI_10_IN_Sprite[UI_10_IN_STATE].color = Color.green;

		///UI_10_2_IN
		for(int i = 0; i < UI_10_2_IN.Length ; i++)
		{
			UI_10_2_IN[i].SetActive(false);
			
			UI_10_2_IN_Sprite[i].color = Color.white;
		}
		
		UI_10_2_IN[UI_10_2_IN_STATE].SetActive(true);
		UI_10_2_IN_Sprite[UI_10_2_IN_STATE].color = Color.green;



		// Zombie entries are re-evaluated on every redraw, so any SetUI_1 call also reflects new
		// zombie unlocks.
		UI_SET_ZOMBIE_UI_ACTIVE ();
	}
	
	/// <summary>
	/// Opens page numb_ after applying that page's resets, then redraws and plays a click. Page 0
	/// returns its first nested group to tab 0, and 9 selects UI_10 tab 1. Page 1 closes the weapon
	/// sub-panel and refreshes the weapon and friend views, and 2 shows the main skin top with the
	/// equipped skin and clears all mix panels. Page 3 turns UI_4_1 tab 2 into 1, 4 refreshes the
	/// blueprint buttons, and 6 moves the book from tab 3 to 0.
	/// </summary>
	public void selectbot(int numb_)
	{
		if(UI_ACTIVE)
		{
			if(numb_ == 0)
			{
				UI_1_1_IN_STATE = 0;
			}

			if(numb_ == 9)
			{
				UI_10_IN_STATE = 1;
			}
			
			if(numb_ == 1)
			{
				UI_2_IN_STATE_BREAK = 0;

				GameScript_UI_Weapon.instance.SetUI_Weapon();

				Check_UI_Friend();
			}
			
			if(numb_ == 2)
			{
				UI_3_IN_STATE = 0;
				
				GameScript_UI_Skin.instance.State_Skin_Top = 0;
				GameScript_UI_Skin.instance.State_Skin_Inven_Number = Singleton<DataManager>.Instance.gameData.Skin_Equiped;

				GameScript_UI_Skin.instance.SetUI_Mix_Reset();
				GameScript_UI_Skin.instance.SetUI_Mix_Reset_20();
				GameScript_UI_Skin.instance.SetUI_Mix_Reset_55();
				GameScript_UI_Skin.instance.SetUI_Mix_Reset_220();

				Check_UI_Friend();
			}
			
			
			if(numb_ == 3)
			{
				if(UI_4_1_IN_STATE == 2)
				{
					UI_4_1_IN_STATE = 1;	
				}
			}
			
			if(numb_ == 4)
			{
				GameScript_UI_Blueprint.instance.Check_UI_Btn_Blueprint();
			}
			
			if(numb_ == 6)
			{
				if(UI_7_IN_STATE == 3)
				{
					UI_7_IN_STATE = 0;
					
				}
			}

			UI_1_STATE_BOOL = true;
			UI_1_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);

			// Runs after the redraw, so the shop page is already shown when the offer wall is
			// initialised. It fires only when the shop opens on UI_5 tab 0 with UI_5_1 on tab 2.
			if(numb_ == 4 && UI_5_1_IN_STATE == 2 && UI_5_IN_STATE == 0)
			{
				Game_Option.instance.Init_Tapjoy_Offerwall();
			}
		}
	}
	
	/// <summary>
	/// Reopens the page at the current UI_1_STATE, without the per-page resets that selectbot
	/// applies.
	/// </summary>
	private void toopen()
	{
		UI_1_STATE_BOOL = true;
		
		SetUI_1();
		
		EffectManager.instance.AudioPlay_Click(0);
	}
	
	/// <summary>
	/// Closes the open page but keeps UI_1_STATE, so toopen returns to the same page.
	/// </summary>
	public void toclose()
	{
		UI_1_STATE_BOOL = false;
		
		SetUI_1();
		
		EffectManager.instance.AudioPlay_Click(0);
	}
	
	/// <summary>
	/// Each SelectInven_* handler changes one tab index and redraws only when the index actually
	/// changes, so clicking the current tab is silent. Choosing tab 0 here also resets the first
	/// nested group to its first tab.
	/// </summary>
	private void SelectInven_1_in(int numb_)
	{
		if(UI_1_IN_STATE != numb_)
		{
			if(numb_ == 0)
			{
				UI_1_1_IN_STATE = 0;
			}
			
			UI_1_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}

	private void SelectInven_1_1_in(int numb_)
	{
		if(UI_1_1_IN_STATE != numb_)
		{
			UI_1_1_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}

	private void SelectInven_1_2_in(int numb_)
	{
		if(UI_1_2_IN_STATE != numb_)
		{
			UI_1_2_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}

	private void SelectInven_1_3_in(int numb_)
	{
		if(UI_1_3_IN_STATE != numb_)
		{
			UI_1_3_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}

	private void SelectInven_1_4_in(int numb_)
	{
		if(UI_1_4_IN_STATE != numb_)
		{
			UI_1_4_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}

	/// <summary>
	/// Also moves the weapon view to top category numb_ and its first inventory slot. SetUI_1 runs
	/// before SetUI_Weapon, so the new tab is already active when the weapon view is rebuilt.
	/// </summary>
	private void SelectInven_2_in(int numb_)
	{
		if(UI_2_IN_STATE != numb_)
		{
			UI_2_IN_STATE = numb_;

			GameScript_UI_Weapon.instance.State_Weapon_Top = numb_;
			GameScript_UI_Weapon.instance.State_Weapon_Inven_Number = 0;
			
			SetUI_1();

			GameScript_UI_Weapon.instance.SetUI_Weapon();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}

	/// <summary>
	/// Opens weapon sub-panel 1 and builds its contents. The Upgrade and ChangeSp handlers below do
	/// the same for sub-panels 2 and 3.
	/// </summary>
	public void SelectInven_2_break_on()
	{
		UI_2_IN_STATE_BREAK = 1;
		
		SetUI_1 ();

		GameScript_UI_Weapon.instance.SetUI_Weapon_Break ();
		
		EffectManager.instance.AudioPlay_Click(0);
	}

	public void SelectInven_2_Upgrade_on()
	{
		UI_2_IN_STATE_BREAK = 2;
		
		SetUI_1 ();
		
		GameScript_UI_Weapon.instance.SetUI_Weapon_Upgrade ();
		
		EffectManager.instance.AudioPlay_Click(0);
	}

	public void SelectInven_2_ChangeSp_on()
	{
		UI_2_IN_STATE_BREAK = 3;
		
		SetUI_1 ();
		
		GameScript_UI_Weapon.instance.SetUI_Weapon_ChangeSp ();
		
		EffectManager.instance.AudioPlay_Click(0);
	}


	/// <summary>
	/// Returns to sub-panel 0 without rebuilding the weapon view.
	/// </summary>
	public void SelectInven_2_break_close()
	{
		UI_2_IN_STATE_BREAK = 0;
		
		SetUI_1 ();
		
		EffectManager.instance.AudioPlay_Click(0);
	}

	/// <summary>
	/// Also moves the skin view: top 0 shows the equipped skin, and 1 and 2 show the skins worn by
	/// friend slots 0 and 1. Any other numb_ keeps the default of 1. Example: numb_ 2 with
	/// Friend_Equiped[1] = 7 selects skin 7.
	/// </summary>
	private void SelectInven_3_in(int numb_)
	{
		if(UI_3_IN_STATE != numb_)
		{
			UI_3_IN_STATE = numb_;

			GameScript_UI_Skin.instance.State_Skin_Top = numb_;

			int skin_numb_select = 1;

			switch(numb_)
			{
			case 0:
				skin_numb_select = Singleton<DataManager>.Instance.gameData.Skin_Equiped;
				break;
			case 1:
				skin_numb_select = Singleton<DataManager>.Instance.gameData.Friend_Equiped[0];
				break;
			case 2:
				skin_numb_select = Singleton<DataManager>.Instance.gameData.Friend_Equiped[1];
				break;
			}

			GameScript_UI_Skin.instance.State_Skin_Inven_Number = skin_numb_select;
			
			SetUI_1();
			
			GameScript_UI_Skin.instance.SetUI_Skin ();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}
	
	private void SelectInven_3_1_in(int numb_)
	{
		if(UI_3_1_IN_STATE != numb_)
		{
			UI_3_1_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}

	/// <summary>
	/// Changing this tab, or the one below, first calls all four SetUI_Mix_Reset methods, the same
	/// resets selectbot(2) applies when the skin page opens.
	/// </summary>
	private void SelectInven_3_1_2_in(int numb_)
	{
		if(UI_3_1_2_IN_STATE != numb_)
		{
			UI_3_1_2_IN_STATE = numb_;	

			GameScript_UI_Skin.instance.SetUI_Mix_Reset();
			GameScript_UI_Skin.instance.SetUI_Mix_Reset_20();
			GameScript_UI_Skin.instance.SetUI_Mix_Reset_55();
			GameScript_UI_Skin.instance.SetUI_Mix_Reset_220();

			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}
	
	private void SelectInven_3_1_2_1_in(int numb_)
	{
		if(UI_3_1_2_1_IN_STATE != numb_)
		{
			UI_3_1_2_1_IN_STATE = numb_;
			
			GameScript_UI_Skin.instance.SetUI_Mix_Reset();
			GameScript_UI_Skin.instance.SetUI_Mix_Reset_20();
			GameScript_UI_Skin.instance.SetUI_Mix_Reset_55();
			GameScript_UI_Skin.instance.SetUI_Mix_Reset_220();

			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}


	private void SelectInven_4_in(int numb_)
	{
		if(UI_4_IN_STATE != numb_)
		{
			UI_4_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}
	
	private void SelectInven_4_1_in(int numb_)
	{
		if(UI_4_1_IN_STATE != numb_)
		{
			UI_4_1_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}

	private void SelectInven_4_2_in(int numb_)
	{
		if(UI_4_2_IN_STATE != numb_)
		{
			UI_4_2_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}

	private void SelectInven_4_3_in(int numb_)
	{
		if(UI_4_3_IN_STATE != numb_)
		{
			UI_4_3_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}

	private void SelectInven_5_in(int numb_)
	{
		if(UI_5_IN_STATE != numb_)
		{
			UI_5_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}
	
	/// <summary>
	/// Choosing tab 2 also initialises the offer wall after the redraw, as selectbot does when the
	/// shop opens directly on that tab.
	/// </summary>
	private void SelectInven_5_1_in(int numb_)
	{
		if(UI_5_1_IN_STATE != numb_)
		{
			UI_5_1_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);

			if(numb_ == 2)
			{
				Game_Option.instance.Init_Tapjoy_Offerwall();
			}
		}
	}

	private void SelectInven_5_4_in(int numb_)
	{
		if(UI_5_4_IN_STATE != numb_)
		{
			UI_5_4_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}

	private void SelectInven_6_in(int numb_)
	{
		if(UI_6_IN_STATE != numb_)
		{
			UI_6_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}

	private void SelectInven_6_1_in(int numb_)
	{
		if(UI_6_1_IN_STATE != numb_)
		{
			UI_6_1_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}

	private void SelectInven_7_in(int numb_)
	{
		if(UI_7_IN_STATE != numb_)
		{
			UI_7_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}

	private void SelectInven_8_in(int numb_)
	{
		if(UI_8_IN_STATE != numb_)
		{
			UI_8_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}

	private void SelectInven_9_in(int numb_)
	{
		if(UI_9_IN_STATE != numb_)
		{
			UI_9_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}

	private void SelectInven_10_in(int numb_)
	{
		if(UI_10_IN_STATE != numb_)
		{
			UI_10_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}

	private void SelectInven_10_2_in(int numb_)
	{
		if(UI_10_2_IN_STATE != numb_)
		{
			UI_10_2_IN_STATE = numb_;
			
			SetUI_1();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
	}


	/// <summary>
	/// Deactivating and reactivating UI_ON_OFF[1] makes Unity run OnDisable and OnEnable on it and
	/// its active children, so any enable-time setup in them runs again. The hero's ult button is
	/// then refreshed. Index 1 is left active even when no page is open.
	/// </summary>
	public void UI_ONOFF()
	{
		UI_ON_OFF[1].SetActive(false);
		UI_ON_OFF[1].SetActive(true);
		
		Player_Hero_Lobby.instance.SetUI_Ult_btn ();
	}

	/// <summary>
	/// Hides every zombie entry and shows entry 0. Entries from 1 onwards are shown when
	/// DataBaseScript reports them unlocked, and entries 1, 14 and 29 are then forced on whatever
	/// that check returned.
	/// </summary>
	public void UI_SET_ZOMBIE_UI_ACTIVE()
	{
		for(int i = 0 ; i < UI_1_ZOMBIE_INVEN_INDIVIDAL.Length ; i++)
		{
			UI_1_ZOMBIE_INVEN_INDIVIDAL[i].SetActive(false);
		}


		UI_1_ZOMBIE_INVEN_INDIVIDAL[0].SetActive(true);

		for(int i = 1 ; i < UI_1_ZOMBIE_INVEN_INDIVIDAL.Length ; i++)
		{
			if(DataBaseScript.instance.Check_Zombie_Btn_Unlocked(i))
			{
				UI_1_ZOMBIE_INVEN_INDIVIDAL[i].SetActive(true);
			}
			else
			{
				UI_1_ZOMBIE_INVEN_INDIVIDAL[i].SetActive(false);
			}

		}


		UI_1_ZOMBIE_INVEN_INDIVIDAL[1].SetActive(true);
		UI_1_ZOMBIE_INVEN_INDIVIDAL[14].SetActive(true);
		UI_1_ZOMBIE_INVEN_INDIVIDAL[29].SetActive(true);


	}


	/// <summary>
	/// Buys one ability level with skill points. The price comes from DataBaseScript, the points
	/// are removed through GameScript_GSM, and the level is incremented in save data, then saved,
	/// the hero refreshed and the effects played. Saving after the increment stores the new level.
	/// With too few points nothing changes and no sound plays.
	/// </summary>
	private void toupgrade_ability_LV(int ab_numb)
	{
		int price_upgrade_ability = DataBaseScript.instance.GetData_Ability_UpgradePrice(ab_numb);
		
		if(GameScript_GSM.instance.Now_Sp() >= price_upgrade_ability)
		{
			GameScript_GSM.instance.Minus_Sp(price_upgrade_ability);
			
			Singleton<DataManager>.Instance.gameData.Ability_Lv[ab_numb] += 1;
			
			GameScript_GSM.instance.PlayerData_Save();
			
			Player_Hero_Lobby.instance.SetPlayerData();
			
			UI_ONOFF();
			
			EffectManager.instance.AudioPlay_Success(0);

			UIEF_W_Script.instance.Make_UI_Effect(1);

			UIEF_W_Script.instance.LV_EF_ABILITY(ab_numb);
		}
		else
		{
			
		}
	}
	
	/// <summary>
	/// Gold version of the same purchase, without the level-up effects.
	/// </summary>
	private void toupgrade_ability(int ab_numb)
	{
		int price_upgrade_ability = DataBaseScript.instance.GetData_Ability_UpgradePrice(ab_numb);
		
		if(GameScript_GSM.instance.Now_Gold() >= price_upgrade_ability)
		{
			GameScript_GSM.instance.Minus_Gold(price_upgrade_ability);
			
			Singleton<DataManager>.Instance.gameData.Ability_Lv[ab_numb] += 1;
			
			GameScript_GSM.instance.PlayerData_Save();
			
			Player_Hero_Lobby.instance.SetPlayerData();
			
			UI_ONOFF();
			
			EffectManager.instance.AudioPlay_Success(0);
		}
		else
		{
			
		}
	}

	/// <summary>
	/// Gem version. Abilities 7 and 8 also grant one skill point through Plus_Sp, which the next
	/// Check_Red_Icon turns into lit ability badges.
	/// </summary>
	private void toupgrade_ability_Gem(int ab_numb)
	{
		int price_upgrade_ability = DataBaseScript.instance.GetData_Ability_UpgradePrice(ab_numb);
		
		if(GameScript_GSM.instance.Now_Gem() >= price_upgrade_ability)
		{
			GameScript_GSM.instance.Minus_Gem(price_upgrade_ability);
			
			Singleton<DataManager>.Instance.gameData.Ability_Lv[ab_numb] += 1;
			
			if(ab_numb == 7)
			{
				GameScript_GSM.instance.Plus_Sp();
			}
			else if(ab_numb == 8)
			{
				GameScript_GSM.instance.Plus_Sp();
			}
			
			GameScript_GSM.instance.PlayerData_Save();
			
			Player_Hero_Lobby.instance.SetPlayerData();
			
			UI_ONOFF();
			
			EffectManager.instance.AudioPlay_Success(0);

			UIEF_W_Script.instance.Make_UI_Effect(1);

			UIEF_W_Script.instance.LV_EF_ABILITY(ab_numb);
		}
		else
		{
			
		}
	}

	/// <summary>
	/// Gold version with the same point bonus for abilities 7 and 8, plus the level-up effects.
	/// </summary>
	private void toupgrade_ability_Gold(int ab_numb)
	{
		int price_upgrade_ability = DataBaseScript.instance.GetData_Ability_UpgradePrice(ab_numb);
		
		if(GameScript_GSM.instance.Now_Gold() >= price_upgrade_ability)
		{
			GameScript_GSM.instance.Minus_Gold(price_upgrade_ability);
			
			Singleton<DataManager>.Instance.gameData.Ability_Lv[ab_numb] += 1;
			
			if(ab_numb == 7)
			{
				GameScript_GSM.instance.Plus_Sp();
			}
			else if(ab_numb == 8)
			{
				GameScript_GSM.instance.Plus_Sp();
			}
			
			GameScript_GSM.instance.PlayerData_Save();
			
			Player_Hero_Lobby.instance.SetPlayerData();
			
			UI_ONOFF();
			
			EffectManager.instance.AudioPlay_Success(0);

			UIEF_W_Script.instance.Make_UI_Effect(1);

			UIEF_W_Script.instance.LV_EF_ABILITY(ab_numb);
		}
		else
		{
			
		}
	}
	
	/// <summary>
	/// Pays with the material that DataBaseScript maps to this ability. The same number is both
	/// price and required material count.
	/// </summary>
	private void toupgrade_ability_Material(int ab_numb)
	{
		int price_upgrade_ability 
		= DataBaseScript.instance.GetData_Ability_UpgradePrice(ab_numb);

		int numb_material = DataBaseScript.instance.Get_Index_Ability_Numb_to_Material_Index(ab_numb);
		
		if(GameScript_GSM.instance.Now_Material(numb_material) >= price_upgrade_ability)
		{
			GameScript_GSM.instance.Minus_Material(numb_material , price_upgrade_ability);
			
			Singleton<DataManager>.Instance.gameData.Ability_Lv[ab_numb] += 1;
			
			GameScript_GSM.instance.PlayerData_Save();
			
			Player_Hero_Lobby.instance.SetPlayerData();
			
			UI_ONOFF();
			
			EffectManager.instance.AudioPlay_Success(0);

			UIEF_W_Script.instance.Make_UI_Effect(1);

			UIEF_W_Script.instance.LV_EF_ABILITY(ab_numb);
		}
		else
		{
			
		}
	}

	/// <summary>
	/// Pays with fixed material 35. After saving it also recomputes the passive bonuses and
	/// refreshes the research time data.
	/// </summary>
	private void toupgrade_ability_Sliver(int ab_numb)
	{
		int price_upgrade_ability = DataBaseScript.instance.GetData_Ability_UpgradePrice(ab_numb);
		
		if(GameScript_GSM.instance.Now_Material(35) >= price_upgrade_ability) //35silver
		{
			GameScript_GSM.instance.Minus_Material(35 , price_upgrade_ability);
			
			Singleton<DataManager>.Instance.gameData.Ability_Lv[ab_numb] += 1;
			
			GameScript_GSM.instance.PlayerData_Save();
			
			Player_Hero_Lobby.instance.SetPlayerData();
			
			UI_ONOFF();
			
			EffectManager.instance.AudioPlay_Success(0);
			
			GameScript_GSM.instance.Set_Ability_Passive();

			DataStreamManager.instance.SetTimeData_Research_data();

			UIEF_W_Script.instance.Make_UI_Effect(1);
			
			UIEF_W_Script.instance.LV_EF_ABILITY(ab_numb);
			
		}
		else
		{
			
		}
	}

	/// <summary>
	/// Pays with fixed material 39. After saving it rebuilds the hero's gun and the friend and
	/// robot objects.
	/// </summary>
	private void toupgrade_ability_Pupple(int ab_numb)
	{
		int price_upgrade_ability = DataBaseScript.instance.GetData_Ability_UpgradePrice(ab_numb);
		
		if(GameScript_GSM.instance.Now_Material(39) >= price_upgrade_ability) //39 Pupple
		{
			GameScript_GSM.instance.Minus_Material(39 , price_upgrade_ability);
			
			Singleton<DataManager>.Instance.gameData.Ability_Lv[ab_numb] += 1;
			
			GameScript_GSM.instance.PlayerData_Save();
			
			Player_Hero_Lobby.instance.SetPlayerData();
			
			UI_ONOFF();
			
			EffectManager.instance.AudioPlay_Success(0);

			Player_Hero_Lobby.instance.SetPlayer_Gun();

			GameScript_UI_Weapon.instance.SetFriend_Ob();
			
			GameScript_UI_Weapon.instance.SetRobot_Ob();

			UIEF_W_Script.instance.Make_UI_Effect(1);

			UIEF_W_Script.instance.LV_EF_ABILITY(ab_numb);
			
		}
		else
		{
			
		}
	}

	/// <summary>
	/// Buys skill sk_numb_ with gold, marks it unlocked and saves, and shows its button. It then
	/// sets that skill's ULT_Stream to its ULT_MAX before Stream_ULT runs.
	/// </summary>
	private void tolearn_skill(int sk_numb_)
	{
		int price_learn_skill = DataBaseScript.instance.GetPrice_Skill_Learn(sk_numb_);
		
		if(GameScript_GSM.instance.Now_Gold() >= price_learn_skill)
		{
			GameScript_GSM.instance.Minus_Gold(price_learn_skill);
			
			Singleton<DataManager>.Instance.gameData.Skill_Unlock[sk_numb_] = true;
			
			GameScript_GSM.instance.PlayerData_Save();
			
			UI_ONOFF();
			
			SetUI_Skill_On_Off();

			Player_Hero_Lobby.instance.ULT_Stream[sk_numb_] = Player_Hero_Lobby.instance.ULT_MAX[sk_numb_];
			Player_Hero_Lobby.instance.Stream_ULT();
						
			EffectManager.instance.AudioPlay_Success(0);

			UIEF_W_Script.instance.Make_UI_Effect(1);

		}
		else
		{
			
		}
	}

	/// <summary>
	/// Buys one skill level with gold and reruns Ult_Setting after saving.
	/// </summary>
	private void toupgrade_skill(int sk_numb_in)
	{
		int price_upgrade_skill = DataBaseScript.instance.GetPrice_Skill_Upgrade(sk_numb_in);
		
		if(GameScript_GSM.instance.Now_Gold() >= price_upgrade_skill)
		{
			GameScript_GSM.instance.Minus_Gold(price_upgrade_skill);
			
			Singleton<DataManager>.Instance.gameData.Skill_Lv[sk_numb_in] += 1;
			
			
			GameScript_GSM.instance.PlayerData_Save();
			
			UI_ONOFF();
			
			SetUI_Skill_On_Off();
			
			Player_Hero_Lobby.instance.Ult_Setting();
						
			EffectManager.instance.AudioPlay_Success(0);

			UIEF_W_Script.instance.Make_UI_Effect(1);
			
			UIEF_W_Script.instance.LV_EF_SKILL(sk_numb_in);
			
		}
		else
		{
			
		}
	}
	
	/// <summary>
	/// Buys a zombie with gold at its table price. It is marked owned and recorded in the book,
	/// then selected, the zombie entries are refreshed, the page closes and the unlock message
	/// object is spawned with numb_ sent through GetNum_. Selection via toselect_zombie only
	/// happens when an ENEMY-tagged object exists; otherwise the zombie is bought but not selected.
	/// </summary>
	private void tobuy_zombie(int numb_)
	{
		int price_buy_zombie = DataTableManager.Instance.refZombie[numb_].ITEM_BUY_PRICE;
		
		if(GameScript_GSM.instance.Now_Gold() >= price_buy_zombie)
		{
			GameScript_GSM.instance.Minus_Gold(price_buy_zombie);
			
			Singleton<DataManager>.Instance.gameData.Zombie_Attract_Bool[numb_] = true;

			if(!Singleton<DataManager>.Instance.gameData.Zombie_Book[numb_])
			{
				Singleton<DataManager>.Instance.gameData.Zombie_Book[numb_] = true;
			}

			toselect_zombie(numb_);
			
			UI_ONOFF();
			
			UI_SET_ZOMBIE_UI_ACTIVE();
			
			toclose();

			GameObject Create_Unlock_Zombie = (GameObject)Instantiate(EffectManager.instance.SystemMessageOb_Dev_Zombie);

			Create_Unlock_Zombie.SendMessage("GetNum_",numb_,SendMessageOptions.DontRequireReceiver);

			UIEF_W_Script.instance.Make_UI_Effect(1);

		}
		else
		{
			
		}
	}

	/// <summary>
	/// Buys one zombie level with gold. The LV10 counter grows on every upgrade that ends at level
	/// 10 or above: 9 to 10 adds one, and 10 to 11 adds another.
	/// </summary>
	private void toupgrade_zombie(int numb_)
	{
		int price_upgrade_zombie = DataBaseScript.instance.GetData_Zombie_Upgrade_Price(numb_);
		
		if(GameScript_GSM.instance.Now_Gold() >= price_upgrade_zombie)
		{
			GameScript_GSM.instance.Minus_Gold(price_upgrade_zombie);
			
			Singleton<DataManager>.Instance.gameData.Zombie_Attract_Lv[numb_] += 1;

			if(Singleton<DataManager>.Instance.gameData.Zombie_Attract_Lv[numb_] >= 10)
			{
				Singleton<DataManager>.Instance.gameData.Infor_ZombieAttract_LV10 += 1;
			}

			GameScript_GSM.instance.PlayerData_Save();

			UI_ONOFF();

			EffectManager.instance.AudioPlay_Success(0);

			UIEF_W_Script.instance.Make_UI_Effect(1);

			UIEF_W_Script.instance.LV_EF_ZOMBIE(numb_);
		}
		else
		{
			
		}
	}

	/// <summary>
	/// Sends Des_Change to the current ENEMY-tagged object and stores numb_ as both the live
	/// monster number and the saved selection. With no ENEMY object, nothing happens: no save, no
	/// close and no sound.
	/// </summary>
	private void toselect_zombie(int numb_)
	{
		GameObject BOSSZombie = GameObject.FindWithTag("ENEMY");
		
		if(BOSSZombie != null)
		{
			BOSSZombie.SendMessage("Des_Change",SendMessageOptions.DontRequireReceiver);
			
			GameScript_GSM.instance.MonsterNumb = numb_;

			Singleton<DataManager>.Instance.gameData.Selected_Zombie_Attract = numb_;
			
			GameScript_GSM.instance.PlayerData_Save();
			
			UI_ONOFF();
			
			toclose();
			
			EffectManager.instance.AudioPlay_Click(0);
		}
		else
		{
			
		}
	}

	/// <summary>
	/// Stores the weapon to craft and switches UI_10 to tab 2. If that tab is already selected,
	/// SelectInven_10_in does not redraw.
	/// </summary>
	private void craft_btn(int C_NUMB_)
	{
		Craft_Selected_Weapon_Number = C_NUMB_;

		SelectInven_10_in(2);
	}
	
	/// <summary>
	/// Buys friend slot m_numb_ with gold, unlocks and activates it, saves and rebuilds the friend
	/// objects.
	/// </summary>
	private void tohire(int m_numb_)
	{
		int price_mercenary = DataBaseScript.instance.GetPrice_Mercenary_Hire(m_numb_);
		
		if(price_mercenary <= GameScript_GSM.instance.Now_Gold())
		{
			GameScript_GSM.instance.Minus_Gold(price_mercenary);
			
			Singleton<DataManager>.Instance.gameData.Friend_Unlock[m_numb_] = true;
			
			Singleton<DataManager>.Instance.gameData.Friend_Active[m_numb_] = true;
			
			GameScript_GSM.instance.PlayerData_Save();
			
			GameScript_UI_Weapon.instance.SetFriend_Ob();
			
			UI_ONOFF();
			
			EffectManager.instance.AudioPlay_Success(0);

			UIEF_W_Script.instance.Make_UI_Effect(1);

		}
		else
		{
			
		}
	}

	/// <summary>
	/// Flips whether a friend is active at no cost; each call reverses the previous one.
	/// </summary>
	private void tohire_on(int m_numb_)
	{
		Singleton<DataManager>.Instance.gameData.Friend_Active[m_numb_] 
			= !Singleton<DataManager>.Instance.gameData.Friend_Active[m_numb_];

		GameScript_GSM.instance.PlayerData_Save();

		GameScript_UI_Weapon.instance.SetFriend_Ob();
		
		UI_ONOFF();
		
		EffectManager.instance.AudioPlay_Click(0);
	}

	/// <summary>
	/// Slot 0 of Artipact_Lv holds the selected drone number. Choosing the drone already selected
	/// clears it to 0, and any other choice selects it. Example: with 2 selected, choosing 2 gives
	/// 0 and choosing 3 gives 3.
	/// </summary>
	private void todrone_on(int m_numb_)
	{
		if(Singleton<DataManager>.Instance.gameData.Artipact_Lv[0] == m_numb_)
		{
			Singleton<DataManager>.Instance.gameData.Artipact_Lv[0] = 0;
		}
		else
		{
			Singleton<DataManager>.Instance.gameData.Artipact_Lv[0] = m_numb_;
		}
	
		GameScript_GSM.instance.PlayerData_Save();

		Player_Hero_Lobby.instance.SetPlayerData();
			
		GameScript_Drone.instance.SetDrone_Ob();

		UI_ONOFF();
		
		EffectManager.instance.AudioPlay_Click(0);
	}

	/// <summary>
	/// Material type and price come from the drone table and DataBaseScript. A successful upgrade
	/// increments Artipact_Lv at the drone's own index.
	/// </summary>
	private void todrone_upgrade(int r_numb_)
	{
		int drone_material = DataTableManager.Instance.refDrone[r_numb_].DR_UPGRADE_TYPE;
		int price_drone = DataBaseScript.instance.Get_Price_Drone_Upgrade(r_numb_);
		
		if(price_drone <= GameScript_GSM.instance.Now_Material(drone_material))
		{
			GameScript_GSM.instance.Minus_Material(drone_material,price_drone);
			
			Singleton<DataManager>.Instance.gameData.Artipact_Lv[r_numb_] += 1;
			
			GameScript_GSM.instance.PlayerData_Save();

			Player_Hero_Lobby.instance.SetPlayerData();
			
			GameScript_Drone.instance.SetDrone_Ob();
			
			UI_ONOFF();
			
			EffectManager.instance.AudioPlay_Success(0);

			UIEF_W_Script.instance.Make_UI_Effect(1);

			UIEF_W_Script.instance.LV_EF_DRONE(r_numb_);

		}
	}

	/// <summary>
	/// Buy type 0 costs gold and type 1 costs gems. For any other type the owned amount stays 0 and
	/// nothing is deducted, so the purchase goes through only when the price is 0 or less. A bought
	/// drone is unlocked and selected at once by writing its number into slot 0.
	/// </summary>
	private void tobuy_drone(int r_numb_)
	{
		int drone_material_type = DataTableManager.Instance.refDrone[r_numb_].DR_BUY_TYPE;
		int price_drone_mate = DataTableManager.Instance.refDrone[r_numb_].DR_BUY_PRICE;
		
		int now_have_mate = 0;
		
		switch(drone_material_type)
		{
		case 0:
			now_have_mate = GameScript_GSM.instance.Now_Gold();
			break;
		case 1:
			now_have_mate = GameScript_GSM.instance.Now_Gem();
			break;
		}
		
		
		if(price_drone_mate <= now_have_mate)
		{
			switch(drone_material_type)
			{
			case 0:
				GameScript_GSM.instance.Minus_Gold(price_drone_mate);
				break;
			case 1:
				GameScript_GSM.instance.Minus_Gem(price_drone_mate);
				break;
			}
			
			
			Singleton<DataManager>.Instance.gameData.Artipact_Unlock[r_numb_] = true;
			Singleton<DataManager>.Instance.gameData.Artipact_Lv[0] = r_numb_;
			

			GameScript_GSM.instance.PlayerData_Save();

			Player_Hero_Lobby.instance.SetPlayerData();
			
			GameScript_Drone.instance.SetDrone_Ob();
			
			UI_ONOFF();

			EffectManager.instance.AudioPlay_Success(0);

			UIEF_W_Script.instance.Make_UI_Effect(1);
		}
	}

	/// <summary>
	/// Flips whether a robot is active at no cost, saves and rebuilds the robot objects.
	/// </summary>
	private void torobot_on(int m_numb_)
	{
		Singleton<DataManager>.Instance.gameData.Robot_Active[m_numb_] 
			= !Singleton<DataManager>.Instance.gameData.Robot_Active[m_numb_];
		
		GameScript_GSM.instance.PlayerData_Save();

		GameScript_UI_Weapon.instance.SetRobot_Ob();
		
		UI_ONOFF();
		
		EffectManager.instance.AudioPlay_Click(0);
	}

	/// <summary>
	/// Robots 0 to 4 upgrade with material 25 + r_numb_, and any other number falls back to 25.
	/// Example: robot 3 uses material 28.
	/// </summary>
	private void torobot_upgrade(int r_numb_)
	{
		int robot_material_numb = 25;
		
		switch(r_numb_)
		{
		case 0:
			robot_material_numb = 25;
			break;
		case 1:
			robot_material_numb = 26;
			break;
		case 2:
			robot_material_numb = 27;
			break;
		case 3:
			robot_material_numb = 28;
			break;
		case 4:
			robot_material_numb = 29;
			break;
		}
		
		
		int price_robot = DataBaseScript.instance.GetPrice_Robot_Upgrade(r_numb_);
		
		if(price_robot <= GameScript_GSM.instance.Now_Material(robot_material_numb))
		{
			GameScript_GSM.instance.Minus_Material(robot_material_numb,price_robot);
			
			Singleton<DataManager>.Instance.gameData.Robot_Lv[r_numb_] += 1;
			
			GameScript_GSM.instance.PlayerData_Save();

			GameScript_UI_Weapon.instance.SetRobot_Ob();
			
			UI_ONOFF();
			
			EffectManager.instance.AudioPlay_Success(0);

			UIEF_W_Script.instance.Make_UI_Effect(1);

			UIEF_W_Script.instance.LV_EF_ROBOT(r_numb_);
		}
	}
	/// <summary>
	/// Stores the robot to craft and switches UI_4_1 to tab 2, the tab that selectbot(3) moves back
	/// to 1 when the page reopens.
	/// </summary>
	private void torobot_craft(int r_numb_)
	{
		Craft_Selected_Robot_Number = r_numb_;
		
		SelectInven_4_1_in(2);
	}
	
	/// <summary>
	/// Switches base: it stores Map_Numb and saves, recomputes the passives, rebuilds the map,
	/// closes the page, updates the base buff display and fires DARK on the map animator.
	/// </summary>
	private void toselect_base(int base_numb_)
	{
		GameScript_GSM.instance.Map_Numb = base_numb_;
		
		GameScript_GSM.instance.PlayerData_Save();
		
		GameScript_GSM.instance.Set_Ability_Passive ();
		
		UI_ONOFF();
		
		GameScript_GSM.instance.SetMap();
		
		toclose();
		
		EffectManager.instance.AudioPlay_Click(0);

		Game_Option.instance.SetUI_Base_Buff();

		MAP_ANI.SetTrigger("DARK");
	}
	
	/// <summary>
	/// Gem purchase that unlocks the base, then performs the same switch as toselect_base.
	/// </summary>
	private void tobuy_base(int base_numb_)
	{
		int price_base = DataTableManager.Instance.refBase[base_numb_].BASE_BUY_VALUE;
		
		if(price_base <= GameScript_GSM.instance.Now_Gem())
		{
			GameScript_GSM.instance.Minus_Gem(price_base);
			
			Singleton<DataManager>.Instance.gameData.Map_Unlock[base_numb_] = true;
			
			GameScript_GSM.instance.Map_Numb = base_numb_;
			
			GameScript_GSM.instance.PlayerData_Save();
			
			GameScript_GSM.instance.Set_Ability_Passive ();
			
			UI_ONOFF();
			
			GameScript_GSM.instance.SetMap();
			
			toclose();
			
			EffectManager.instance.AudioPlay_Success(0);

			Game_Option.instance.SetUI_Base_Buff();

			UIEF_W_Script.instance.Make_UI_Effect(1);
			
			MAP_ANI.SetTrigger("DARK");

		}
	}

	/// <summary>
	/// Redraws the material view for the chosen index after UI_ONOFF.
	/// </summary>
	private void mat_btn(int m_numb_)
	{
		STATE_MAT_SELECT = m_numb_;
		
		UI_ONOFF();
		
		GameScript_Material.instance.SetUI_Material_Select();

		EffectManager.instance.AudioPlay_Click(0);
	}

	/// <summary>
	/// Converts materials. Gold and the input material are checked together, and both are deducted
	/// only when both suffice. Example: for a row {3, 4, 500, 10}, crafting needs 500 gold and 10
	/// of material 3 and yields one of material 4.
	/// </summary>
	private void tocraft_material(int m_numb_)
	{
		int[] craft_infor = new int[4];

		craft_infor = DataBaseScript.instance.GetData_Craft_Material (m_numb_);

		//0:mate 1:mate_After 2:price 3: num_mate

		if(GameScript_GSM.instance.Now_Gold() >= craft_infor[2] 
		   && GameScript_GSM.instance.Now_Material(craft_infor[0]) >= craft_infor[3])
		{		
			GameScript_GSM.instance.Minus_Gold(craft_infor[2]);

			GameScript_GSM.instance.Minus_Material(craft_infor[0],craft_infor[3]);

			GameScript_GSM.instance.Plus_Material(craft_infor[1],1);

			GameScript_GSM.instance.PlayerData_Save();

			UI_ONOFF();

			EffectManager.instance.AudioPlay_Success(0);

			UIEF_W_Script.instance.Make_UI_Effect(1);

			UIEF_W_Script.instance.CRAFT_EF_MATERIAL(m_numb_);
		}
		else
		{

		}
	}

	/// <summary>
	/// Stores the book entry to show and opens book tab 3. The click sound plays even when tab 3
	/// was already open and no redraw happened.
	/// </summary>
	private void weapon_book_infor(int W_NUMB_)
	{
		Selected_Book_Weapon = W_NUMB_;

		SelectInven_7_in (3);

		EffectManager.instance.AudioPlay_Click(0);
	}

	/// <summary>
	/// Grants the gem reward of weapon book entry W_NUMB_ once. The reward flag is set before the
	/// gems are added, so a second call finds it true and does nothing.
	/// </summary>
	private void weapon_book_getgem(int W_NUMB_)
	{
		bool Already_;

		Already_ = Singleton<DataManager>.Instance.gameData.Weapon_Book_Reward[W_NUMB_];

		if(Already_ == false)
		{
			toclose();

			Singleton<DataManager>.Instance.gameData.Weapon_Book_Reward[W_NUMB_] = true;

			int gem_reward_ = DataBaseScript.instance.Get_Gem_Book_Weapon(W_NUMB_);
			
			GameScript_GSM.instance.GetGem(gem_reward_);

			
			EffectManager.instance.SystemMessage_Gem("" + gem_reward_,0);

			
			EffectManager.instance.AudioPlay(1);

		}
	}

	private void zombie_book_infor(int W_NUMB_)
	{

	}
	
	/// <summary>
	/// Same one-time gem reward, for the zombie book.
	/// </summary>
	private void zombie_book_getgem(int W_NUMB_)
	{

		bool Already_;
		
		Already_ = Singleton<DataManager>.Instance.gameData.Zombie_Book_Reward[W_NUMB_];
		
		if(Already_ == false)
		{
			toclose();
			
			Singleton<DataManager>.Instance.gameData.Zombie_Book_Reward[W_NUMB_] = true;
			
			int gem_reward_ = DataBaseScript.instance.Get_Gem_Book_Zombie(W_NUMB_);
			
			GameScript_GSM.instance.GetGem(gem_reward_);


			EffectManager.instance.SystemMessage_Gem("" + gem_reward_,0);

			
			EffectManager.instance.AudioPlay(1);
			
		}

	}


	private void skin_book_infor(int W_NUMB_)
	{
		
	}
	
	/// <summary>
	/// Same one-time gem reward, for the skin book.
	/// </summary>
	private void skin_book_getgem(int W_NUMB_)
	{
		
		bool Already_;
		
		Already_ = Singleton<DataManager>.Instance.gameData.Skin_Book_Reward[W_NUMB_];
		
		if(Already_ == false)
		{
			toclose();
			
			Singleton<DataManager>.Instance.gameData.Skin_Book_Reward[W_NUMB_] = true;
			
			int gem_reward_ = DataBaseScript.instance.Get_Gem_Book_Skin(W_NUMB_);
			

			GameScript_GSM.instance.GetGem(gem_reward_);
			

			EffectManager.instance.SystemMessage_Gem("" + gem_reward_,0);
			
			EffectManager.instance.AudioPlay(1);
			
		}
		
	}

	/// <summary>
	/// Saves first, then ends the Android plugin's session and quits the application.
	/// </summary>
	private void toexit()
	{
		GameScript_GSM.instance.PlayerData_Save ();

		IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.endSession ();


		Application.Quit();

	}
	
	/// <summary>
	/// Returns to the normal overlay and leaves the page-open flag as it was.
	/// </summary>
	private void tox()
	{
		UI_0_STATE = 0;

		SetUI_1();
	}

	/// <summary>
	/// Opens the store URL held by Etc_Manager.
	/// </summary>
	public void toreview()
	{
		Application.OpenURL(Etc_Manager.instance.URL_STORE_ANDROID);
	}

	public void tomoregames()
	{
		Application.OpenURL(Etc_Manager.instance.URL_MOREGAMES);
	}

	/// <summary>
	/// Opens the buff info popup only while no page is open.
	/// </summary>
	private void skill_infor(int numb_)
	{
		if(!UI_1_STATE_BOOL)
		{
			open_infor_bool = true;
			
			SetUI_Buff_Infor(numb_);		
		}
	}

	/// <summary>
	/// Release is not gated, so it hides the popup in every case.
	/// </summary>
	private void skill_infor_release(int numb_)
	{
		open_infor_bool = false;
		SetUI_Buff_Infor(numb_);
	}

	/// <summary>
	/// Entry 0 describes the current base from Map_Numb; any other number is looked up in the buff
	/// text table. Both lookups return the name at index 0 and the description at index 1.
	/// </summary>
	private void SetUI_Buff_Infor(int numb)
	{


		if(open_infor_bool)
		{
			OB_UI_BUFF_INFOR.SetActive(true);

			if(numb != 0)
			{
				Label_Buff_Infor_Name.text ="" + DataBaseScript.instance.Buff_Infor_Text(numb)[0];
				Label_Buff_Infor.text = "" + DataBaseScript.instance.Buff_Infor_Text(numb)[1];
			}
			else
			{
				Label_Buff_Infor_Name.text ="" + DataBaseScript.instance.Buff_Infor_Text_Base(GameScript_GSM.instance.Map_Numb)[0];
				Label_Buff_Infor.text = "" + DataBaseScript.instance.Buff_Infor_Text_Base(GameScript_GSM.instance.Map_Numb)[1];
			}
		}
		else
		{
			OB_UI_BUFF_INFOR.SetActive(false);
		}


	}

	/// <summary>
	/// Spends an occupation ticket and saves, writes MODE 0 and the stage into PlayerPrefs for the
	/// next scene, and loads the loading scene. The save runs before LoadLevel, so the spent ticket
	/// is stored before this scene is left. Without a ticket, info text 195 is shown instead.
	/// </summary>
	private void play_hunting(int h_numb_) {
		if(GameScript_GSM.instance.OCCUPATION_TICKET >= 1)
		{
			GameScript_GSM.instance.OCCUPATION_TICKET -= 1;
			
			GameScript_GSM.instance.PlayerData_Save();
			
			PlayerPrefs.SetInt("MODE",0);
			PlayerPrefs.SetInt("STAGE",h_numb_);
			Application.LoadLevel("4_Loading_tohunting");
		}
		else
		{
			EffectManager.instance.SystemMessage("" + DataTableManager.Instance.GetInfortextData(195),10);
		}		
	}

	/// <summary>
	/// Boss mode 1 needs a ticket, and DataBaseScript must also allow the raid. If it does not,
	/// text 196 is shown and the ticket is kept.
	/// </summary>
	private void play_boss(int h_numb_)
	{
		if(GameScript_GSM.instance.RAIDTICKET >= 1)
		{
			bool try_possible_boss_raid = DataBaseScript.instance.Check_Go_Possible_BossRaid();

			if(try_possible_boss_raid)
			{
				GameScript_GSM.instance.RAIDTICKET -= 1;
				
				GameScript_GSM.instance.PlayerData_Save();
				
				PlayerPrefs.SetInt("MODE",1);
				PlayerPrefs.SetInt("STAGE",h_numb_);
				Application.LoadLevel("4_Loading_tohunting");
			}
			else
			{
				EffectManager.instance.SystemMessage("" + DataTableManager.Instance.GetInfortextData(196),10);
			}
		}
		else
		{
			EffectManager.instance.SystemMessage("" + DataTableManager.Instance.GetInfortextData(195),10);
		}		
	}

	/// <summary>
	/// Event mode 3 works like play_hunting with its own ticket.
	/// </summary>
	private void play_event(int h_numb_)
	{
		if(GameScript_GSM.instance.EVENT_TICKET >= 1)
		{
			GameScript_GSM.instance.EVENT_TICKET -= 1;
			
			GameScript_GSM.instance.PlayerData_Save();
			
			PlayerPrefs.SetInt("MODE",3);
			PlayerPrefs.SetInt("STAGE",h_numb_);
			Application.LoadLevel("4_Loading_tohunting");
		}
		else
		{
			EffectManager.instance.SystemMessage("" + DataTableManager.Instance.GetInfortextData(195),10);
		}		
	}
	

	/// <summary>
	/// Defense mode 2 starts at DEF_LV 0 with DEF_MONNUM 0. play_basedefense_1000 differs only in
	/// writing 50 and 1000.
	/// </summary>
	private void play_basedefense()
	{
		if(GameScript_GSM.instance.DEFENSE_TICKET >= 1)
		{
			GameScript_GSM.instance.DEFENSE_TICKET -= 1;
			
			GameScript_GSM.instance.PlayerData_Save();
			
			PlayerPrefs.SetInt("MODE",2);
			PlayerPrefs.SetInt("STAGE",0);
			PlayerPrefs.SetInt("DEF_LV",0);
			PlayerPrefs.SetInt("DEF_MONNUM",0);
			
			Application.LoadLevel("4_Loading_tohunting");
		}
		else
		{
			EffectManager.instance.SystemMessage("" + DataTableManager.Instance.GetInfortextData(195),10);
		}		
	}

	private void play_basedefense_1000()
	{
		if(GameScript_GSM.instance.DEFENSE_TICKET >= 1)
		{
			GameScript_GSM.instance.DEFENSE_TICKET -= 1;
			
			GameScript_GSM.instance.PlayerData_Save();
			
			PlayerPrefs.SetInt("MODE",2);
			PlayerPrefs.SetInt("STAGE",0);
			PlayerPrefs.SetInt("DEF_LV",50);
			PlayerPrefs.SetInt("DEF_MONNUM",1000);
			
			Application.LoadLevel("4_Loading_tohunting");
		}
		else
		{
			EffectManager.instance.SystemMessage("" + DataTableManager.Instance.GetInfortextData(195),10);
		}		
	}

	/// <summary>
	/// After a level up, opens the page for the feature that unlocks at exactly lv_up_. It is an
	/// else-if chain, so when two features share a level only the first listed one opens. Example:
	/// if lv_up_ equals LV_HUNTING_3_TAP_BASEDEFENSE, hunting tab 2 is preselected and page 5
	/// opens. selectbot still applies its own resets afterwards, so the page 0 cases also reset
	/// UI_1_1_IN_STATE.
	/// </summary>
	public void Open_New_Lv (int lv_up_)
	{
		if(Unlock_Lv_Manager.instance.LV_SURVIVOR_BTN == lv_up_)
		{
			selectbot(0);
		}
		else if(Unlock_Lv_Manager.instance.LV_ZOMBIEATTRACT_TAP == lv_up_)
		{
			UI_4_IN_STATE = 2;
			selectbot(3);
		}
		else if(Unlock_Lv_Manager.instance.LV_SHOP_BTN == lv_up_)
		{
			UI_5_4_IN_STATE = 0;
			selectbot(4);
		}
		else if(Unlock_Lv_Manager.instance.LV_HUNTING_BTN == lv_up_)
		{
			UI_6_IN_STATE = 0;
			selectbot(5);
		}
		else if(Unlock_Lv_Manager.instance.LV_HUNTING_2_TAP_BOSS == lv_up_)
		{
			UI_6_IN_STATE = 1;
			selectbot(5);
		}
		else if(Unlock_Lv_Manager.instance.LV_HUNTING_3_TAP_BASEDEFENSE == lv_up_)
		{
			UI_6_IN_STATE = 2;
			selectbot(5);
		}
		else if(Unlock_Lv_Manager.instance.LV_HUNTING_4_TAP_EVENT == lv_up_)
		{
			UI_6_IN_STATE = 3;
			selectbot(5);
		}
		else if(Unlock_Lv_Manager.instance.LV_FRIEND_1 == lv_up_)
		{
			// Both friend levels open the same friends tab, and the four robot levels below all
			// open tab 1.
			UI_4_IN_STATE = 0;
			UI_4_1_IN_STATE = 0;
			selectbot(3);
		}
		else if(Unlock_Lv_Manager.instance.LV_FRIEND_2 == lv_up_)
		{
			UI_4_IN_STATE = 0;
			UI_4_1_IN_STATE = 0;
			selectbot(3);
		}
		else if(Unlock_Lv_Manager.instance.LV_ROBOT_1 == lv_up_)
		{
			UI_4_IN_STATE = 0;
			UI_4_1_IN_STATE = 1;
			selectbot(3);
		}
		else if(Unlock_Lv_Manager.instance.LV_ROBOT_2 == lv_up_)
		{
			UI_4_IN_STATE = 0;
			UI_4_1_IN_STATE = 1;
			selectbot(3);
		}
		else if(Unlock_Lv_Manager.instance.LV_ROBOT_3 == lv_up_)
		{
			UI_4_IN_STATE = 0;
			UI_4_1_IN_STATE = 1;
			selectbot(3);
		}
		else if(Unlock_Lv_Manager.instance.LV_ROBOT_4 == lv_up_)
		{
			UI_4_IN_STATE = 0;
			UI_4_1_IN_STATE = 1;
			selectbot(3);
		}
		else if(Unlock_Lv_Manager.instance.LV_SKILL_1 == lv_up_)
		{
			UI_1_IN_STATE = 1;
			UI_1_2_IN_STATE = 0;
			selectbot(0);
		}
		else if(Unlock_Lv_Manager.instance.LV_SKILL_2 == lv_up_)
		{
			UI_1_IN_STATE = 1;
			UI_1_2_IN_STATE = 1;
			selectbot(0);
		}
		else if(Unlock_Lv_Manager.instance.LV_SKILL_3 == lv_up_)
		{
			UI_1_IN_STATE = 1;
			UI_1_2_IN_STATE = 2;
			selectbot(0);
		}
		else if(Unlock_Lv_Manager.instance.LV_SKILL_4 == lv_up_)
		{
			UI_1_IN_STATE = 1;
			UI_1_2_IN_STATE = 3;
			selectbot(0);
		}
	}
}
