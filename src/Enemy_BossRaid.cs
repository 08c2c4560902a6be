/*
 * Runs a boss enemy for the hunting mode: a timed phase sequence, a shield layered over hit
 * points, timed status effects and an item drop on death. Each frame, Update redraws the HP and
 * shield bars. While GameScript_UI_Hunting reports state 0, it also applies status effects and
 * advances PHASE_BOSS through waiting, two stationary attack phases and a walk-and-attack loop,
 * then stops at 4 after death. Hits arrive through the public GetDamage methods, and Death_Shield
 * swaps the active collider once the shield is gone. SET_LV has to run first, because Crate_This
 * fills the maxima that both bars divide by.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Enemy_BossRaid : MonoBehaviour {
	/// <summary>
	/// Visible turns Boss_Collider off and Shield_Collider on after five seconds; Death_Shield
	/// reverses this so that later hits reach the boss body.
	/// </summary>
	public Collider2D Boss_Collider;
	public Collider2D Shield_Collider;
	/// <summary>
	/// Lets Death_This run its body only once, even if several damage calls reach zero HP.
	/// </summary>
	private bool Death_This_Monster;
	public int SHIELD;
	public int HP;
	[HideInInspector]
	private int MAX_SHIELD;
	[HideInInspector]
	private int MAX_HP;
	/// <summary>
	/// 0 waits, 1 and 2 are timed attack phases, 3 walks and attacks, and 4 is set on death and
	/// does nothing.
	/// </summary>
	public int PHASE_BOSS;
	public int LV;
	public Animator AniThis;
	public Animator AniThis_In;
	public SpriteRenderer[] Sprite_Boss;
	
	public GameObject Hp_Bar;
	public GameObject Hp_Bar_Slow;
	public GameObject HPBAR_ACTIVE;
	
	public GameObject Sd_Bar;
	public GameObject Sd_Bar_Slow;
	public GameObject SDBAR_ACTIVE;
	
	/// <summary>
	/// Trailing shield value that SetSdBar eases toward SHIELD, so it shows how much was just lost.
	/// </summary>
	private float Sd_Slow = 0f;
	private float Sd_X_SIZE;
	private float Sd_X_SIZE_SLOW;
	private float Sd_Bar_Speed;
	
	private float Hp_Slow = 0f;
	private float X_SIZE;
	private float X_SIZE_SLOW;
	private float Bar_Speed;
	public GameObject FX_DIE;
	public GameObject FX_DIE_SD;
	private int Mat_Index;
	private int Mat_Persent;
	private int Weapon_Index;
	private int Weapon_Persent;
	private int Alien_Num;
	private int Etc_Index;
	private int Etc_Persent;
	public GameObject OB_ACTIVE;
	public GameObject OB_DEATH;
	public GameObject OB_ALIEN;

	/// <summary>
	/// World x position at or below which Move stops walking and starts an attack cycle.
	/// </summary>
	private float attack_range = 5f;
	[HideInInspector]
	public float stream_time;
	[HideInInspector]
	public float stream_attack;
	/// <summary>
	/// PHASE_WAIT_TIME holds the lengths of phases 0, 1 and 2. AS_AT holds the attack intervals of
	/// phases 1 and 2, and in [2] the delay used by Attack_Wait.
	/// </summary>
	public float[] PHASE_WAIT_TIME = new float[3];
	public float[] AS_AT = new float[3];
	/// <summary>
	/// Index 0 belongs to phase 1, index 1 to phase 2 and index 2 to the walking attack.
	/// </summary>
	public Transform[] Pos_Attack = new Transform[3];
	public GameObject[] Ob_Attack = new GameObject[3];
	public GameObject[] Ob_Gunfire = new GameObject[3];
	public float MoveSpeed = 10.0f;
	[HideInInspector]
	public int M_State = 1;
	public bool SuperArmor;
	private bool S_Knockback;
	private bool S_Stun;
	/// <summary>
	/// Ignored under SuperArmor or while a slow is already running, so a second slow neither stacks
	/// nor extends the first.
	/// </summary>
	private void Slow(float time_slow)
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
	private bool S_Slow;
	private bool S_Bloody;
	private bool S_Fire;
	private bool S_Ice;
	private bool S_Elect;
	[HideInInspector]
	public float Speed_State = 1f;
	private float Stream_Time_Bloody;
	private float Stream_Time_Fire;
	private float Time_Bloody = 1f;
	private float Time_Fire = 1f;


	/// <summary>
	/// Indexes 1 to 7 are the visuals for stun, slow, bloody, knockback, fire, ice and elect; null
	/// entries are skipped.
	/// </summary>
	public GameObject[] EF_STATE = new GameObject[8];
	void Awake()
	{
		Death_This_Monster = false;
	}
	// Use this for initialization
	void Start () {
		// Both bars stay hidden until the first hit of their kind turns them on.
		HPBAR_ACTIVE.SetActive(false);
		SDBAR_ACTIVE.SetActive(false);
		StartCoroutine ("Visible");
	}
	[HideInInspector]
	public bool Alive = true;
	IEnumerator Visible()
	{
		yield return new WaitForSeconds (5f);
		Boss_Collider.enabled = false;
		Shield_Collider.enabled = true;
	}
	/// <summary>
	/// Sets the level and then builds the stats from it; this must come before Update runs, because
	/// the bars divide by MAX_HP and MAX_SHIELD.
	/// </summary>
	void SET_LV(int lv)
	{
		LV = lv;
		Crate_This ();
	}
	void Crate_This()
	{

		// HP is multiplied by LV + 1; for example, HP 1000 at LV 2 becomes 3000, while the shield
		// is not scaled.
		HP = (HP + (HP * LV));
		SHIELD = (SHIELD);
		MAX_HP = HP;
		Hp_Slow = HP;
		// The trailing bars move 20% of the full value per second, so a full drain takes them five
		// seconds to catch up.
		Bar_Speed = (HP * 0.2f);
		MAX_SHIELD = SHIELD;
		Sd_Slow = SHIELD;
		Sd_Bar_Speed = (SHIELD * 0.2f);
		Mat_Index = Mission_Manager.instance.Mat_Index;
		Mat_Persent = Mission_Manager.instance.Mat_Persent;
		Weapon_Index = Mission_Manager.instance.WP_Index;
		Weapon_Persent = Mission_Manager.instance.WP_Persent;
		Alien_Num = Mission_Manager.instance.Get_Alien;
		Etc_Index = Mission_Manager.instance.ETC_Index;
		Etc_Persent = Mission_Manager.instance.ETC_Persent;
		Speed_State = 1f;
	}



	void Update_Wait()
	{
		// Scaled by Player_X_Speed and Speed_State, so stun, ice or knockback freeze the phase
		// clock.
		stream_time += (Time.deltaTime * Mission_Manager.instance.Player_X_Speed) * Speed_State ;
		if(stream_time >= PHASE_WAIT_TIME[0])
		{
			stream_time = 0f;
			AniThis_In.SetTrigger ("FLY");
			PHASE_BOSS = 1;
		}
	}
	void Update_P1()
	{
		stream_time += (Time.deltaTime * Mission_Manager.instance.Player_X_Speed) * Speed_State ;
		stream_attack += (Time.deltaTime * Mission_Manager.instance.Player_X_Speed) * Speed_State ;
		// The phase end is checked first and both timers are reset, so no attack fires in the
		// frame a phase ends.
		if(stream_time >= PHASE_WAIT_TIME[1])
		{
			stream_time  = 0f;
			stream_attack = 0f;
			AniThis_In.SetTrigger ("DOWN");
			PHASE_BOSS = 2;
		}
		else if(stream_attack >= AS_AT[0])
		{
			Attack_1();
			stream_attack = 0f;
		}
	}
	void Update_P2()
	{
		stream_time += (Time.deltaTime * Mission_Manager.instance.Player_X_Speed) * Speed_State ;
		stream_attack += (Time.deltaTime * Mission_Manager.instance.Player_X_Speed) * Speed_State ;
		if(stream_time >= PHASE_WAIT_TIME[2])
		{
			stream_time  = 0f;
			stream_attack = 0f;
			PHASE_BOSS = 3;
		}
		else if(stream_attack >= AS_AT[1])
		{
			Attack_2();
			stream_attack = 0f;
		}
	}
	void Update_State()
	{
		// Stun, knockback and ice each force 0, and slow halves the value; slow alone gives 0.5,
		// and any freezing effect gives 0.
		Speed_State = 1f;
		if (S_Stun) {
			Speed_State = 0f;
			if(EF_STATE[1])
				EF_STATE[1].SetActive(true);
		} else {
			if(EF_STATE[1])
				EF_STATE[1].SetActive(false);
		}
		if (S_Slow) {
			Speed_State *= 0.5f;
			if(EF_STATE[2])
				EF_STATE[2].SetActive(true);
		} else {
			if(EF_STATE[2])
				EF_STATE[2].SetActive(false);
		}
		if (S_Bloody) {
			// Damage-over-time ticks use plain Time.deltaTime, so they keep ticking while
			// Speed_State is 0.
			Stream_Time_Bloody += Time.deltaTime;
			if (Stream_Time_Bloody >= Time_Bloody) {
				// Boss_HP_ 0.02 
				int getdam = (MAX_HP / 50);
				if (getdam > 10000) {//10000
					getdam = 10000;
				}
				GetDamage_Bloody (getdam);
				Stream_Time_Bloody = 0f;
			}
			if(EF_STATE[3])
				EF_STATE[3].SetActive(true);
		} else {
			if(EF_STATE[3])
				EF_STATE[3].SetActive(false);
		}
		if (S_Knockback) {
			Speed_State = 0f;
			if(EF_STATE[4])
				EF_STATE[4].SetActive(true);
		} else {
			if(EF_STATE[4])
				EF_STATE[4].SetActive(false);
		}
		if (S_Fire) {
			Stream_Time_Fire += Time.deltaTime;
			if (Stream_Time_Fire >= Time_Fire) {
				// Boss_HP_  0.03
				int getdam_fire = (MAX_HP / 33);
				if (getdam_fire > 10000) {
					getdam_fire = 10000;
				}
				GetDamage_Fire (getdam_fire);
				Stream_Time_Fire = 0f;
			}
			if(EF_STATE[5])
				EF_STATE[5].SetActive(true);
		} else {
			if(EF_STATE[5])
				EF_STATE[5].SetActive(false);
		}
		if (S_Ice) {
			Speed_State = 0f;
			if(EF_STATE[6])
				EF_STATE[6].SetActive(true);
		} else {
			if(EF_STATE[6])
				EF_STATE[6].SetActive(false);
		}
		if (S_Elect) {
			if(EF_STATE[7])
				EF_STATE[7].SetActive(true);
		} else {
			if(EF_STATE[7])
				EF_STATE[7].SetActive(false);
		}
	}
	/// <summary>
	/// The bars are redrawn in every game state, but effects and phases advance only while the
	/// hunting state is 0.
	/// </summary>
	void Update () {

		SetHpBar ();
		SetSdBar ();

		if(GameScript_UI_Hunting.instance.State_Game_Hunting == 0)
		{
			Update_State ();
			switch (PHASE_BOSS) {
			case 0:
				Update_Wait ();
				break;
			case 1:
				Update_P1 ();
				break;
			case 2:
				Update_P2 ();
				break;
			case 3:
				State_Monster ();
				break;
			case 4:
				break;
			}
		}
	}

	void State_Monster()
	{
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
		// Attack_Wait sets M_State to 2 before its first yield, so Move stops calling it and only
		// one cycle runs at a time.
		if (transform.position.x <= attack_range) {
			StartCoroutine ("Attack_Wait");
		} else {
			transform.Translate (Vector3.left * MoveSpeed * Time.deltaTime * Speed_State);
		}

	}
	IEnumerator Attack_Wait()
	{
		// One cycle attacks after AS_AT[2] and frees movement after three times AS_AT[2]; with
		// AS_AT[2] = 1, that is an attack at 1 s and the next cycle at 3 s. The boss is still
		// within range then, so cycles repeat.
		M_State = 2;
		yield return new WaitForSeconds (AS_AT[2]);
		Attack ();
		yield return new WaitForSeconds (AS_AT[2]*2f);
		M_State = 1 ;
	}
	void Attack_1()
	{
		GameObject Danger_Warning = Instantiate (Ob_Attack [0],Pos_Attack[0].position,transform.rotation) as GameObject;
		// Passes MAX_HP to the spawned attack; prefabs without a SETHP receiver are accepted.
		Danger_Warning.SendMessage ("SETHP",MAX_HP,SendMessageOptions.DontRequireReceiver);
		Instantiate (Ob_Gunfire [0],Pos_Attack[0].position,transform.rotation);
	}
	void Attack_2()
	{
		GameObject Danger_Warning = Instantiate (Ob_Attack [1],Pos_Attack[1].position,transform.rotation) as GameObject;
		Danger_Warning.SendMessage ("SETHP",MAX_HP,SendMessageOptions.DontRequireReceiver);
		Instantiate (Ob_Gunfire [1],Pos_Attack[1].position,transform.rotation);
	}
	void Attack()
	{
		AniThis.SetTrigger ("ATTACK");
		Instantiate (Ob_Attack [2],Pos_Attack[2].position,transform.rotation);
	}






	// ============================================= Upate Health =======================
	void Death_This()
	{
		// The steps run in this order: disable hits, roll drops, set phase 4 to stop dispatch,
		// cancel any pending attack cycle, report the kill, then play the death visuals.
		if (!Death_This_Monster) {
			Death_This_Monster = true;
			this.Alive = false ;
			Boss_Collider.enabled = false;
			DropItem ();
			PHASE_BOSS = 4;
			StopCoroutine ("Attack_Wait");
			Mission_Manager.instance.Die_Monster ();
			Set_Death_Boss ();
		}
	}
	void Set_Death_Boss()
	{
		HPBAR_ACTIVE.SetActive (false);
		AniThis_In.SetTrigger("DEATH");
		AniThis.SetTrigger ("DEATH");
		OB_ACTIVE.SetActive (false);
		OB_DEATH.SetActive (true);
		OB_ALIEN.SetActive (false);
		Instantiate (FX_DIE,transform.position,transform.rotation);
	}
	void Death_Shield()
	{
		// Deactivates the shield object and turns the body collider back on; the shield effect
		// spawns at the boss position.
		Boss_Collider.enabled = false;
		SDBAR_ACTIVE.SetActive (false);
		Shield_Collider.gameObject.SetActive (false);
		Boss_Collider.enabled = true;
		Instantiate (FX_DIE_SD,transform.position,transform.rotation);
	}
	public void GetDamage_SD(int Damge_Get_)
	{
		if(Alive){
			SDBAR_ACTIVE.SetActive(true);
			// SHIELD is not clamped, so overkill leaves it negative until the shield is removed.
			SHIELD -= Damge_Get_;
			if(SHIELD <= 0)
			{
				Death_Shield();//Change Death Shield
			}
			else{
				// Nothing
			}
		}
	}
	public void GetDamage(int Damge_Get_)
	{
		if(Alive){
			HPBAR_ACTIVE.SetActive(true);
			HP -= Damge_Get_;
			if(HP <= 0)
			{
				Death_This();
			}
			else{
				// Elect and ice add follow-up damage of one fifth and one tenth of the hit, using
				// integer division: a 57 hit adds 11 and 5. The killing hit gets neither.
				StartCoroutine ("Sprite_Alpha");
				if(S_Elect)
				{
					GetDamage_Elect(Damge_Get_ / 5);
				}
				if (S_Ice) {
					GetDamage_Ice(Damge_Get_ / 10);
				}
			}
		}
	}

	public void GetDamage_Bloody(int Damge_Get_)
	{
		if(Alive){
			HP -= Damge_Get_;
			// The damage number appears only while the "texton1" preference is 0, which is also
			// its value when the key is absent. Number prefabs 10, 8, 11 and 9 are used for
			// bloody, fire, elect and ice.
			if( PlayerPrefs.GetInt("texton1") == 0)
			{
				Vector3 Spawn_Pos = new Vector3 (0f, 2f, 0f);
				GameObject Show_Dam = Instantiate (ItemManager.instance.Sprite_Number [10],transform.position+ Spawn_Pos,transform.rotation) as GameObject;
				// RequireReceiver makes Unity log an error if the number prefab has no SetTextData
				// handler.
				Show_Dam.SendMessage ("SetTextData", Damge_Get_,SendMessageOptions.RequireReceiver);
			}
			if(HP <= 0)
			{
				Death_This();
			}
			else{
				StartCoroutine ("Sprite_Alpha_Bloody");
			}
		}
	}
	public void GetDamage_Fire(int Damge_Get_)
	{
		if(Alive){
			HP -= Damge_Get_;
			if( PlayerPrefs.GetInt("texton1") == 0)
			{
				Vector3 Spawn_Pos = new Vector3 (0f, 2f, 0f);
				GameObject Show_Dam = Instantiate (ItemManager.instance.Sprite_Number [8],transform.position+ Spawn_Pos,transform.rotation) as GameObject;
				Show_Dam.SendMessage ("SetTextData", Damge_Get_,SendMessageOptions.RequireReceiver);
			}
			if(HP <= 0)
			{
				Death_This();
			}
			else{
				StartCoroutine ("Sprite_Alpha_Fire");
			}
		}
	}
	public void GetDamage_Elect(int Damge_Get_)
	{
		if(Alive){
			HP -= Damge_Get_;
			if( PlayerPrefs.GetInt("texton1") == 0)
			{
				Vector3 Spawn_Pos = new Vector3 (0f, 2f, 0f);
				GameObject Show_Dam = Instantiate (ItemManager.instance.Sprite_Number [11],transform.position+ Spawn_Pos,transform.rotation) as GameObject;
				Show_Dam.SendMessage ("SetTextData", Damge_Get_,SendMessageOptions.RequireReceiver);
			}
			if(HP <= 0)
			{
				Death_This();
			}
			else{
				StartCoroutine ("Sprite_Alpha_Elect");
			}
		}
	}
	public void GetDamage_Ice(int Damge_Get_)
	{
		if(Alive){
			HP -= Damge_Get_;
			if( PlayerPrefs.GetInt("texton1") == 0)
			{
				Vector3 Spawn_Pos = new Vector3 (0f, 2f, 0f);
				GameObject Show_Dam = Instantiate (ItemManager.instance.Sprite_Number [9],transform.position+ Spawn_Pos,transform.rotation) as GameObject;
				Show_Dam.SendMessage ("SetTextData", Damge_Get_,SendMessageOptions.RequireReceiver);
			}
			if(HP <= 0)
			{
				Death_This();
			}
			else{
				StartCoroutine ("Sprite_Alpha_Ice");
			}
		}
	}
	// SKILL --- STATE 
	void Stun(float time_stun)
	{
		if (!SuperArmor && !S_Stun) {
			S_Stun = true;
			StartCoroutine ("WaitStun", time_stun);
		}
	}
	IEnumerator WaitStun(float wait_time_)
	{
		yield return new WaitForSeconds (wait_time_);
		S_Stun = false;
	}
	void KnockBack(float time_knockback)
	{
		if (!SuperArmor && !S_Knockback) {
			S_Knockback = true;
			StartCoroutine ("WaitKnockback", time_knockback);
		}
	}
	IEnumerator WaitKnockback(float wait_time_)
	{
		yield return new WaitForSeconds (wait_time_);
		S_Knockback = false;
	}

	void Bloody(float time_bloody)
	{
		if (!SuperArmor && !S_Bloody) {
			S_Bloody = true;
			StartCoroutine ("WaitBloody", time_bloody);
		}
	}
	IEnumerator WaitBloody(float wait_time_)
	{
		yield return new WaitForSeconds (wait_time_);
		S_Bloody = false;
	}
	void Fire(float time_fire)
	{
		if (!SuperArmor && !S_Fire) {
			S_Fire = true;
			StartCoroutine ("WaitFire", time_fire);
		}
	}
	IEnumerator WaitFire(float wait_time_)
	{
		yield return new WaitForSeconds (wait_time_);
		S_Fire = false;
	}
	void Ice(float time_ice)
	{
		if (!SuperArmor && !S_Ice) {
			S_Ice = true;
			StartCoroutine ("WaitIce", time_ice);
		}
	}
	IEnumerator WaitIce(float wait_time_)
	{
		yield return new WaitForSeconds (wait_time_);
		S_Ice = false;
	}
	void Elect(float time_elect)
	{
		if (!SuperArmor && !S_Elect) {
			S_Elect = true;
			StartCoroutine ("WaitElect", time_elect);
		}
	}
	IEnumerator WaitElect(float wait_time_)
	{
		yield return new WaitForSeconds (wait_time_);
		S_Elect = false;
	}
	void SetHpBar()
	{
		// Steps toward HP at Bar_Speed per second; with MAX_HP 3000 (600 per second), a 600 hit is
		// caught up in about one second.
		if (Hp_Slow < HP) {
			Hp_Slow += Time.deltaTime * Bar_Speed;
		} else if (Hp_Slow > HP) {
			Hp_Slow -= Time.deltaTime * Bar_Speed;
		}
		X_SIZE = (float)HP/(float)MAX_HP;
		X_SIZE_SLOW = Hp_Slow / MAX_HP;
		Hp_Bar.transform.localScale = new Vector3 (X_SIZE, 1f, 1f);
		Hp_Bar_Slow.transform.localScale = new Vector3 (X_SIZE_SLOW, 1f, 1f);
	}
	void SetSdBar()
	{
		if (Sd_Slow < SHIELD) {
			Sd_Slow += Time.deltaTime * Sd_Bar_Speed;
		} else if (Sd_Slow > SHIELD) {
			Sd_Slow -= Time.deltaTime * Sd_Bar_Speed;
		}
		Sd_X_SIZE = (float)SHIELD/(float)MAX_SHIELD;
		Sd_X_SIZE_SLOW = Sd_Slow / MAX_SHIELD;
		Sd_Bar.transform.localScale = new Vector3 (Sd_X_SIZE, 1f, 1f);
		Sd_Bar_Slow.transform.localScale = new Vector3 (Sd_X_SIZE_SLOW, 1f, 1f);
	}

	// Get Damge
	IEnumerator Sprite_Alpha()
	{
		for(int i =0; i < Sprite_Boss.Length;i++)
		{
			// Every boss sprite is tinted for 0.1 seconds and then reset to white; the other
			// Sprite_Alpha variants differ only in tint colour.
			Sprite_Boss[i].color = Color.red;
		}
		yield return new WaitForSeconds (0.1f);
		for(int i =0; i < Sprite_Boss.Length;i++)
		{
			Sprite_Boss[i].color = Color.white;
		}
	}

	IEnumerator Sprite_Alpha_Bloody()
	{
		for(int i =0; i < Sprite_Boss.Length;i++)
		{
			Sprite_Boss[i].color = Color.green;
		}
		yield return new WaitForSeconds (0.1f);
		for(int i =0; i < Sprite_Boss.Length;i++)
		{
			Sprite_Boss[i].color = Color.white;
		}
	}
	IEnumerator Sprite_Alpha_Fire()
	{
		for(int i =0; i < Sprite_Boss.Length;i++)
		{
			Sprite_Boss[i].color = Color.black;
		}
		yield return new WaitForSeconds (0.1f);
		for(int i =0; i < Sprite_Boss.Length;i++)
		{
			Sprite_Boss[i].color = Color.white;
		}
	}
	IEnumerator Sprite_Alpha_Elect()
	{
		for(int i =0; i < Sprite_Boss.Length;i++)
		{
			Sprite_Boss[i].color = Color.yellow;
		}
		yield return new WaitForSeconds (0.1f);
		for(int i =0; i < Sprite_Boss.Length;i++)
		{
			Sprite_Boss[i].color = Color.white;
		}
	}
	IEnumerator Sprite_Alpha_Ice()
	{
		for(int i =0; i < Sprite_Boss.Length;i++)
		{
			Sprite_Boss[i].color = Color.cyan;
		}
		yield return new WaitForSeconds (0.1f);
		for(int i =0; i < Sprite_Boss.Length;i++)
		{
			Sprite_Boss[i].color = Color.white;
		}
	}

	void DropItem()
	{
		// Rolls fall in 0 to 9999, so the chances are in hundredths of a percent: Mat_Persent 500
		// is 5%.
		int Ran_Mat = Random.Range(0,10000);
		int Ran_Weapon = Random.Range(0,10000);
		// Each bonus is a percentage of the base chance, using integer division; for example, base
		// 500 with a 20 bonus adds 100.
		int Plus_Mat = (Mat_Persent * DataBaseScript.instance.GetData_Passive_All_Dropitem () / 100)
			+ (Mat_Persent * DataBaseScript.instance.GetData_Ability_GetItem_sliver_Now () / 100)
			+ (Mat_Persent * DataBaseScript.instance.Get_Data_Acc_DropItem_Per () / 100)
			+ (Mat_Persent * DataBaseScript.instance.GetData_SkinCL_Added_GET_ITEM_DROP_Now () / 100)
			+ (Mat_Persent * DataBaseScript.instance.Get_Data_Manual_DropItem_Per () / 100 )
			+ (Mat_Persent * DataBaseScript.instance.GetData_Drone_Added_ItemDrop_Per_Now () / 100 )
			;
		int Plus_Weapon = (Weapon_Persent * DataBaseScript.instance.GetData_Passive_All_Dropitem () / 100)
			+ (Weapon_Persent * DataBaseScript.instance.GetData_Ability_GetItem_sliver_Now () / 100)
			+ (Weapon_Persent * DataBaseScript.instance.Get_Data_Acc_DropItem_Per () / 100)
			+ (Weapon_Persent * DataBaseScript.instance.GetData_SkinCL_Added_GET_ITEM_DROP_Now () / 100)
			+ (Weapon_Persent * DataBaseScript.instance.Get_Data_Manual_DropItem_Per () / 100 )
			+ (Weapon_Persent * DataBaseScript.instance.GetData_Drone_Added_ItemDrop_Per_Now () / 100 )
			;
		// Because the test uses >=, a total of 600 succeeds on 601 of the 10000 rolls.
		if (Mat_Persent + Plus_Mat >= Ran_Mat) {
			GameObject Spawn_Item = Instantiate (ItemManager.instance.Item_Material_Hunting [Mat_Index], transform.position, transform.rotation) as GameObject;
			Spawn_Item.SendMessage ("Set_Material", Mat_Index, SendMessageOptions.DontRequireReceiver);
		}
		if (Weapon_Persent + Plus_Weapon >= Ran_Weapon) {
			GameObject Spawn_Item_Weapon = Instantiate (ItemManager.instance.Item_Weapon_Hunting, transform.position, transform.rotation) as GameObject;
			Spawn_Item_Weapon.SendMessage ("Set_Material", Weapon_Index, SendMessageOptions.DontRequireReceiver);
		}
		// Material 39 drops on every death, with its amount set to Alien_Num.
		GameObject Spawn_Item_Alien = Instantiate (ItemManager.instance.Item_Material_Hunting [39], transform.position, transform.rotation) as GameObject;
		Spawn_Item_Alien.SendMessage ("Set_Material", 39, SendMessageOptions.DontRequireReceiver);
		Spawn_Item_Alien.SendMessage ("Set_Material_Numb", Alien_Num, SendMessageOptions.DontRequireReceiver);
	}
}
