/*
 * An enemy in the hunting stage that walks left, attacks at a fixed line, takes damage and status
 * effects, and drops rewards when it dies. SET_NUMB has to run before SET_LV, because SET_LV calls
 * Crate_This, which reads Zombie_Index to load HP, gold, speeds and attack timing from the data
 * tables. Each frame, Update redraws the HP bars and, while the hunting game state is 0, runs
 * Update_State and then the M_State action. The timed coroutines raise and clear the status flags,
 * and Update_State reads those flags to set MoveSpeed, apply damage ticks and show effect objects.
 * Every damage path runs Death_This once HP is 0 or less, and the Death_This_Monster flag makes
 * the drop, effect and destroy steps run a single time.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Hunting : MonoBehaviour 
{
	public bool Boss_Bool;
	/// <summary>
	/// The collider is turned off for the first half second after spawn by Visible.
	/// </summary>
	public Collider2D ThisCollider;

	[HideInInspector]
	public int Zombie_Index;

	public int LV; 
	[HideInInspector]
	public int EXP = 5;

	/// <summary>
	/// Set once Death_This has run, so later lethal hits from overlapping damage sources don't drop
	/// rewards twice.
	/// </summary>
	bool Death_This_Monster;

	public int Damage = 1;
	public float attack_range;
	private float attack_speed;

	public int HP;
	/// <summary>
	/// HP at setup. The HP bars and the bloody and fire tick damage are computed from it.
	/// </summary>
	private int MAX_HP;

	[HideInInspector]
	public float added_speed;
	[HideInInspector]
	public float minus_speed;
	[HideInInspector]
	public float default_speed;

	[HideInInspector]
	public bool Alive = true;


	[HideInInspector]
	public int Sliver;

	public Animator AniThis;

	public SpriteRenderer[] Sprite_This;

	public GameObject Hp_Bar;
	public GameObject Hp_Bar_Slow;
	public GameObject HPBAR_ACTIVE;
	public GameObject OB_SHILED;

	/// <summary>
	/// HP value of the trailing bar, which moves toward HP at Bar_Speed per second instead of
	/// jumping.
	/// </summary>
	float Hp_Slow;

	float X_SIZE;
	float X_SIZE_SLOW;

	/// <summary>
	/// Set to 20% of starting HP, so the trailing bar takes about five seconds to go from full to
	/// empty.
	/// </summary>
	float Bar_Speed;

	/// <summary>
	/// Base gold from the table, halved at setup. DropGold builds its bonuses on it.
	/// </summary>
	int Gold;

	public GameObject FX_DIE;

	int Item_Index_1;
	int Item_Index_2;

	int Persent_Item_Drop_1;
	int Persent_Item_Drop_2;

	int Persent_Item_Drop_1_Randnumb;
	int Persent_Item_Drop_2_Randnumb;

	int Persent_Item_Drop_1_added;
	int Persent_Item_Drop_2_added;

	int Added_Exp;

	[HideInInspector]
	public int M_State = 1;		//1 is move 2 is stay.  0 Fixed

	public bool SuperArmor;

	public Transform Pos_Attack;
	public GameObject Ob_Attack;

	//--------------------------State


	[HideInInspector]
	public float MoveSpeed;
	[HideInInspector]
	public float MoveSpeed_Default;
	
	private Rigidbody2D rb2d;

	//--------------------Stun
	
	bool S_Stun;
	
	//--------------------Slow
	
	bool S_Slow;
	
	//--------------------Knockback
	
	bool S_Knockback;
	
	//Bloody
	
	bool S_Bloody;
	/// <summary>
	/// Time gathered since the last bloody tick. It is reset to 0 after each tick.
	/// </summary>
	float Stream_Time_Bloody;
	public GameObject[] EF_STATE = new GameObject [8];		//0 = Nothing 1 = Stun 2 = Slow 3 = Bloody 4 =knockback 5 = Fire 6 = Ice 7 = Elect
	float Time_Bloody = 1.0f;
	
	bool S_Fire;
	float Stream_Time_Fire;
	float Time_Fire = 1.0f;
	
	bool S_Ice;
	bool S_Elect;

	void Awake ()
	{
		rb2d = GetComponent<Rigidbody2D>();

		Death_This_Monster = false;
	}
	
	// Use this for initialization
	void Start () 
	{	
		HPBAR_ACTIVE.SetActive (false);
		// The string overload is used, so the coroutine can also be stopped by name.
		StartCoroutine ("Visible");
	}

	void SET_NUMB (int Numb)
	{
		Zombie_Index = Numb;
	}

	/// <summary>
	/// Setting the level also loads all stats, so this is the call that finishes setup.
	/// </summary>
	void SET_LV (int lv)
	{
		LV = lv;
		Crate_This ();
	}

	IEnumerator Visible()
	{
		// While the collider is off, hits that rely on collisions can't reach a newly spawned
		// enemy.
		ThisCollider.enabled = false;

		yield return new WaitForSeconds (0.5f);

		ThisCollider.enabled = true;
	}

	/// <summary>
	/// Loads stats for a normal enemy or a boss from the matching table. The speed has a random
	/// bonus of up to 25% of the base speed and a reduction from an ability percentage. For
	/// example, with a base of 2, a bonus roll of 0.3 and an ability value of 10, the reduction is
	/// 0.2 and MoveSpeed is 2.1.
	/// </summary>
	void Crate_This ()
	{
		if (!Boss_Bool) {
			HP = DataBaseScript.instance.GetData_Zombie_Value (Zombie_Index, LV) [0];
			Gold = DataBaseScript.instance.GetData_Zombie_Value (Zombie_Index, LV) [1] / 2;
			
			MAX_HP = HP;
			Hp_Slow = HP;

			// 20% of starting HP per second. SetHpBar uses it as the rate of the trailing bar.
			Bar_Speed = HP * 0.2f;

			default_speed = DataTableManager.Instance.refZombie [Zombie_Index].ITEM_MOVESPEED;
			
			added_speed = Random.Range (0, default_speed * 0.25f);
			
			minus_speed = default_speed * DataBaseScript.instance.GetData_Ability_Enemy_Speed_pupple_Now () / 100;
			
			MoveSpeed = default_speed + added_speed - minus_speed;
			MoveSpeed_Default = default_speed + added_speed - minus_speed;
			
			attack_speed = DataTableManager.Instance.refZombie [Zombie_Index].ITEM_ATSPEED;
		} else {
			HP = DataBaseScript.instance.GetData_Zombie_B_Value (Zombie_Index, LV) [0];
			Gold = DataBaseScript.instance.GetData_Zombie_B_Value (Zombie_Index, LV) [1] / 2;
			
			MAX_HP = HP;
			Hp_Slow = HP;
			
			Bar_Speed = HP * 0.2f;
			
			default_speed = DataTableManager.Instance.refZombie_Boss [Zombie_Index].ITEM_MOVESPEED;
			
			added_speed = Random.Range (0, default_speed * 0.25f);
			
			minus_speed = default_speed * DataBaseScript.instance.GetData_Ability_Enemy_Speed_pupple_Now () / 100;
			
			MoveSpeed = default_speed + added_speed - minus_speed;
			MoveSpeed_Default = default_speed + added_speed - minus_speed;
			
			attack_speed = DataTableManager.Instance.refZombie_Boss [Zombie_Index].ITEM_ATSPEED;
			
			// Only bosses carry silver. The amount is derived from HP and kept at 1 or more.
			Sliver = DataBaseScript.instance.Sliver_By_HP (HP);
			
			if (Sliver <= 0) {
				Sliver = 1;
			}
		}

		if (OB_SHILED) {
			// Gives the shield object the starting HP, if one is assigned.
			OB_SHILED.SendMessage ("SETHP", HP, SendMessageOptions.DontRequireReceiver);
		}
	}

	// Update is called once per frame
	void Update () 
	{
		// The bars update even while the game state is not 0, so they stay accurate while the
		// enemy is paused.
		SetHpBar ();

		// Movement, attacks and damage ticks run only in game state 0. Outside it, the bloody and
		// fire tick timers stop adding time.
		if (GameScript_UI_Hunting.instance.State_Game_Hunting == 0) 
		{
			State_Monster ();
		}
	}

	void Update_State()
	{
		// The speed is rebuilt from the default each frame, so an effect stops changing the speed
		// as soon as its flag is cleared.
		MoveSpeed = MoveSpeed_Default;
		//------------------------State
		
		if (S_Stun) 
		{
			// Later checks can still override this. Slow halves 0, which stays 0, but knockback
			// would replace it with -10.
			MoveSpeed = 0;
			if (EF_STATE [1]) {
				EF_STATE [1].SetActive (true);
			}
		}
		else {
			if (EF_STATE [1]) {
				EF_STATE [1].SetActive (false);
			}
		}
		
		if (S_Slow) 
		{
			MoveSpeed = MoveSpeed * 0.5f;
			if (EF_STATE [2]) {
				EF_STATE [2].SetActive (true);
			}
		} else {
			if (EF_STATE [2]) {
				EF_STATE [2].SetActive (false);
			}
		}
		
		if (S_Bloody) 
		{
			// Damage is dealt once a second while the flag is set, not once per frame.
			Stream_Time_Bloody = Stream_Time_Bloody + Time.deltaTime;
			
			if (Stream_Time_Bloody >= Time_Bloody)
			{
				// Integer division, so this deals 2% of max HP per tick. For example, 1000 max HP
				// gives 20 per tick, and under 50 max HP gives 0.
				int Dame_Bloody = MAX_HP / 50;
				GetDamage_Bloody (Dame_Bloody);
				Stream_Time_Bloody = 0;
			}
			
			if (EF_STATE [3]) {
				EF_STATE [3].SetActive (true);
			}
		}
		else
		{
			if (EF_STATE [3]) {
				EF_STATE [3].SetActive (false);
			}
		}

		if (S_Knockback)
		{
			// A negative speed reverses the Translate in Move, so the enemy is pushed right at 10
			// units per second. This overrides stun and slow.
			MoveSpeed = -10;
			if (EF_STATE [4]) {
				EF_STATE [4].SetActive (true);
			}
		}
		else {
			if (EF_STATE [4]) {
				EF_STATE [4].SetActive (false);
			}
		}

		if (S_Fire) 
		{
			Stream_Time_Fire = Stream_Time_Fire + Time.deltaTime;
			
			if (Stream_Time_Fire >= Time_Fire)
			{
				// This deals about 3% of max HP per second. For example, 1000 max HP gives 30 per
				// tick.
				int Dame_Fire = MAX_HP / 33;
				GetDamage_Fire (Dame_Fire);
				Stream_Time_Fire = 0;
			}
			
			if (EF_STATE [5]) {
				EF_STATE [5].SetActive (true);
			}
		}
		else {
			if (EF_STATE [5]) {
				EF_STATE [5].SetActive (false);
			}
		}

		if (S_Ice) 
		{
			// Checked after knockback, so ice freezes the enemy even during a knockback.
			MoveSpeed = 0;
			if (EF_STATE [6]) {
				EF_STATE [6].SetActive (true);
			}
		} else {
			if (EF_STATE [6]) {
				EF_STATE [6].SetActive (false);
			}
		}

		if (S_Elect) 
		{
			if (EF_STATE [7]) {
				EF_STATE [7].SetActive (true);
			}
		} else {
			if (EF_STATE [7]) {
				EF_STATE [7].SetActive (false);
			}
		}
	}

	/// <summary>
	/// Action for M_State: 1 moves. The states 0, 2 and 3 do nothing each frame, and 2 is used
	/// while an attack cycle is pending.
	/// </summary>
	void State_Monster()
	{
		Update_State ();
	
		switch (M_State) {
		case 0:
			break;
		case 1:
			Move ();
			break;
		case 2:
			break;
		case 3:
			break;
		}
	}

	void Move()
	{
		// The attack line sits at x = 2.4 plus this enemy's reach. An enemy with 1.5 range stops
		// at x 3.9 or less.
		if (transform.position.x <= 2.4f + attack_range)
		{		
			// Attack_Wait sets M_State to 2 before its first yield, so Move is not called again
			// and only one attack cycle starts.
			StartCoroutine ("Attack_Wait");
		}
		else
		{		
			transform.Translate (Vector3.left * MoveSpeed * Time.deltaTime);
		}
	}

	/// <summary>
	/// One attack cycle waits attack_speed, spawns the attack, waits twice as long, then lets the
	/// enemy move again. With attack_speed 1, each cycle lasts 3 seconds.
	/// </summary>
	IEnumerator Attack_Wait ()
	{
		M_State = 2;
		
		yield return new WaitForSeconds (attack_speed);

		Attack ();
		
		yield return new WaitForSeconds (attack_speed * 2);

		M_State = 1;
	}

	void Attack()
	{
		GameObject OB_ATTACK = Instantiate (Ob_Attack, Pos_Attack.position, transform.rotation) as GameObject;

		// The attack object receives this enemy's Damage. Missing receivers are ignored.
		OB_ATTACK.SendMessage ("SetDamage", Damage, SendMessageOptions.DontRequireReceiver);
	}

	void Death_This ()
	{
		if (Death_This_Monster == false) {
			
			Death_This_Monster = true;

			// Mode 0 drops gold and items, mode 2 drops gold and silver, and other modes drop
			// nothing. The death effect, the mission notice and the destroy happen in every mode.
			if (Mission_Manager.instance.MODE == 0) {
				DropGold ();
				DropItem ();
			} 
			else if (Mission_Manager.instance.MODE == 2) {
				DropGold ();
				DropSliver ();
			}
			Instantiate (FX_DIE, transform.position, transform.rotation);

			Mission_Manager.instance.Die_Monster ();

			Destroy (gameObject);
		}
	}

	/// <summary>
	/// Direct hit: shows the HP bar, plays the hit animation and subtracts the damage. If the enemy
	/// survives, active elect and ice effects add extra damage on top.
	/// </summary>
	public void GetDamage (int Damge_Get_)
	{
		if (Alive == true) {

			HPBAR_ACTIVE.SetActive (true);
			AniThis.SetTrigger ("hit");

			HP = HP - Damge_Get_;
			
			if (HP <= 0) {
				
				Death_This ();
			}
			else 
			{
				StartCoroutine ("Sprite_Alpha");

				if (S_Elect == true) {	

					// Integer division: a 50-damage hit adds 10 electric damage, and a hit under 5
					// adds 0.
					GetDamage_Elect (Damge_Get_ / 5);
				}

				if (S_Ice == true) {

					// With ice active, a 50-damage hit adds 5 more, and a hit under 10 adds 0.
					GetDamage_Ice (Damge_Get_ / 10);
				}

			}
		}
	}

	/// <summary>
	/// Tick damage from the bloody effect. GetDamage_Fire, GetDamage_Elect and GetDamage_Ice follow
	/// the same pattern and differ only in their number prefab and tint colour.
	/// </summary>
	public void GetDamage_Bloody (int Damge_Get_)
	{
		if (Alive == true) {	
			HP = HP - Damge_Get_;
			
			// Floating damage numbers appear only while this preference is 0, which is also the
			// value when the key has never been set.
			if (PlayerPrefs.GetInt ("texton1") == 0) {
				
				Vector3 Text_Pos = new Vector3 (0, 2, 0);
				GameObject Score_Pt = Instantiate (ItemManager.instance.Sprite_Number [10], transform.position + Text_Pos, transform.rotation)as GameObject;
				// RequireReceiver makes Unity log an error if the number prefab has no SetTextData
				// handler.
				Score_Pt.SendMessage ("SetTextData", Damge_Get_, SendMessageOptions.RequireReceiver);
			}
			
			if (HP <= 0) {	
				Death_This ();
			}
			else 
			{	
				StartCoroutine ("Sprite_Alpha_Bloody");
			}
		}
	}

	public void GetDamage_Fire (int Damge_Get_)
	{
		if (Alive == true) {	
			HP = HP - Damge_Get_;
			
			if (PlayerPrefs.GetInt ("texton1") == 0) {
				
				Vector3 Text_Pos = new Vector3 (0, 2, 0);
				GameObject Score_Pt = Instantiate (ItemManager.instance.Sprite_Number [8], transform.position + Text_Pos, transform.rotation)as GameObject;
				Score_Pt.SendMessage ("SetTextData", Damge_Get_, SendMessageOptions.RequireReceiver);
			}
			
			if (HP <= 0) {	
				Death_This ();
			}
			else 
			{	
				StartCoroutine ("Sprite_Alpha_Fire");
			}
		}
	}

	public void GetDamage_Elect (int Damge_Get_)
	{
		if (Alive == true) {	
			HP = HP - Damge_Get_;
			
			if (PlayerPrefs.GetInt ("texton1") == 0) {
				
				Vector3 Text_Pos = new Vector3 (0, 2, 0);
				GameObject Score_Pt = Instantiate (ItemManager.instance.Sprite_Number [11], transform.position + Text_Pos, transform.rotation)as GameObject;
				Score_Pt.SendMessage ("SetTextData", Damge_Get_, SendMessageOptions.RequireReceiver);
			}
			
			if (HP <= 0) {	
				Death_This ();
			}
			else 
			{	
				StartCoroutine ("Sprite_Alpha_Elect");
			}
		}
	}

	public void GetDamage_Ice (int Damge_Get_)
	{
		if (Alive == true) {	
			HP = HP - Damge_Get_;
			
			if (PlayerPrefs.GetInt ("texton1") == 0) {
				
				Vector3 Text_Pos = new Vector3 (0, 2, 0);
				GameObject Score_Pt = Instantiate (ItemManager.instance.Sprite_Number [9], transform.position + Text_Pos, transform.rotation)as GameObject;
				Score_Pt.SendMessage ("SetTextData", Damge_Get_, SendMessageOptions.RequireReceiver);
			}
			
			if (HP <= 0) {	
				Death_This ();
			}
			else 
			{	
				StartCoroutine ("Sprite_Alpha_Ice");
			}
		}
	}

	//--------------------Stun
	
	void Stun(float time_stun)
	{
		if (SuperArmor == false) {
			
			if (S_Stun == false) {
				
				S_Stun = true;
				StartCoroutine ("WaitStun", time_stun);
			}
		}
	}


	IEnumerator WaitStun (float wait_time_)
	{
		float waittime_ins = 0;

		if (Boss_Bool == false) {
			waittime_ins = wait_time_;
		} else {
			// Bosses stay stunned for one fifth of the time. For example, a 2-second stun lasts
			// 0.4 seconds.
			waittime_ins = wait_time_ / 5;
		}

		yield return new WaitForSeconds (waittime_ins);

		S_Stun = false;
	}

	//--------------------Slow
	
	void Slow(float time_slow)
	{
		if (SuperArmor == false) {
			
			if (S_Slow == false) {
				
				S_Slow = true;
				StartCoroutine ("WaitSlow", time_slow);
			}
		}
	}


	IEnumerator WaitSlow (float wait_time_)
	{
		float waittime_ins = 0;

		if (Boss_Bool == false) {
			waittime_ins = wait_time_;
		} else {
			waittime_ins = wait_time_ / 5;
		}
		
		yield return new WaitForSeconds (waittime_ins);
		
		S_Slow = false;
	}

	//--------------------Bloody
	
	void Bloody(float time_bloody)
	{
		if (SuperArmor == false) {
			
			if (S_Bloody == false) {
				
				S_Bloody = true;
				StartCoroutine ("WaitBloody", time_bloody);
			}
		}
	}
	
	
	/// <summary>
	/// Bloody, fire and elect run their full duration even on bosses, because their wait methods
	/// have no boss cut.
	/// </summary>
	IEnumerator WaitBloody (float wait_time_)
	{
		yield return new WaitForSeconds (wait_time_);
		
		S_Bloody = false;
	}

	//--------------------Knockback
	
	void KnockBack(float time_knockback)
	{
		if (SuperArmor == false) {
			
			if (S_Knockback == false) {
				
				S_Knockback = true;
				StartCoroutine ("WaitKnockback", time_knockback);
			}
		}
	}
	
	
	IEnumerator WaitKnockback (float wait_time_)
	{
		float waittime_ins = 0;

		if (Boss_Bool == false) {
			waittime_ins = wait_time_;
		} else {
			// Bosses are knocked back for one tenth of the duration, a shorter cut than stun, slow
			// and ice get.
			waittime_ins = wait_time_ / 10;
		}
		
		yield return new WaitForSeconds (waittime_ins);
		
		S_Knockback = false;
	}

	//--------------------Fire
		
	void Fire(float time_fire)
	{
		if (SuperArmor == false) {
			
			if (S_Fire == false) {
				
				S_Fire = true;
				StartCoroutine ("WaitFire", time_fire);
			}
		}
	}
	
	
	IEnumerator WaitFire (float wait_time_)
	{
		yield return new WaitForSeconds (wait_time_);
		
		S_Fire = false;
	}

	
	//--------------------Ice
		
	void Ice(float time_ice)
	{
		if (SuperArmor == false) {
			
			if (S_Ice == false) {
				
				S_Ice = true;
				StartCoroutine ("WaitIce", time_ice);
			}
		}
	}
	
	
	IEnumerator WaitIce (float wait_time_)
	{
		float waittime_ins = 0;

		if (Boss_Bool == false) {
			waittime_ins = wait_time_;
		} else {
			waittime_ins = wait_time_ / 5;
		}
		
		yield return new WaitForSeconds (waittime_ins);
		
		S_Ice = false;
	}

	//--------------------Elect
	
	void Elect(float time_elect)
	{
		if (SuperArmor == false) {
			
			if (S_Elect == false) {
				
				S_Elect = true;
				StartCoroutine ("WaitElect", time_elect);
			}
		}
	}
	
	
	IEnumerator WaitElect (float wait_time_)
	{
		yield return new WaitForSeconds (wait_time_);
		
		S_Elect = false;
	}
	
	/// <summary>
	/// The front bar shows current HP at once. The back bar follows HP at Bar_Speed per second, so
	/// recent damage stays visible for a short time.
	/// </summary>
	void SetHpBar ()
	{
		//----------------------------HP Bar

		if (Hp_Slow < HP) {

			Hp_Slow = Hp_Slow + Time.deltaTime * Bar_Speed;
		}
		else if (Hp_Slow > HP) {
			
			Hp_Slow = Hp_Slow - Time.deltaTime * Bar_Speed;
		} 
		
		// The bar is scaled on X by the share of HP left. For example, 250 of 1000 HP gives a
		// scale of 0.25.
		X_SIZE = HP / (float)MAX_HP;
		Hp_Bar.transform.localScale = new Vector3 (X_SIZE, 1, 1);
		
		X_SIZE_SLOW = Hp_Slow / (float)MAX_HP;
		Hp_Bar_Slow.transform.localScale = new Vector3 (X_SIZE_SLOW, 1, 1);
	}

	/// <summary>
	/// Tints every sprite red for 0.1 seconds and then sets them back to white. The elemental
	/// versions use other colours, and if flashes overlap, white is set after the last one ends.
	/// </summary>
	IEnumerator Sprite_Alpha()
	{
		int a = 0;

		while (a < Sprite_This.Length) {

			Sprite_This [a].color = Color.red;
			a ++;
		}

		yield return new WaitForSeconds (0.1f);

		int b = 0;
		
		while (b < Sprite_This.Length) {
			
			Sprite_This [b].color = Color.white;
			b ++;
		}
	}

	IEnumerator Sprite_Alpha_Bloody()
	{
		int a = 0;
		
		while (a < Sprite_This.Length) {
			
			Sprite_This [a].color = Color.green;
			a ++;
		}
		
		yield return new WaitForSeconds (0.1f);
		
		int b = 0;
		
		while (b < Sprite_This.Length) {
			
			Sprite_This [b].color = Color.white;
			b ++;
		}
	}

	IEnumerator Sprite_Alpha_Fire()
	{
		int a = 0;
		
		while (a < Sprite_This.Length) {
			
			Sprite_This [a].color = Color.black;
			a ++;
		}
		
		yield return new WaitForSeconds (0.1f);
		
		int b = 0;
		
		while (b < Sprite_This.Length) {
			
			Sprite_This [b].color = Color.white;
			b ++;
		}
	}

	IEnumerator Sprite_Alpha_Elect()
	{
		int a = 0;
		
		while (a < Sprite_This.Length) {
			
			Sprite_This [a].color = Color.yellow;
			a ++;
		}
		
		yield return new WaitForSeconds (0.1f);
		
		int b = 0;
		
		while (b < Sprite_This.Length) {
			
			Sprite_This [b].color = Color.white;
			b ++;
		}
	}

	IEnumerator Sprite_Alpha_Ice()
	{
		int a = 0;
		
		while (a < Sprite_This.Length) {
			
			Sprite_This [a].color = Color.cyan;
			a ++;
		}
		
		yield return new WaitForSeconds (0.1f);
		
		int b = 0;
		
		while (b < Sprite_This.Length) {
			
			Sprite_This [b].color = Color.white;
			b ++;
		}
	}
	
	void DropSliver ()
	{
		if (Boss_Bool == true) 
		{
			// Bosses drop the silver material at slot 35 and pass the amount computed in
			// Crate_This.
			GameObject DROP_MATERIAL = Instantiate (ItemManager.instance.Item_Material_Hunting [35], transform.position, transform.rotation) as GameObject;
			DROP_MATERIAL.SendMessage ("Set_Material", 35, SendMessageOptions.DontRequireReceiver);
			DROP_MATERIAL.SendMessage ("Set_Material_Numb", Sliver, SendMessageOptions.DontRequireReceiver);	
		}
	}

	void DropItem ()
	{
		if (Boss_Bool == false) {
			Item_Index_1 = DataTableManager.Instance.refZombie [Zombie_Index].ITEM_DROP_ITEM_1;
			Item_Index_2 = DataTableManager.Instance.refZombie [Zombie_Index].ITEM_DROP_ITEM_2;
		
			Persent_Item_Drop_1 = DataTableManager.Instance.refZombie [Zombie_Index].ITEM_DROP_PERSENT_1;
			Persent_Item_Drop_2 = DataTableManager.Instance.refZombie [Zombie_Index].ITEM_DROP_PERSENT_2;
		} else {
			Item_Index_1 = DataTableManager.Instance.refZombie_Boss [Zombie_Index].ITEM_DROP_ITEM_1;
			Item_Index_2 = DataTableManager.Instance.refZombie_Boss [Zombie_Index].ITEM_DROP_ITEM_2;
			
			Persent_Item_Drop_1 = DataTableManager.Instance.refZombie_Boss [Zombie_Index].ITEM_DROP_PERSENT_1;
			Persent_Item_Drop_2 = DataTableManager.Instance.refZombie_Boss [Zombie_Index].ITEM_DROP_PERSENT_2;
		}

		// Drop chances are out of 10000. The roll is an integer from 0 to 9999, so a chance of
		// 10000 always drops.
		Persent_Item_Drop_1_Randnumb = Random.Range (0, 10000);
		Persent_Item_Drop_2_Randnumb = Random.Range (0, 10000);

		if (Boss_Bool == false) {
			// The chance for item 1 grows by half its base per level on normal enemies. For
			// example, a base of 100 at LV 4 becomes 100 + 200 = 300.
			Persent_Item_Drop_1 = Persent_Item_Drop_1 + (Persent_Item_Drop_1 * LV / 2);
			Persent_Item_Drop_2 = Persent_Item_Drop_2;
		} else {
			Persent_Item_Drop_1 = Persent_Item_Drop_1;
			Persent_Item_Drop_2 = Persent_Item_Drop_2;
		}
		
		// Each bonus is a percentage of the scaled chance, computed on its own with integer
		// division and then summed. For example, 300 with bonuses of 10 and 10 percent adds 30 +
		// 30, giving a 360 chance.
		Persent_Item_Drop_1_added = 
				(Persent_Item_Drop_1 * DataBaseScript.instance.GetData_Passive_All_Dropitem () / 100) +
				(Persent_Item_Drop_1 * DataBaseScript.instance.GetData_Ability_GetItem_sliver_Now () / 100) +
				(Persent_Item_Drop_1 * DataBaseScript.instance.Get_Data_Acc_DropItem_Per () / 100) +
				(Persent_Item_Drop_1 * DataBaseScript.instance.GetData_SkinCL_Added_GET_ITEM_DROP_Now () / 100) +
				(Persent_Item_Drop_1 * DataBaseScript.instance.Get_Data_Manual_DropItem_Per () / 100) +
				(Persent_Item_Drop_1 * DataBaseScript.instance.GetData_Drone_Added_ItemDrop_Per_Now () / 100);
		
		Persent_Item_Drop_2_added = 
				(Persent_Item_Drop_2 * DataBaseScript.instance.GetData_Passive_All_Dropitem () / 100) +
				(Persent_Item_Drop_2 * DataBaseScript.instance.GetData_Ability_GetItem_sliver_Now () / 100) +
				(Persent_Item_Drop_2 * DataBaseScript.instance.Get_Data_Acc_DropItem_Per () / 100) +
				(Persent_Item_Drop_2 * DataBaseScript.instance.GetData_SkinCL_Added_GET_ITEM_DROP_Now () / 100) +
				(Persent_Item_Drop_2 * DataBaseScript.instance.Get_Data_Manual_DropItem_Per () / 100) +
				(Persent_Item_Drop_2 * DataBaseScript.instance.GetData_Drone_Added_ItemDrop_Per_Now () / 100);

		if ((Persent_Item_Drop_1 + Persent_Item_Drop_1_added) > Persent_Item_Drop_1_Randnumb)
		{
			GameObject DROP_MATERIAL = Instantiate (ItemManager.instance.Item_Material_Hunting [Item_Index_1], transform.position, transform.rotation) as GameObject;
			DROP_MATERIAL.SendMessage ("Set_Material", Item_Index_1, SendMessageOptions.DontRequireReceiver);
		}
		
		if ((Persent_Item_Drop_2 + Persent_Item_Drop_2_added) > Persent_Item_Drop_2_Randnumb)
		{
			// On a boss, item 2 is a weapon index. The prefab is picked by that weapon's star
			// rating, and the index is passed on.
			if (Boss_Bool == false) {
				GameObject DROP_MATERIAL = Instantiate (ItemManager.instance.Item_Material_Hunting [Item_Index_2], transform.position, transform.rotation) as GameObject;
				DROP_MATERIAL.SendMessage ("Set_Material", Item_Index_2, SendMessageOptions.DontRequireReceiver);
			} else {
				
				int Item_Star = DataTableManager.Instance.refWeapons [Item_Index_2].W_STAR;
				GameObject DROP_MATERIAL = Instantiate (ItemManager.instance.Item_Scroll_Hunting [Item_Star], transform.position, transform.rotation) as GameObject;
				DROP_MATERIAL.SendMessage ("Set_Material", Item_Index_2, SendMessageOptions.DontRequireReceiver);
			}
		}
		
	}

	void DropGold ()
	{
		//Get Gold
		if (Mission_Manager.instance.MODE == 2) {
			// Mode 2 replaces the setup gold with a quarter of the table value, half of what
			// Crate_This stored.
			Gold = (Boss_Bool ? DataBaseScript.instance.GetData_Zombie_B_Value (Zombie_Index, LV) : DataBaseScript.instance.GetData_Zombie_Value (Zombie_Index, LV)) [1] / 4;
		}
		int Added_Gold_all = Gold;
		// Every bonus is a percentage of the same base gold, so the bonuses don't compound. For
		// example, base 100 with 10% passive and 20% accessory adds 10 + 20.
		int Added_Gold_Passive = Added_Gold_all * DataBaseScript.instance.GetData_Passive_All_Dropgold () / 100;
		int Added_Gold_SIVER = Added_Gold_all * DataBaseScript.instance.GetData_Ability_Getgold_sliver_Now () / 100;
		int Added_Gold_ACC = Added_Gold_all * DataBaseScript.instance.Get_Data_Acc_Get_Gold_Per () / 100;
		int Added_Gold_SKIN_CL = Added_Gold_all * DataBaseScript.instance.GetData_SkinCL_Added_GET_GOLD_Now () / 100;
		int Added_Gold_Manual_GR = Added_Gold_all * DataBaseScript.instance.Get_Data_Manual_Get_Gold_Per () / 100;
		int Added_Gold_Drone_GR = Added_Gold_all * DataBaseScript.instance.GetData_Drone_Added_Gold_Per_Now () / 100;

		if (DataStreamManager.instance.BuffBool [0]) {
			// This buff adds half the base gold. With the bonuses above, 100 gold becomes 100 + 50
			// + 10 + 20 = 180.
			Added_Gold_all = Added_Gold_all + (Gold / 2);
		}

		Added_Gold_all = Added_Gold_all + Added_Gold_Passive;
		Added_Gold_all = Added_Gold_all + Added_Gold_SIVER;
		Added_Gold_all = Added_Gold_all + Added_Gold_ACC;
		Added_Gold_all = Added_Gold_all + Added_Gold_SKIN_CL;
		Added_Gold_all = Added_Gold_all + Added_Gold_Manual_GR;
		Added_Gold_all = Added_Gold_all + Added_Gold_Drone_GR;

		GameObject DROP_MONEY = Instantiate (ItemManager.instance.Item_Hunting [0], transform.position, transform.rotation) as GameObject;
		DROP_MONEY.SendMessage ("Set_Gold",Added_Gold_all, SendMessageOptions.DontRequireReceiver);
	}
}
