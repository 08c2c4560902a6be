/*
 * Drives one robot turret: SetTurret loads level and table stats into Damage, Pass, at_speed and
 * Default_AS and picks a bullet prefab. Active_This switches the robot on or off and restarts its
 * timers, and Update fires through Shot after a one-second warm-up. Each shot triggers the attack
 * animation and spawns a bullet carrying the damage data.
 */
using UnityEngine;
using System.Collections;

public class Parts_Tower : MonoBehaviour {
	public int Robot_Numb = 0;

	public Animator Ani_Robot;
	public bool Active_Robot;
	//> Shot ++
	//> 파워업 관련
	//TOWER DATA
	[HideInInspector]
	public int Damage;
	[HideInInspector]
	public float at_speed;
	private float at_speed_Stream;
	public GameObject Ob_Gunfire;
	private GameObject Ob_Bim;
	public GameObject[] Ob_Bim_All;

	public Transform Pos_Bim;
	[HideInInspector]
	public int Pass;
	[HideInInspector]
	public int CriPersent;
	public int Lv_This;
	private int Default_Damage;
	[HideInInspector]
	public float Default_AS;

	//> 보여지고 활성화함
	void Awake(){
		time_active_stream = 0f;
		active_shoot = false;
	}

	void Start(){
		at_speed_Stream = 0f;
		active_shoot = false;
	}

	#region Setting Turret Func
	public void SetTurret(){
		Lv_This = Singleton<DataManager>.Instance.gameData.Robot_Lv[Robot_Numb];
		SetBullet_By_Lv(Lv_This);
		
		Default_Damage = DataBaseScript.instance.GetDamage_Robot_Now(Robot_Numb);
		//> 처음 뎀지
		int DAMAGE_PU = (int)(Default_Damage*DataBaseScript.instance.GetData_Ability_R_Damage_pupple_Now()/100f);
		//> powerk
		float AS_PU = DataBaseScript.instance.GetData_Ability_R_Firerate_pupple_Now()/100f;
		//> Powerup
		
		int MANUAL_DAMAGE = (Default_Damage*DataBaseScript.instance.Get_Data_Manual_Damage_Per_Robot())/100;
		float MANUAL_AS = DataBaseScript.instance.Get_Data_Manual_FireRate_Robot()/100f;
		
		Damage = Default_Damage + DAMAGE_PU + MANUAL_DAMAGE;
		// Percent bonuses add to a base of 1, so 20 and 10 percent give 1.3, which Shot multiplies
		// into its timer.
		Default_AS = 1f + (AS_PU + MANUAL_AS);
		
		// Table rows are looked up with Robot_Numb+1.
		at_speed = DataTableManager.Instance.refRobot[Robot_Numb+1].W_AT_SPEED;
		Pass = DataTableManager.Instance.refRobot[Robot_Numb+1].W_PASS_PERSENT;
	}


	private void SetBullet_By_Lv(int lv_t){
		int MaxIndxeNumb = Ob_Bim_All.Length-1;
		// One prefab per five levels, clamped to the last, so level 12 picks index 2, and so does
		// level 17 when there are three prefabs.
		int Index_To = lv_t/5;
		if(Index_To > MaxIndxeNumb){
			Index_To = MaxIndxeNumb;	
		}
		Ob_Bim = Ob_Bim_All[Index_To];
	}
	#endregion Setting Turret Func

	public void Active_This(bool active_){
		at_speed_Stream = 0f;
		Active_Robot = active_;
		Ani_Robot.SetBool("active_on", Active_Robot);

		time_active_stream = 0f;
		active_shoot = false;
	}

	private float time_active = 1.0f;
	private float time_active_stream = 0f;
	private bool active_shoot = false;
	void Update(){
		//> 로봇 생성후 1초뒤 슛 가능하게
		if(!active_shoot && Active_Robot){
			time_active_stream += Time.deltaTime;
			if(time_active_stream >= time_active){
				active_shoot = true;
			}
		}
		if(Active_Robot && active_shoot)Shot();
	}
	//> 총쏘기
	IEnumerator Shot_Normal(){
		int[] SendBullet = new int[3];
		SendBullet[0] = Damage;
		SendBullet[1] = Pass;
		SendBullet[2] = 0;

		if(Ob_Bim){
			GameObject Bt = Instantiate(Ob_Bim, Pos_Bim.position, Pos_Bim.transform.rotation) as GameObject;
			// The bullet gets [Damage, Pass, 0], and a prefab without a SET_DAMAGE receiver raises
			// no error.
			Bt.SendMessage("SET_DAMAGE",SendBullet, SendMessageOptions.DontRequireReceiver);
			if(Ob_Gunfire){
				// GetInt returns 0 for a key that was never saved, so the muzzle flash shows by
				// default.
				if(PlayerPrefs.GetInt("effect2d_on") == 0)
					Instantiate(Ob_Gunfire,Pos_Bim.position, Pos_Bim.transform.rotation);
			}
		}
		return null;
	}

	private void Shot(){
		// With at_speed 1 and Default_AS 1.3 a shot comes about every 0.77 s, and resetting to 0
		// drops any overshoot.
		at_speed_Stream += Time.deltaTime*(Default_AS);
		if(at_speed_Stream >= at_speed){
			Ani_Robot.SetTrigger("attack");
			StartCoroutine("Shot_Normal");
			at_speed_Stream = 0;
		}
	}
}
