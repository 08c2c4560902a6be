/*
 * Drives an allied gunner that fires automatically while Active_Friends is set. Start reads the
 * friend's skin, weapon, weapon level and special from saved game data by Friend_Numb.
 * Get_Gun_Data then combines weapon table values with skin, ability and manual bonuses into
 * damage, magazine, reload and attack-interval stats, and picks bullet and muzzle-flash prefabs.
 * Each frame AutoAttack counts toward the attack interval and fires one shot, or starts a reload
 * when the magazine is empty, while Reload_Ing refills the magazine once the reload time passes.
 * Each shot rolls for a critical and a double shot and passes damage data to spawned bullets by
 * message.
 */
using UnityEngine;
using System.Collections;

public class Parts_Friends : MonoBehaviour {
	public bool Active_Friends;
	public int Friend_Numb;
	public GameObject Player_Ob;
	public Animator Ani_Player;
	public GameObject Gun_Ob;
	[HideInInspector]
	public GameObject  EF_Slash;
	[HideInInspector]
	public GameObject  EF_Slash_Head;
	[HideInInspector]
	public GameObject  Bim_Ob;
	
	public float ATTACK_SPEED = 0.25f;
	private int PLAYER_SKIN;
	public int GUN_NUMBER;
	public int GUN_LV;
	
	public int BULLET_INDEX;
	public int GUNFIRE_INDEX;
	public int GUNFIRE_HEAD_INDEX;
	public int BULLET_EMPTY_INDEX;
	
	public int DAMAGE;
	public int CRI_PERSENT;
	public int CRI_DAMAGE;
	public int PASS_NUM;
	public int DOUBLESHOT_PERSENT;

	public int BULLET_MAX;
	public int BULLET_NOW;
	private int ADDED_BULLET;

	[HideInInspector]
	public GameObject Bim_Empty_Ob;
	public Transform Pos_Slash;
	public Transform Pos_Bullet_Empty;

	private float REDUCE_RELOADTIME;
	private float REDUCE_AT_SPEED;
	private float ATTACK_SPEED_ADDED;

	private float ATTACK_SPEED_Stream;

	public float RELOAD_TIME = 3;
	public bool RELOADING;
	private float RELOAD_TIME_Stream;

	private int Rand_numb_Cri;
	private int Rand_numb_Double;
	private int Send_Damage;
	private int Critical_Bool;
	private Vector3 Bullet_Pos_x;

	public int SP_INDEX;
	public int SP_PERSENT;
	private int SP_RANDNUMB;

	/// <summary>
	/// Rolls 1 to 100 against SP_PERSENT, so SP_PERSENT 15 spawns the special bullet 15 percent of
	/// the time; SP_INDEX 0 skips it.
	/// </summary>
	private void Shot_Sp(){
		if(SP_INDEX != 0){
			SP_RANDNUMB = Random.Range(1,101);
			if(SP_RANDNUMB <= SP_PERSENT)
			Instantiate(ObManager.instance.OB_Bullet_Sp[SP_INDEX],
			Pos_Slash.position + Bullet_Pos_x,Pos_Slash.transform.rotation);
		}
	}

	/// <summary>
	/// Special number 0 clears the special; otherwise the first two values from the special data
	/// table give its prefab index and chance.
	/// </summary>
	private void Set_Sp(int spnumb_){
		if(spnumb_ != 0){
			SP_INDEX = DataBaseScript.instance.Get_IntArray_ValueData_Sp(spnumb_)[0];
			SP_PERSENT = DataBaseScript.instance.Get_IntArray_ValueData_Sp(spnumb_)[1];
		}
		else{
			SP_INDEX = 0;
			SP_PERSENT = 0;
		}
	}

	void Awake(){
	}

	// Use this for initialization
	void Start (){
		SetPlayerSkinData();
	}

	public void Active_This(bool active_){
		Active_Friends = active_;
	}

	#region SetPlayerOption
	public void SetPlayerSkinData(){
		// The skin must be read before SetPlayer_Gun, since Get_Gun_Data looks up skin bonuses
		// with PLAYER_SKIN.
		PLAYER_SKIN = Singleton<DataManager>.Instance.gameData.Friend_Equiped[Friend_Numb];
		Player_Ob.SendMessage ("SetSkin", PLAYER_SKIN, SendMessageOptions.DontRequireReceiver);
		SetPlayer_Gun();
	}

	public void SetPlayer_Gun(){
		GUN_NUMBER = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped[Friend_Numb];
		GUN_LV = Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Plus[Friend_Numb];
		Get_Gun_Data(GUN_NUMBER,GUN_LV);
	}
	#endregion SetPlayerOption

	#region Setting Player
	private void Get_Gun_Data(int gunnumb,int gunlv_)
	{
		int W_D_BASE = DataBaseScript.instance.GetDamage_Weapons(gunnumb,gunlv_);
		int W_H_PER = DataTableManager.Instance.refWeapons[gunnumb].W_HEAD_PERSENT;
		int W_H_DAM = DataTableManager.Instance.refWeapons[gunnumb].W_HEAD_DAMAGE;
		int W_D_PER = DataTableManager.Instance.refWeapons[gunnumb].W_DOUBLE_PERSENT;
		int W_B = DataTableManager.Instance.refWeapons[gunnumb].W_BULLET;
		int W_P = DataTableManager.Instance.refWeapons[gunnumb].W_PASS_PERSENT;
		float W_R = DataTableManager.Instance.refWeapons[gunnumb].W_RELOADTIME;
		float W_A = DataTableManager.Instance.refWeapons[gunnumb].W_AT_SPEED;
		
		ADDED_BULLET = DataBaseScript.instance.GetData_Skin_Added_Bullet(PLAYER_SKIN);
		// Skin bonuses are percentages of the weapon base: reload time 3 with a skin value of 20
		// cuts 0.6, leaving RELOAD_TIME 2.4.
		REDUCE_RELOADTIME = W_R * DataBaseScript.instance.GetData_Skin_Reload_Time(PLAYER_SKIN)*0.01f;
		REDUCE_AT_SPEED = W_A * DataBaseScript.instance.GetData_Skin_Attack_Speed(PLAYER_SKIN)*0.01f;
		// Scales elapsed time in AutoAttack: a skin value of 20 gives 1.2, so an interval of 0.25
		// is reached after about 0.21 seconds.
		ATTACK_SPEED_ADDED = 1f + (DataBaseScript.instance.GetData_Skin_Attack_Speed(PLAYER_SKIN)*0.01f);
		
		// Both damage bonuses are percentages of the base: base 100 with 30 percent ability and 10
		// percent manual gives DAMAGE 140, truncated to whole numbers.
		int W_DAM_PERSENT = (int)(W_D_BASE*DataBaseScript.instance.GetData_Ability_F_Damage_pupple_Now()/100f);
		int W_BULLET_ADDED = DataBaseScript.instance.GetData_Ability_F_Bullet_pupple_Now();
		int MANUAL_DAMAGE = (W_D_BASE*DataBaseScript.instance.Get_Data_Manual_Damage_Per_Friend())/100;
		int MANUAL_BULLET = DataBaseScript.instance.Get_Data_Manual_Added_Bullet_Friend();

		DAMAGE = W_D_BASE + W_DAM_PERSENT + MANUAL_DAMAGE;
		CRI_PERSENT = W_H_PER;
		// Critical bonus is a percentage of DAMAGE, raised by 50 over the table value.
		CRI_DAMAGE = W_H_DAM + 50;
		PASS_NUM = W_P;
		DOUBLESHOT_PERSENT = W_D_PER;
		BULLET_MAX = W_B + ADDED_BULLET + W_BULLET_ADDED + MANUAL_BULLET;
		// Setup starts with a full magazine.
		BULLET_NOW = BULLET_MAX;
		
		RELOAD_TIME = W_R - REDUCE_RELOADTIME;
		RELOAD_TIME_Stream = 0f;
		ATTACK_SPEED = W_A;
		
		BULLET_INDEX = DataTableManager.Instance.refWeapons[gunnumb].W_BULLET_INDEX;
		GUNFIRE_INDEX = DataTableManager.Instance.refWeapons[gunnumb].W_GUNFIRE_INDEX;
		GUNFIRE_HEAD_INDEX = DataTableManager.Instance.refWeapons[gunnumb].W_GUNFIRE_INDEX;
		BULLET_EMPTY_INDEX = DataTableManager.Instance.refWeapons[gunnumb].W_BULLET_EMPTY_INDEX;
		Bullet_Pos_x = new Vector3 (DataTableManager.Instance.refWeapons[gunnumb].W_BULLET_X_POS,0,0); 
		
		Gun_Ob.SendMessage ("SetGun", gunnumb, SendMessageOptions.DontRequireReceiver);
		Bim_Ob = ObManager.instance.OB_Bullet[BULLET_INDEX];
		EF_Slash = ObManager.instance.OB_Gunfire[GUNFIRE_INDEX];
		EF_Slash_Head = ObManager.instance.OB_Gunfire[GUNFIRE_HEAD_INDEX];
		Bim_Empty_Ob = ObManager.instance.OB_Bullet_Empty[BULLET_EMPTY_INDEX];
		
		Set_Sp(Singleton<DataManager>.Instance.gameData.Weapon_Friend_Equiped_Sp[Friend_Numb]);
	}
	#endregion Setting Player

	#region Update Func
	void Update()
	{
		if(Active_Friends){
		AutoAttack();
		Reload_Ing();
		}
	}
	#endregion Update Func
	#region Auto Ball
	
	//> 자동으로 공격하고 재장전 시.attack
	private void Reload_Ing()
	{//> 재장전 중여부
		if(RELOADING){
			if(RELOAD_TIME_Stream < RELOAD_TIME)
				RELOAD_TIME_Stream+= Time.deltaTime;
			else{
				RELOADING = false;
				BULLET_NOW = BULLET_MAX;
			}
		}
	}
	private void AutoAttack()
	{//> 자동 공격
		ATTACK_SPEED_Stream += Time.deltaTime*ATTACK_SPEED_ADDED;
		
			{
			if(ATTACK_SPEED <= ATTACK_SPEED_Stream)
			{
				Attack_Fire();
				// Resetting to zero drops any overshoot, and the timer resets even when the shot
				// only starts a reload.
				ATTACK_SPEED_Stream = 0;
			}
		}
	}
	
	private void Attack_Fire()
	{//> 총알 크기때문에 만
		if(BULLET_NOW >0){
			BULLET_NOW -=1;
			attack_shot();
		}
		else if(!RELOADING){
			toreload();
		}
	}

	private void toreload()
	{//> 리로드
		RELOADING = true;
		RELOAD_TIME_Stream = 0;
	}

	private void attack_shot()
	{//> 발사
		Ani_Player.SetTrigger("attack");
		StartCoroutine("WaitSlash");
	}

	IEnumerator WaitSlash(){
		// Spawning waits briefly after the attack animation trigger.
		yield return new WaitForSeconds(0.01f);
		toslash();
	}

	private void toslash()
	{
		Rand_numb_Cri = Random.Range(0,100);
		Rand_numb_Double = Random.Range(0,100);
		Send_Damage = DAMAGE;
		// Random.Range(0,100) gives 0 to 99, so CRI_PERSENT is the percent chance; DAMAGE 140 with
		// CRI_DAMAGE 100 sends 280.
		if(CRI_PERSENT > Rand_numb_Cri){
			Critical_Bool = 1;
			Send_Damage = DAMAGE + ((DAMAGE*CRI_DAMAGE)/100);
		}
		else{
			Critical_Bool = 0;
		}
		// Bullets receive damage, pass count and a 0 or 1 critical flag through SET_DAMAGE.
		int[] SEND_THISS = new int[3];
		SEND_THISS[0] = Send_Damage;
		SEND_THISS[1] = PASS_NUM;
		SEND_THISS[2] = Critical_Bool;

		// Random offset spreads the muzzle flash and bullet around Pos_Slash.
		Vector3 Btdowx = new Vector3(Random.Range(-0.2F,0.2F),Random.Range(-0.4F,0.4F),0);
		if(Critical_Bool ==0)
			Instantiate (EF_Slash, Pos_Slash.position + Btdowx, Pos_Slash.transform.rotation);
		else
			Instantiate (EF_Slash_Head, Pos_Slash.position + Btdowx, Pos_Slash.transform.rotation);

		GameObject Bt = Instantiate(Bim_Ob, Pos_Slash.position + Btdowx + Bullet_Pos_x
		                            ,Pos_Slash.transform.rotation) as GameObject;
		Bt.SendMessage("SET_DAMAGE",SEND_THISS, SendMessageOptions.DontRequireReceiver);
		if(Critical_Bool == 1){
			Bt.transform.localScale = new Vector3(1.25f,1.25f,1f);
		}
		
		// The second bullet reuses the same critical result and damage array, with a smaller
		// vertical spread.
		if(DOUBLESHOT_PERSENT > Rand_numb_Double){
			Vector3 Bt2 = new Vector3(Random.Range(-0.2F,0.2F),Random.Range(-0.2F,0.2F),0);
			if(Critical_Bool ==0)
				Instantiate (EF_Slash, Pos_Slash.position + Bt2, Pos_Slash.transform.rotation);
			else
				Instantiate (EF_Slash_Head, Pos_Slash.position + Bt2, Pos_Slash.transform.rotation);

			GameObject Bt2s = Instantiate(Bim_Ob, Pos_Slash.position + Bt2 + Bullet_Pos_x
			                             	,Pos_Slash.transform.rotation) as GameObject;
			Bt2s.SendMessage("SET_DAMAGE",SEND_THISS, SendMessageOptions.DontRequireReceiver);
			if(Critical_Bool == 1){
				Bt2s.transform.localScale = new Vector3(1.25f,1.25f,1f);
			}	
			// The special bullet can only appear on a double shot.
			Shot_Sp();
		}
	}

	public void Death_Player(){
		Ani_Player.SetTrigger("death");
	}
	#endregion Auto Ball
}
