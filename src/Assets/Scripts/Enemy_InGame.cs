/*
 * Runs one enemy on the field. It loads HP and gold from level tables and takes direct hits plus
 * timed status damage. It draws a two-layer health bar and, on death, pays out gold, items and
 * experience before destroying itself. Status effects are flags: the Stun, Slow and similar
 * methods set them, and timed coroutines clear them. Update reads the flags each frame to toggle
 * effect objects and to tick bleed and burn damage. Every damage path that drops HP to zero or
 * below goes through Death_This, which is guarded so the payout happens once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Enemy_InGame : MonoBehaviour {
	
	/// <summary>
	/// Visible keeps this collider off for the first half second after Start, so nothing can hit
	/// the enemy the moment it appears.
	/// </summary>
	public Collider2D ThisCollider;
	public int Zombie_Index;
	public int LV;
	/// <summary>
	/// Guard for Death_This, so several damage calls reaching zero HP in the same frame still pay
	/// rewards only once.
	/// </summary>
	private bool Death_This_Monster = false;
	public bool Alive = true;
	
	public int HP;
	
	/// <summary>
	/// Starting HP, kept as the divisor for the health bar and as the basis for bleed and burn
	/// ticks.
	/// </summary>
	private int MAX_HP;
	
	public Animator AniThis;
	public SpriteRenderer[] Sprite_This;
	
	public GameObject Hp_Bar;
	public GameObject Hp_Bar_Slow;
	
	public GameObject HPBAR_ACTIVE;
	public GameObject OB_SHILED;
	
	
	/// <summary>
	/// Trailing HP value that SetHpBar moves toward HP at Bar_Speed per second, drawn as the
	/// delayed bar.
	/// </summary>
	private float Hp_Slow;
	private float X_SIZE;
	private float X_SIZE_SLOW;
	private float Bar_Speed;
	
	private int Gold;
	public int EXP = 5;
	
	public GameObject FX_DIE;
	
	
	private int Item_Index_1;
	private int Item_Index_2; 
	private int Persent_Item_Drop_1;
	private int Persent_Item_Drop_2; 
	/// <summary>
	/// Rolls fall in 0..9999, so the drop chances are read in hundredths of a percent.
	/// </summary>
	private int Persent_Item_Drop_1_Randnumb;
	private int Persent_Item_Drop_2_Randnumb;
	
	private int Persent_Item_Drop_1_added;
	private int Persent_Item_Drop_2_added;
	
	private int Added_Exp;
	
	/// <summary>
	/// Update_State uses indexes 1 to 7 for stun, slow, bleed, knockback, fire, ice and elect. Any
	/// entry may be left null, because each use is null-checked.
	/// </summary>
	public GameObject[] EF_STATE = new GameObject[8];
	
	
	/// <summary>
	/// When set, every status method below ignores new effects.
	/// </summary>
	public bool SuperArmor;
	private bool S_Knockback = false;
	private bool S_Stun = false;
	private bool S_Slow = false;
	private bool S_Bloody = false;
	private bool S_Fire = false;
	private bool S_Ice = false;
	private bool S_Elect = false;
	
	
	/// <summary>
	/// Seconds between bleed or burn ticks. The Stream_Time fields accumulate frame time toward
	/// these.
	/// </summary>
	private float Time_Bloody = 1f;
	private float Time_Fire = 1f;
	private float Stream_Time_Bloody = 0f;
	private float Stream_Time_Fire = 0f;
	
	//=========================================================================================스타트
	
	void Start () {
	
		StartCoroutine("Visible");
		Death_This_Monster = false;
	}
	
	//생성될 때 실행되는 것이 들어감
	void SET_NUMB(int Numb)
	{
		// Crate_This reads Zombie_Index, so this must run before SET_LV or stats come from the
		// wrong table row.
		Zombie_Index = Numb;
		
		GameScript_Material.instance.SetUI_NowMat_Zombie(Zombie_Index);
	}
	
	void SET_LV(int lv)
	{
		LV = lv;
		Crate_This();
	}
	
	IEnumerator Visible()
	{
		ThisCollider.enabled = false;
		yield return new WaitForSeconds(0.5f);
		ThisCollider.enabled = true;
	}
	
	/// <summary>
	/// Element 0 of the zombie data is HP and element 1 is gold. Each experience bonus is a
	/// separate integer percentage of the base EXP. Example: EXP 100, ADDED_EXP 10, ADDED_EXP_BASE
	/// 5, manual 20, others 0 gives Added_Exp 15 and Arr 20, so EXP ends at 135.
	/// </summary>
	void Crate_This()
	{
		
		
		HP = DataBaseScript.instance.GetData_Zombie_Value(Zombie_Index, LV)[0];
		Gold = DataBaseScript.instance.GetData_Zombie_Value(Zombie_Index, LV)[1];
		
		MAX_HP = HP;
		Hp_Slow = HP;
		
		// The trailing bar moves 20% of starting HP per second, so it drains from full to empty in
		// five seconds.
		Bar_Speed = HP * 0.2f;
		
		EXP = DataBaseScript.instance.Get_Exp(HP);
		
		Added_Exp = EXP*GameScript_GSM.instance.ADDED_EXP/100 + EXP*GameScript_GSM.instance.ADDED_EXP_BASE/100 + EXP*GameScript_GSM.instance.ADDED_EXP_LAB/ 100
		+ EXP * DataBaseScript.instance.Get_Data_Acc_Get_Exp_Per() / 100 + EXP * DataBaseScript.instance.GetData_SkinCL_Added_GET_EXP_Now() / 100;
		
		// Arr uses EXP before Added_Exp is added, so the bonuses add together rather than
		// compound.
		int Arr = EXP*DataBaseScript.instance.Get_Data_Manual_Get_Exp_Per() /100;
		
		EXP += Added_Exp;
		EXP += Arr;
		
		// The shield object, if assigned, receives the starting HP.
		if( OB_SHILED)
		OB_SHILED.SendMessage("SETHP",HP, SendMessageOptions.DontRequireReceiver);
		
		
		
	}
	
	
	
	/// <summary>
	/// Two independent rolls, one per drop slot. Each base chance is first multiplied by (1 + LV).
	/// Then every bonus percentage is applied to that scaled chance. Example: base 50 at LV 3
	/// becomes 200; with ADDED_ITEMDROP 10 it gets 20 more, so 220 against a 0..9999 roll is a 2.2%
	/// chance.
	/// </summary>
	void DropItem()
	{
		Item_Index_1 = DataTableManager.Instance.refZombie[Zombie_Index].ITEM_DROP_ITEM_1;
		Item_Index_2 = DataTableManager.Instance.refZombie[Zombie_Index].ITEM_DROP_ITEM_2;
		
		Persent_Item_Drop_1 = DataTableManager.Instance.refZombie[Zombie_Index].ITEM_DROP_PERSENT_1;
		Persent_Item_Drop_2 = DataTableManager.Instance.refZombie[Zombie_Index].ITEM_DROP_PERSENT_2;
		
		Persent_Item_Drop_1_Randnumb = Random.Range(0, 10000);
		Persent_Item_Drop_2_Randnumb = Random.Range(0, 10000);
		
		Persent_Item_Drop_1 = Persent_Item_Drop_1 + (Persent_Item_Drop_1* LV);
		Persent_Item_Drop_2 = Persent_Item_Drop_2 + (Persent_Item_Drop_2* LV);
		
		Persent_Item_Drop_1_added = GameScript_GSM.instance.ADDED_ITEMDROP *Persent_Item_Drop_1 / 100 + GameScript_GSM.instance.ADDED_ITEMDROP_BASE* Persent_Item_Drop_1 / 100
		+ GameScript_GSM.instance.ADDED_ITEMDROP_LAB* Persent_Item_Drop_1 / 100 + Persent_Item_Drop_1 * DataBaseScript.instance.Get_Data_Acc_DropItem_Per() / 100 + Persent_Item_Drop_1 * DataBaseScript.instance.GetData_SkinCL_Added_GET_ITEM_DROP_Now() / 100
		+ Persent_Item_Drop_1 *  DataBaseScript.instance.Get_Data_Manual_DropItem_Per() /100 + Persent_Item_Drop_1 * DataBaseScript.instance.GetData_Drone_Added_ItemDrop_Per_Now() /100;
		
		Persent_Item_Drop_2_added = GameScript_GSM.instance.ADDED_ITEMDROP *Persent_Item_Drop_2 / 100 + GameScript_GSM.instance.ADDED_ITEMDROP_BASE* Persent_Item_Drop_2 / 100
		+ GameScript_GSM.instance.ADDED_ITEMDROP_LAB* Persent_Item_Drop_2 / 100 +Persent_Item_Drop_2 * DataBaseScript.instance.Get_Data_Acc_DropItem_Per() / 100 + Persent_Item_Drop_2 * DataBaseScript.instance.GetData_SkinCL_Added_GET_ITEM_DROP_Now() / 100
		+ Persent_Item_Drop_2 * DataBaseScript.instance.Get_Data_Manual_DropItem_Per() /100 + Persent_Item_Drop_2 * DataBaseScript.instance.GetData_Drone_Added_ItemDrop_Per_Now() /100;  
		
		// A strict comparison means a total of 0 never drops and a total of 10000 or more always
		// drops.
		if((Persent_Item_Drop_1 + Persent_Item_Drop_1_added) > Persent_Item_Drop_1_Randnumb)
		{
		
			// When a chest is chosen, it replaces the material. The chest prefab depends on level,
			// yet it still receives the material index.
			bool Check_Chest = DataBaseScript.instance.Drop_Chest_Bool();
			
			if(!Check_Chest)
			{
				GameObject Item = Instantiate(ItemManager.instance.Item_Material[Item_Index_1], this.transform.position, transform.rotation) as GameObject;
				
				Item.SendMessage("Set_Material", Item_Index_1, SendMessageOptions.DontRequireReceiver);
			}
			
			else
			{
				GameObject Item = Instantiate(ItemManager.instance.Item_Chest[DataBaseScript.instance.Get_Chest_Numb_By_Zombie_Lv(LV)], this.transform.position, transform.rotation) as GameObject;
				
				Item.SendMessage("Set_Material", Item_Index_1, SendMessageOptions.DontRequireReceiver);
			}
		}
		
		if((Persent_Item_Drop_2 +Persent_Item_Drop_2_added) > Persent_Item_Drop_2_Randnumb)
		{
			bool Check_Chest = DataBaseScript.instance.Drop_Chest_Bool();
			
			if(!Check_Chest)
			{
				GameObject Item = Instantiate(ItemManager.instance.Item_Material[Item_Index_2], this.transform.position, transform.rotation) as GameObject;
				
				Item.SendMessage("Set_Material", Item_Index_2, SendMessageOptions.DontRequireReceiver);
				
				
			}
			
			else
			{
				GameObject Item = Instantiate(ItemManager.instance.Item_Chest[DataBaseScript.instance.Get_Chest_Numb_By_Zombie_Lv(LV)], this.transform.position, transform.rotation) as GameObject;
				
				Item.SendMessage("Set_Material", Item_Index_2, SendMessageOptions.DontRequireReceiver);
				
			}
			
		}
	}
	
	/// <summary>
	/// Every bonus is an integer percentage of the base Gold, so the bonuses add up instead of
	/// compounding. Small values can lose a bonus entirely: 4 gold at 20% adds 0. Example: Gold
	/// 100, ADDED_GOLD 20 and buff 0 active gives 100 + 50 + 20 = 170.
	/// </summary>
	void DropGold()
	{
		
		int Get_Gold = Gold;                                                                                        
		
		int Get_Gold_S1 = Gold* GameScript_GSM.instance.ADDED_GOLD /100;
		int Get_Gold_S2 = Gold* GameScript_GSM.instance.ADDED_GOLD_BASE /100; 
		int Get_Gold_S3 = Gold* GameScript_GSM.instance.ADDED_GOLD_LAB / 100;
		int Get_Gold_S4 = Get_Gold*DataBaseScript.instance.Get_Data_Acc_Get_Gold_Per() / 100;
		int Get_Gold_S5 = Get_Gold * DataBaseScript.instance.GetData_SkinCL_Added_GET_GOLD_Now() / 100;
		int Get_Gold_S6 = Get_Gold * DataBaseScript.instance.Get_Data_Manual_Get_Gold_Per() / 100; 
		int Get_Gold_S7 = Get_Gold * DataBaseScript.instance.GetData_Drone_Added_Gold_Per_Now() /100;
		
		if(DataStreamManager.instance.BuffBool[0])
		{
			// Buff 0 adds a flat half of the base gold, truncated.
			Get_Gold += Gold/2;
		}
		
		Get_Gold += Get_Gold_S1;
		Get_Gold += Get_Gold_S2;
		Get_Gold += Get_Gold_S3;
		Get_Gold += Get_Gold_S4;
		Get_Gold += Get_Gold_S5;
		Get_Gold += Get_Gold_S6;
		Get_Gold += Get_Gold_S7;
		// Item[0] is the gold pickup prefab, and it receives the final amount.
		GameObject Gold_This = Instantiate(ItemManager.instance.Item[0], this.transform.position, transform.rotation) as GameObject;
		
		Gold_This.SendMessage("Set_Gold", Get_Gold, SendMessageOptions.DontRequireReceiver);
		
		
		
	}
	
	/// <summary>
	/// Rewards are paid and a replacement monster is requested before Destroy, which takes effect
	/// at the end of the frame.
	/// </summary>
	void Death_This()
	{
		if(!Death_This_Monster)
		{
		Death_This_Monster = true;
		
		DropGold();
		DropItem();
		GameScript_GSM.instance.GetExp(EXP);
		Instantiate(FX_DIE, this.transform.position, transform.rotation);
		GameScript_GSM.instance.Make_Monster();
		
		GameScript_GSM.instance.Die_Monster();
		
		Game_Option.instance.Make_Gem_Drone();
		
		
		Destroy(this.gameObject);
		
		
	}
	}
	/// <summary>
	/// Removes the enemy with the death effect and a replacement spawn, but pays no gold, items or
	/// experience and does not call Die_Monster.
	/// </summary>
	public void Des_Change()
	{
		Instantiate(FX_DIE, this.transform.position, transform.rotation);
		GameScript_GSM.instance.Make_Monster();
		
		Destroy(this.gameObject);
	}
	
	
	void Update () {
		
		SetHpBar();
		
		Update_State();
		
	}
	
	void Update_State()
	{
		
		if(S_Stun)
		{
			if(EF_STATE[1] )
				EF_STATE[1].SetActive(true);
		}
		else
		{
			if(EF_STATE[1] )
				EF_STATE[1].SetActive(false);
		}
		
		if(S_Slow)
		{
			if(EF_STATE[2] )
				EF_STATE[2].SetActive(true);
		}
		else
		{
			if(EF_STATE[2] )
				EF_STATE[2].SetActive(false);
		}
		
		if(S_Bloody)
		{
			// The timer only advances while bleeding and is not cleared when bleeding ends, so a
			// later bleed may tick sooner than Time_Bloody.
			Stream_Time_Bloody += Time.deltaTime;
			
			if(Stream_Time_Bloody >= Time_Bloody)
			{
				// Integer division: 1000 max HP bleeds 20 per tick, and under 50 max HP bleeds 0.
				int Dmg_Arr = MAX_HP/50;
				
				GetDamage_Bloody(Dmg_Arr);
				
				// Resetting to zero instead of subtracting drops any frame time beyond the
				// interval.
				Stream_Time_Bloody = 0;
			}
			
			if(EF_STATE[3] )
				EF_STATE[3].SetActive(true);
			
		}
		else
		{
			if(EF_STATE[3] )
				EF_STATE[3].SetActive(false);
		}
		
		
		if(S_Knockback)
		{
			if(EF_STATE[4] )
				EF_STATE[4].SetActive(true);
		}
		else
		{
			if(EF_STATE[4] )
				EF_STATE[4].SetActive(false);
		}
		
		
		if(S_Fire)
		{
			
			Stream_Time_Fire += Time.deltaTime;
			
			if(Stream_Time_Fire >= Time_Fire)
			{
				// Burn takes MAX_HP/33, so 1000 max HP burns 30 per tick.
				int Dmg_Arr = MAX_HP/33;
				
				GetDamage_Fire(Dmg_Arr);
				
				Stream_Time_Fire = 0f;
			}
			
			
			
			
			if(EF_STATE[5] )
				EF_STATE[5].SetActive(true);
		}
		else
		{
			if(EF_STATE[5] )
				EF_STATE[5].SetActive(false);
		}
		
		if(S_Ice)
		{
			if(EF_STATE[6] )
				EF_STATE[6].SetActive(true);
		}
		else
		{
			if(EF_STATE[6] )
				EF_STATE[6].SetActive(false);
		}
		
		if(S_Elect)
		{
			if(EF_STATE[7] )
				EF_STATE[7].SetActive(true);
		}
		else
		{
			if(EF_STATE[7] )
				EF_STATE[7].SetActive(false);
		}
		
	}
	
	
	/// <summary>
	/// Surviving a hit flashes red. Shock then adds a fifth of the damage as electric damage, and
	/// freezing adds a tenth as ice damage. Example: 50 damage gives 10 more electric and 5 more
	/// ice. Those follow-up calls can kill on their own, and Death_This's guard stops a second
	/// payout.
	/// </summary>
	public void GetDamage(int Damge_Get_)
	{
		if(Alive)
		{
			AniThis.SetTrigger("hit");	
			HP -= Damge_Get_;
			
			if(HP <= 0)
			{
				Death_This();
			}
			else
			{
				StartCoroutine("Sprite_Alpha");
				
				if(S_Elect)
				{
					GetDamage_Elect(Damge_Get_/5);
				}
				
				if(S_Ice)
				{
					GetDamage_Ice(Damge_Get_/10);
				}
			}
		}
	}
	
	public void GetDamage_Bloody(int Damge_Get_)
	{
		if(Alive)
		{
			
			HP -= Damge_Get_;
			
			// A "texton1" preference of 0 shows floating numbers. Sprite_Number index 10 is used
			// for bleed, 8 for fire, 11 for elect and 9 for ice. RequireReceiver makes Unity log
			// an error if the prefab has no SetTextData.
			if(PlayerPrefs.GetInt("texton1") == 0)
			{
				Vector3 a = new Vector3(0,2,0);
				GameObject DmgObject = Instantiate(ItemManager.instance.Sprite_Number[10], this.transform.position + a, transform.rotation) as GameObject;
				
				DmgObject.SendMessage("SetTextData", Damge_Get_, SendMessageOptions.RequireReceiver);
			}
			
			
			if(HP <= 0)
			{
				Death_This();
			}
			else
			{
				StartCoroutine("Sprite_Alpha_Bloody");
			}
		}
	}
	
	public void GetDamage_Fire(int Damge_Get_)
	{
		if(Alive)
		{
			
			HP -= Damge_Get_;
			
			if(PlayerPrefs.GetInt("texton1") == 0)
			{
				Vector3 a = new Vector3(0,2,0);
				GameObject DmgObject = Instantiate(ItemManager.instance.Sprite_Number[8], this.transform.position + a, transform.rotation) as GameObject;
				
				DmgObject.SendMessage("SetTextData", Damge_Get_, SendMessageOptions.RequireReceiver);
			}
			
			if(HP <= 0)
			{
				Death_This();
			}
			else
			{
				StartCoroutine("Sprite_Alpha_Fire");
			}
			
		}
	}
	
	public void GetDamage_Elect(int Damge_Get_)
	{
		if(Alive)
		{
			
			HP -= Damge_Get_;
			
			if(PlayerPrefs.GetInt("texton1") == 0)
			{
				Vector3 a = new Vector3(0,2,0);
				GameObject DmgObject = Instantiate(ItemManager.instance.Sprite_Number[11], this.transform.position + a, transform.rotation) as GameObject;
				
				DmgObject.SendMessage("SetTextData", Damge_Get_, SendMessageOptions.RequireReceiver);
			}
			
			if(HP <= 0)
			{
				Death_This();
			}
			
			else
			{
				StartCoroutine("Sprite_Alpha_Elect");
			}
			
		}
	}
	
	public void GetDamage_Ice(int Damge_Get_)
	{
		if(Alive)
		{
		
			HP -= Damge_Get_;
			
			if(PlayerPrefs.GetInt("texton1") == 0)
			{
				Vector3 a = new Vector3(0,2,0);
				GameObject DmgObject = Instantiate(ItemManager.instance.Sprite_Number[9], this.transform.position + a, transform.rotation) as GameObject;
				
				DmgObject.SendMessage("SetTextData", Damge_Get_, SendMessageOptions.RequireReceiver);
			}
			
			if(HP <= 0)
			{
				Death_This();
			}
			
			else
			{
				StartCoroutine("Sprite_Alpha_Ice");
			}
			
		}
	}
	
	
	/// <summary>
	/// Ignored under SuperArmor or while already stunned, so a second stun does not extend the
	/// first. The other status methods below follow the same pattern.
	/// </summary>
	void Stun(float time_stun)
	{
		if(!SuperArmor && !S_Stun)
		{
			S_Stun = true;
			
			StartCoroutine("WaitStun", time_stun);
		}
	}
	
	/// <summary>
	/// The flag is cleared after the delay with no cleanup, since Update_State hides the effect on
	/// its next frame.
	/// </summary>
	IEnumerator WaitStun(float wait_time_)
	{
		yield return new WaitForSeconds(wait_time_);
		    
		S_Stun = false; 
		
	}
	
	void Slow(float time_slow)
	{
		if(!SuperArmor && !S_Slow)
		{
			S_Slow = true;
			
			StartCoroutine("WaitSlow", time_slow);
		}
	}
	
	IEnumerator WaitSlow(float wait_time_)
	{
		yield return new WaitForSeconds(wait_time_);
		    
		S_Slow = false;
		
	}
	
	void Bloody(float time_bloody)
	{
		if(!SuperArmor && !S_Bloody)
		{
			S_Bloody = true;
			
			StartCoroutine("WaitBloody", time_bloody);
		}
		
	}
	
	IEnumerator WaitBloody(float wait_time_)
	{
		yield return new WaitForSeconds(wait_time_);
		    
		S_Bloody = false;
		
	}
	
	void KnockBack(float time_knockback)
	{
		if(!SuperArmor && !S_Knockback)
		{
			S_Knockback = true;
			
			StartCoroutine("WaitKnockback", time_knockback);
		}
	}
	
	IEnumerator WaitKnockback(float wait_time_)
	{
		yield return new WaitForSeconds(wait_time_);
		    
		S_Knockback = false;
		
	}
	
	void Fire(float time_fire)
	{
		if(!SuperArmor && !S_Fire)
		{
			S_Fire = true;
			
			StartCoroutine("WaitFire", time_fire);
		}
	}

	IEnumerator WaitFire(float wait_time_)
	{
		yield return new WaitForSeconds(wait_time_);
		    
		S_Fire = false;
		
	}
	
	void Ice(float time_ice)
	{
		if(!SuperArmor && !S_Ice)
		{
			S_Ice = true;
			
			StartCoroutine("WaitIce", time_ice);
		}
	}
	
	IEnumerator WaitIce(float wait_time_)
	{
		yield return new WaitForSeconds(wait_time_);
		    
		S_Ice = false;
		
	}
	
	void Elect(float time_elect)
	{
		if(!SuperArmor && !S_Elect)
		{
			S_Elect = true;
			
			StartCoroutine("WaitElect", time_elect);
		}
	}
	
	IEnumerator WaitElect(float wait_time_)
	{
		yield return new WaitForSeconds(wait_time_);
		    
		S_Elect = false;
		
	}
	
	
	
	
	/// <summary>
	/// The bar's x scale is the remaining fraction of HP, for example 600 of 1000 gives 0.6. The
	/// slow bar steps toward HP by Bar_Speed times deltaTime each frame.
	/// </summary>
	void SetHpBar()
	{
		if(Hp_Slow < HP)
			Hp_Slow += Time.deltaTime * Bar_Speed;
		else if(Hp_Slow > HP)
			Hp_Slow -= Time.deltaTime *Bar_Speed;
		
		
		X_SIZE = (float)HP/(float)MAX_HP;
		X_SIZE_SLOW = Hp_Slow/(float)MAX_HP;
		
		
		Hp_Bar.transform.localScale = new Vector3(X_SIZE,1,1);
		
		Hp_Bar_Slow.transform.localScale = new Vector3(X_SIZE_SLOW,1,1);
		
	}
	
	
	/// <summary>
	/// Tints every sprite red for 0.1 seconds, then white. Overlapping flashes from different
	/// coroutines always end on white.
	/// </summary>
	IEnumerator Sprite_Alpha()
	{
		for(int i=0; i<Sprite_This.Length; i++)
		{
			Sprite_This[i].color = Color.red;
		}
		yield return new WaitForSeconds(0.1f);
		for(int i=0; i<Sprite_This.Length; i++)
		{
			Sprite_This[i].color = Color.white;
		}
	}
	
	/// <summary>
	/// Bleed flash uses green, and the same 0.1-second pattern.
	/// </summary>
	IEnumerator Sprite_Alpha_Bloody() //출혈
	{
		for(int i=0; i<Sprite_This.Length; i++)
		{
			Sprite_This[i].color = Color.green;
		}
		
		yield return new WaitForSeconds(0.1f);
		
		for(int i=0; i<Sprite_This.Length; i++)
		{
			Sprite_This[i].color = Color.white;
		}
	}
	
	/// <summary>
	/// Burn flash uses black.
	/// </summary>
	IEnumerator Sprite_Alpha_Fire() //화상
	{
		for(int i=0; i<Sprite_This.Length; i++)
		{
			Sprite_This[i].color = Color.black;
		}
		
		yield return new WaitForSeconds(0.1f);
		
		for(int i=0; i<Sprite_This.Length; i++)
		{
			Sprite_This[i].color = Color.white;
		}
	}
	
	/// <summary>
	/// Shock flash uses yellow.
	/// </summary>
	IEnumerator Sprite_Alpha_Elect() //감전
	{
		for(int i=0; i<Sprite_This.Length; i++)
		{
			Sprite_This[i].color = Color.yellow;
		}
		
		yield return new WaitForSeconds(0.1f);
		
		for(int i=0; i<Sprite_This.Length; i++)
		{
			Sprite_This[i].color = Color.white;
		}
	}
	
	/// <summary>
	/// Ice flash uses cyan.
	/// </summary>
	IEnumerator Sprite_Alpha_Ice() //빙결, 데미지 받을 때 얼음이 맚아지는 효과
	{
		for(int i=0; i<Sprite_This.Length; i++)
		{
			Sprite_This[i].color = Color.cyan;
		}
		
		yield return new WaitForSeconds(0.1f);
		
		for(int i=0; i<Sprite_This.Length; i++)
		{
			Sprite_This[i].color = Color.white;
		}
	}
	
}
