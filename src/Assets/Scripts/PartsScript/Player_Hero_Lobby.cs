using UnityEngine;

public class Player_Hero_Lobby : MonoBehaviour {
	public static Player_Hero_Lobby instance;
	public GameObject Player_Ob;
	public GameObject Gun_Ob;
	public UISprite[] Sprite_Ult;

	public int PLAYER_SKIN;
	public int GUN_NUMBER;
	public int GUN_LV;
	public int GUN_SP;
	public RefWeapons GUN_DATA;

	// the four skills: time since last use, cooldown, and whether each one's power-up is on now
	public float[] ULT_Stream = new float[4];
	public float[] ULT_MAX = new float[4];
	public bool[] POWERUP_MODE = new bool[4];

	void Awake(){
		instance = this;
		for(int i = 0; i < ULT_Stream.Length; i++){
			ULT_Stream[i] = PlayerPrefs.GetFloat("SKILL_CT_" + (i + 1));
		}
	}

	void Start(){
		SetPlayerData();
		Ult_Setting();
	}

	void Update(){
		Stream_ULT();
	}

	public void SetPlayerData(){
		PLAYER_SKIN = Singleton<DataManager>.Instance.gameData.Skin_Equiped;
		Player_Ob.SendMessage("SetSkin", PLAYER_SKIN, SendMessageOptions.DontRequireReceiver);
		SetPlayer_Gun();
	}

	public void SetPlayer_Gun(){
		GUN_NUMBER = Singleton<DataManager>.Instance.gameData.Weapon_Equiped[0];
		GUN_LV = Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Plus[0];
		GUN_SP = Singleton<DataManager>.Instance.gameData.Weapon_Equiped_Sp[0];
		GUN_DATA = DataTableManager.Instance.refWeapons[GUN_NUMBER];
		Gun_Ob.SendMessage("SetGun", GUN_NUMBER, SendMessageOptions.DontRequireReceiver);
	}

	public void Ult_Setting(){
		for(int i = 0; i < ULT_MAX.Length; i++){
			ULT_MAX[i] = DataBaseScript.instance.GetData_Skill_Data_With_Upgrade(i)[0];
		}
		SetUI_Ult_btn();
	}

	public void Stream_ULT(){
		for(int i = 0; i < ULT_Stream.Length; i++){
			ULT_Stream[i] += Time.deltaTime;
			if(ULT_Stream[i] > ULT_MAX[i])
				ULT_Stream[i] = ULT_MAX[i];
		}
		SetUI_Ult_btn();
	}

	public void SetUI_Ult_btn(){
		for(int i = 0; i < Sprite_Ult.Length; i++){
			Sprite_Ult[i].fillAmount = 1f - ULT_Stream[i] / ULT_MAX[i];
		}
	}
}
