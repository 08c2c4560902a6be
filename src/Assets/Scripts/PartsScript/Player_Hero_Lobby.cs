/*
 * Runs the survivor's automatic shooting, reloading and skill cooldowns. Start reads the equipped
 * skin and weapon from the saved game, adds up the stats from DataBaseScript's bonus sources and
 * loads the skill cooldowns. After that, each Update advances the cooldowns and their button
 * fills. It fires whenever the attack timer reaches ATTACK_SPEED, and it refills the magazine once
 * RELOAD_TIME has passed. Each shot spawns a muzzle flash and a bullet taken from ObManager's
 * arrays by the weapon's indexes. The bullet is then sent its damage, its pass count and a
 * critical flag.
 */
using UnityEngine;
using System.Collections;

public class Player_Hero_Lobby : MonoBehaviour {
	public static Player_Hero_Lobby instance;
	public GameObject Player_Ob;
	public Animator Ani_Player;
	public GameObject Gun_Ob;
	public UISprite[] Sprite_Ult;
	public Transform Pos_Slash;

	public int PLAYER_SKIN;
	public int GUN_NUMBER;
	public int GUN_LV;
	public int GUN_SP;
	public RefWeapons GUN_DATA;

	// the shooting, as the mercenaries' (Parts_Friends), with the survivor's own bonuses
	public float ATTACK_SPEED;
	public int DAMAGE;
	public int CRI_PERSENT;
	public int CRI_DAMAGE;
	public int PASS_NUM;
	public int DOUBLESHOT_PERSENT;
	public int BULLET_MAX;
	public int BULLET_NOW;
	public float RELOAD_TIME;
	public bool RELOADING;
	public int SP_INDEX;
	public int SP_PERSENT;
	private float ATTACK_SPEED_ADDED;
	private float ATTACK_SPEED_Stream;
	private float RELOAD_TIME_Stream;
	private Vector3 Bullet_Pos_x;
	private GameObject EF_Slash;
	private GameObject Bim_Ob;

	// the four skills: time since last use, cooldown, and whether each one's power-up is on now
	public float[] ULT_Stream = new float[4];
	public float[] ULT_MAX = new float[4];
	public bool[] POWERUP_MODE = new bool[4];
	// shooting: always in the lobby; in hunting from the start to the end of the game
	public bool Active_Player = true;

	void Awake(){
		instance = this;
		for(int i = 0; i < ULT_Stream.Length; i++){
			// The progress of each cooldown is restored from the keys SKILL_CT_1 to SKILL_CT_4. A
			// key never saved gives 0, so that skill starts on its full cooldown.
			ULT_Stream[i] = PlayerPrefs.GetFloat("SKILL_CT_" + (i + 1));
		}
	}

	void Start(){
		SetPlayerData();
		Ult_Setting();
	}

	void Update(){
		Stream_ULT();
		// Any nonzero autooff stops shooting too. Cooldowns and a reload already under way keep
		// running either way.
		if(Active_Player && PlayerPrefs.GetInt("autooff") == 0){
			AutoAttack();
		}
		Reload_Ing();
	}

	public void Active_This(bool active_){
		Active_Player = active_;
	}

	public void Death_Player(){
		Ani_Player.SetTrigger("death");
	}

	public void SetPlayerData(){
		PLAYER_SKIN = Singleton<DataManager>.Instance.gameData.Skin_Equiped;
		Player_Ob.SendMessage("SetSkin", PLAYER_SKIN, SendMessageOptions.DontRequireReceiver);
		SetPlayer_Gun();
	}

	// the skin screen's name for the same (GameScript_UI_Skin.toequip_skin, as to the mercenaries)
	public void SetPlayerSkinData(){
		SetPlayerData();
	}

	public void SetPlayer_Gun(){
		// Slot 0 of the equipped arrays is the survivor's own weapon.
		GUN_NUMBER = Singleton<DataManager>.Instance.gameData.Weapon_Equiped[0];
		GUN_LV = Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Plus[0];
		GUN_SP = Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Sp[0];
		GUN_DATA = DataTableManager.Instance.refWeapons[GUN_NUMBER];
		Gun_Ob.SendMessage("SetGun", GUN_NUMBER, SendMessageOptions.DontRequireReceiver);
		Get_Gun_Data();
	}

	// the survivor's stats as the stats screen (Status_Player) adds them up: the weapon with the abilities
	// (GetData_Now_Player_Ability), then purple abilities, accessories, skin collections, manuals and the drone
	private void Get_Gun_Data(){
		DataBaseScript db = DataBaseScript.instance;
		int[] data_4_ = db.GetData_Now_Player_Ability();
		int ADDED_RELOAD = db.GetData_Ability_ReduceReload_Now() + db.GetData_Skin_Reload_Time(PLAYER_SKIN) + db.GetData_SkinCL_Added_Reload_Now();
		ATTACK_SPEED_ADDED = 1f + (db.GetData_Skin_Attack_Speed(PLAYER_SKIN) * 0.01f);

		// Every percentage bonus is taken of the base damage data_4_[0], not of the running total.
		// For example, a base of 100 with 20% purple, 10% accessory and +5 flat gives 100 + 20 +
		// 10 + 5 = 135. Each integer term is truncated on its own.
		DAMAGE = data_4_[0] + (int)(data_4_[0] * db.GetData_Ability_P_Damage_pupple_Now() / 100f) + data_4_[0] * db.Get_Data_Acc_Damage_Per() / 100
			+ db.Get_Data_Acc_Damage_Plus() + db.GetData_SkinCL_Added_Damage_Now() + data_4_[0] * db.GetData_SkinCL_Added_Damage_Per_Now() / 100
			+ data_4_[0] * db.Get_Data_Manual_Damage_Per() / 100 + db.Get_Data_Manual_Damage_Plus() + data_4_[0] * db.GetData_Drone_Added_Dam_Per_Now() / 100;
		CRI_PERSENT = data_4_[1] + db.Get_Data_Acc_Cri_Per() + db.GetData_SkinCL_Added_Cri_Per_Now() + db.GetData_Drone_Added_Cri_Per_Now();
		CRI_DAMAGE = data_4_[2] + db.Get_Data_Acc_Cri_Dam() + db.GetData_SkinCL_Added_Cri_Dam_Now() + db.Get_Data_Manual_Cri_Dam() + db.GetData_Drone_Added_Cri_Dam_Now();
		PASS_NUM = GUN_DATA.W_PASS_PERSENT;
		DOUBLESHOT_PERSENT = data_4_[3] + db.Get_Data_Acc_Double_Per() + db.GetData_SkinCL_Added_Double_Per_Now();
		BULLET_MAX = GUN_DATA.W_BULLET + db.GetData_Ability_AddedBullet_Now() + db.GetData_Skin_Added_Bullet(PLAYER_SKIN) + db.GetData_Ability_P_Bullet_pupple_Now()
			+ db.GetData_SkinCL_Added_Bullet_Now() + db.Get_Data_Manual_Added_Bullet_Player();
		BULLET_NOW = BULLET_MAX;

		// ADDED_RELOAD is a cut in percent: a 2 s reload with 25 gives 2 * 75 * 0.01 = 1.5 s. At
		// 100 or more the time is 0 or less, so a reload ends in the same frame's Reload_Ing.
		RELOAD_TIME = GUN_DATA.W_RELOADTIME * (100 - ADDED_RELOAD) * 0.01f;
		RELOAD_TIME_Stream = 0f;
		ATTACK_SPEED = GUN_DATA.W_AT_SPEED;

		Bullet_Pos_x = new Vector3(GUN_DATA.W_BULLET_X_POS, 0, 0);
		Bim_Ob = ObManager.instance.OB_Bullet[GUN_DATA.W_BULLET_INDEX];
		EF_Slash = ObManager.instance.OB_Gunfire[GUN_DATA.W_GUNFIRE_INDEX];

		if(GUN_SP != 0){
			// The special-shot data gives the kind in slot 0, which is also the OB_Bullet_Sp
			// index, and its chance in percent in slot 1.
			SP_INDEX = DataBaseScript.instance.Get_IntArray_ValueData_Sp(GUN_SP)[0];
			SP_PERSENT = DataBaseScript.instance.Get_IntArray_ValueData_Sp(GUN_SP)[1];
		}else{
			SP_INDEX = 0;
			SP_PERSENT = 0;
		}
	}

	private void Reload_Ing(){
		if(RELOADING){
			if(RELOAD_TIME_Stream < RELOAD_TIME)
				RELOAD_TIME_Stream += Time.deltaTime;
			else{
				RELOADING = false;
				// The magazine refills only after the timer has reached RELOAD_TIME. Until then,
				// Attack_Fire finds it empty and fires nothing.
				BULLET_NOW = BULLET_MAX;
			}
		}
	}

	private void AutoAttack(){
		// The skin's attack-speed bonus speeds up the timer. With a 20% bonus it runs at 1.2x, so
		// an ATTACK_SPEED of 0.6 fires about every 0.5 s. The timer goes back to 0, so whatever
		// went past the limit in that frame is dropped.
		ATTACK_SPEED_Stream += Time.deltaTime * ATTACK_SPEED_ADDED;
		if(ATTACK_SPEED <= ATTACK_SPEED_Stream){
			Attack_Fire();
			ATTACK_SPEED_Stream = 0;
		}
	}

	private void Attack_Fire(){
		// The tick that finds the magazine empty starts the reload. Later ticks do nothing until
		// the reload refills it.
		if(BULLET_NOW > 0){
			BULLET_NOW -= 1;
			Ani_Player.SetTrigger("attack");
			// The shot itself is spawned 0.01 s after the animation trigger, through a coroutine
			// started by its name.
			StartCoroutine("WaitSlash");
		}
		else if(!RELOADING){
			RELOADING = true;
			RELOAD_TIME_Stream = 0;
		}
	}

	IEnumerator WaitSlash(){
		yield return new WaitForSeconds(0.01f);
		toslash();
	}

	private void toslash(){
		int Send_Damage = DAMAGE;
		int Critical_Bool = 0;
		// The integer Random.Range(0, 100) gives 0 to 99, so CRI_PERSENT 30 is a critical 30 times
		// in 100. A critical adds CRI_DAMAGE percent: 200 damage with 150 gives 200 + 300 = 500.
		if(CRI_PERSENT > Random.Range(0, 100)){
			Critical_Bool = 1;
			Send_Damage = DAMAGE + ((DAMAGE * CRI_DAMAGE) / 100);
		}
		// Both bullets of a double shot receive this same array, so they carry the same damage and
		// the same critical flag.
		int[] SEND_THISS = new int[3]{Send_Damage, PASS_NUM, Critical_Bool};
		bool double_ = DOUBLESHOT_PERSENT > Random.Range(0, 100);

		Shot_One(new Vector3(Random.Range(-0.2F, 0.2F), Random.Range(-0.4F, 0.4F), 0), SEND_THISS);
		if(double_){
			Shot_One(new Vector3(Random.Range(-0.2F, 0.2F), Random.Range(-0.2F, 0.2F), 0), SEND_THISS);
		}
		// Random.Range(1, 101) gives 1 to 100, so an SP_PERSENT of 15 succeeds 15 times in 100.
		// Kind 0 means no special shot. The special shot takes the bullet offset without the
		// random spread.
		if(SP_INDEX != 0 && Random.Range(1, 101) <= SP_PERSENT){
			Instantiate(ObManager.instance.OB_Bullet_Sp[SP_INDEX], Pos_Slash.position + Bullet_Pos_x, Pos_Slash.rotation);
		}
	}

	private void Shot_One(Vector3 Btdowx, int[] SEND_THISS){
		Instantiate(EF_Slash, Pos_Slash.position + Btdowx, Pos_Slash.rotation);
		GameObject Bt = Instantiate(Bim_Ob, Pos_Slash.position + Btdowx + Bullet_Pos_x, Pos_Slash.rotation);
		Bt.SendMessage("SET_DAMAGE", SEND_THISS, SendMessageOptions.DontRequireReceiver);
		// Critical bullets are drawn 1.25 times larger.
		if(SEND_THISS[2] == 1){
			Bt.transform.localScale = new Vector3(1.25f, 1.25f, 1f);
		}
	}

	public void Ult_Setting(){
		for(int i = 0; i < ULT_MAX.Length; i++){
			// Slot 0 of each skill's upgraded data is taken as its cooldown in seconds.
			ULT_MAX[i] = DataBaseScript.instance.GetData_Skill_Data_With_Upgrade(i)[0];
		}
		SetUI_Ult_btn();
	}

	public void Stream_ULT(){
		for(int i = 0; i < ULT_Stream.Length; i++){
			ULT_Stream[i] += Time.deltaTime;
			// The time is capped at the cooldown, so a ready skill stays exactly ready.
			if(ULT_Stream[i] > ULT_MAX[i])
				ULT_Stream[i] = ULT_MAX[i];
		}
		SetUI_Ult_btn();
	}

	public void SetUI_Ult_btn(){
		for(int i = 0; i < Sprite_Ult.Length; i++){
			// The fill is the part of the cooldown still to run: 1 right after use and 0 when
			// ready. For example, a 20 s cooldown with 5 s gone gives 1 - 5/20 = 0.75.
			Sprite_Ult[i].fillAmount = 1f - ULT_Stream[i] / ULT_MAX[i];
		}
	}
}
