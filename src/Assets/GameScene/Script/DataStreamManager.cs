/*
 * Keeps the game's real-time counters running across scenes: it counts up play time, counts down
 * up to 20 buff timers, and regenerates four kinds of tickets. Start loads the ticket caps from
 * DataBaseScript, then the saved countdowns and buff times from DataManager's gameData. After
 * that, every Update advances all of them in StreamTime. Each expired ticket timer adds one
 * ticket: while the Gameplay scene is loaded it goes through GameScript_GSM with an immediate
 * save, otherwise straight into gameData.
 */
using UnityEngine;

using System;
using System.Text;

public class DataStreamManager : MonoBehaviour {

	public static DataStreamManager instance;

	/// <summary>
	/// Seconds left per buff slot, with BuffBool marking which slots are still counting down;
	/// StreamTime assumes both arrays hold 20 entries.
	/// </summary>
	public float[] TimeBuff = new float[20]; 
	public bool[] BuffBool = new bool[20]; 

	public float Added_Playtime;

	public float Time_occupation_T;
	public bool occupation_T_Bool;
	public float Time_defense_T;
	public bool defense_T_Bool;
	public float Time_event_T;
	public bool event_T_Bool;
	public float Time_raid_T;
	public bool raid_T_Bool;

	TimeSpan Time_Diffence;




	public int max_occupation_ticket_ins;
	public int max_defense_ticket_ins;
	public int max_raidticket_ins;
	public int max_event_ticket_ins;
	
	void Awake()
	{
		// The object survives scene loads so timers keep running between scenes, and the last copy
		// to wake becomes instance.
		DontDestroyOnLoad(this.gameObject);
		instance = this;
	}

	void Start()
	{
		Added_Playtime = 0;
		// Caps must be loaded before the first Update, because while they are 0 no ticket count is
		// below its cap and nothing regenerates.
		SetTimeData_Research_data();
		GetFirstData();
		GetBuffData();
	}

	//사용량 체크 업데이트 
	void Check_Update()
	{
		if(Singleton<DataManager>.Instance.gameData.gold < 0){
			int getgold_ = Singleton<DataManager>.Instance.gameData.gold;
			Singleton<DataManager>.Instance.gameData.gold = getgold_ * -1;
		}
		
		if(Singleton<DataManager>.Instance.gameData.gold > 1000000000){
			Singleton<DataManager>.Instance.gameData.Added_Gold = Singleton<DataManager>.Instance.gameData.gold - 1000000000;
			Singleton<DataManager>.Instance.gameData.gold = 1000000000;
		}
		
		// 50강 초과 갯수 확인 
		int over_50 =0;
		
		for(int i =50 ; i < Singleton<DataManager>.Instance.gameData.Accessories_Lv.Length ; i++){
			if(Singleton<DataManager>.Instance.gameData.Accessories_Lv[i] > 50){
				over_50 ++;
				Singleton<DataManager>.Instance.gameData.Accessories_Lv[i] = 50;
			}
		}
		
		// 코인 추가 
		Singleton<DataManager>.Instance.gameData.Added_Gold += over_50 * 20000000;

		Singleton<DataManager>.Instance.SaveData();

	}
	
	// 충전 데이터 최신화 
	public void SetTimeData_Research_data()
	{
		max_raidticket_ins = DataBaseScript.instance.Max_Raid_Ticekt();
		max_occupation_ticket_ins = DataBaseScript.instance.Max_Occupation_Ticekt();
		max_defense_ticket_ins = DataBaseScript.instance.Max_Defense_Ticekt();
		max_event_ticket_ins = DataBaseScript.instance.Max_Event_Ticekt();
	}






	///게임 처음 들어갈때 데이터읽어옴 
	void GetFirstData()
	{
		Time_raid_T = Singleton<DataManager>.Instance.gameData.RaidTime;
		Time_defense_T = Singleton<DataManager>.Instance.gameData.DefenseTime;
		Time_occupation_T = Singleton<DataManager>.Instance.gameData.OccupationTime;
		Time_event_T = Singleton<DataManager>.Instance.gameData.EventTime;
	}

	public void GetBuffData(){
		// Slots with time left are flagged so StreamTime counts them down; slots at 0 or below
		// keep whatever flag they already had.
		TimeBuff = Singleton<DataManager>.Instance.gameData.LastTime_Buff;	
		for(int i =0 ; i < 20 ; i++){
			if(TimeBuff[i] > 0){
				BuffBool[i] = true;
			}
		}
	}




	void Update() 
	{
		StreamTime();
	}

	void StreamTime()
	{
		Added_Playtime += Time.deltaTime;

		
		for(int i =0 ; i < 20 ; i++){
			if(BuffBool[i]){
				// When a running buff reaches 0 or less, it is clamped to 0 and switched off on
				// the next frame. In the Gameplay scene, Game_Option.Check_Video_Btn is then
				// called once for that slot.
				if(TimeBuff[i] > 0){
					TimeBuff[i] -= Time.deltaTime;
				}else if(BuffBool[i]){
					TimeBuff[i] = 0;
					BuffBool[i] = false;
					// 실시간 좌우측 부스트 버튼 체크 
					if(Application.loadedLevelName =="Gameplay"){
						Game_Option.instance.Check_Video_Btn();
					}
				}
			}
		}

		// Each ticket timer only runs while its count is below the cap, so at the cap the timer
		// stays at its current value. On expiry it refills to the full period from DataBaseScript
		// and adds one ticket; for example, cap 5 with 3 tickets yields two more tickets, one per
		// period.
		if(Singleton<DataManager>.Instance.gameData.OccupationTicket < max_occupation_ticket_ins){
			if(Time_occupation_T > 0){
				Time_occupation_T -= Time.deltaTime;
			}else{
				// 티켓 결과값 추가 하기 
				
				Time_occupation_T = DataBaseScript.instance.Max_Occupation_Time();
				
				// In Gameplay the live counter in GameScript_GSM is raised and saved; in any other
				// scene the stored gameData count is raised directly.
				if(Application.loadedLevelName =="Gameplay"){
					GameScript_GSM.instance.OCCUPATION_TICKET += 1;
					GameScript_GSM.instance.PlayerData_Save();
				}else{
					// 저장공간 데이터 수정하기 
					Singleton<DataManager>.Instance.gameData.OccupationTicket ++;
					
				}
			}
		}
		
		if(Singleton<DataManager>.Instance.gameData.DefenseTicket < max_defense_ticket_ins){
			if(Time_defense_T > 0){
				Time_defense_T -= Time.deltaTime;
			}else{
				
				// 티켓 결과값 추가 하기 
				
				Time_defense_T = DataBaseScript.instance.Max_Defense_Time();
				
				if(Application.loadedLevelName =="Gameplay"){
					GameScript_GSM.instance.DEFENSE_TICKET += 1;
					GameScript_GSM.instance.PlayerData_Save();
				}else{
					// 저장공간 데이터 수정하기 
					Singleton<DataManager>.Instance.gameData.DefenseTicket ++;
					
				}
			}
		}

		
		if(Singleton<DataManager>.Instance.gameData.EventTicket < max_event_ticket_ins){
			if(Time_event_T > 0){
				Time_event_T -= Time.deltaTime;
			}else{
				// 티켓 결과값 추가 하기 
				
				Time_event_T = DataBaseScript.instance.Max_Event_Time();
				
				if(Application.loadedLevelName =="Gameplay"){
					GameScript_GSM.instance.EVENT_TICKET += 1;
					GameScript_GSM.instance.PlayerData_Save();
				}else{
					// 저장공간 데이터 수정하기 
					Singleton<DataManager>.Instance.gameData.EventTicket ++;
					
				}
			}
		}

		

		if(Singleton<DataManager>.Instance.gameData.RaidTicket < max_raidticket_ins){
			if(Time_raid_T > 0){
				Time_raid_T -= Time.deltaTime;
			}else{
				// 티켓 결과값 추가 하기 
				
				Time_raid_T = DataBaseScript.instance.Max_Raid_Time();

				if(Application.loadedLevelName =="Gameplay"){
					GameScript_GSM.instance.RAIDTICKET += 1;
					GameScript_GSM.instance.PlayerData_Save();
				}else{
					// 저장공간 데이터 수정하기 
					Singleton<DataManager>.Instance.gameData.RaidTicket ++;
					
				}
			}
		}
	}

	void OnApplicationPause(bool pauseStatus) 
	{
	}

	private void GetTimeDiff()
	{
		
		Time_Diffence = DateTime.Now - DateTime.Parse(PlayerPrefs.GetString("TIME_SAVE"));
		if((int)Time_Diffence.TotalSeconds > 0 )
		{	
			AddedRaidTime((int)Time_Diffence.TotalSeconds);
			Debug.Log ("시간감소:"+Time_Diffence.TotalSeconds);
		}
		
		
	}
	
	/// <summary>
	/// Shortens the raid countdown by a whole number of seconds, but any overshoot below 0 yields
	/// only one ticket. For example, with 100 s left and a 600 s period, subtracting 1000 leaves
	/// -900, which gives one ticket and then a fresh 600 s.
	/// </summary>
	public void AddedRaidTime(int AddedTime_)
	{
		Time_raid_T -= AddedTime_;
	}
}
