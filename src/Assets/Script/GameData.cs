/// <summary>
/// Holds the player's whole saved state in public fields, which DataManager turns into
/// gamedata.json and back through JsonUtility. The fields cover currencies, level and EXP, tallies,
/// tickets and timers, unlock and book flags, levels, skins and weapon slots. Arrays start at fixed
/// lengths, and the constructor opens map 0, zombie 0 and skins 1 to 3.
/// </summary>
[System.Serializable]
public class GameData {
	public int gold;
	public double Added_Gold;
	public int gem;
	public int sp;
	public double HVIRUS;
	public int playerLevel;
	public int playerExp;

	public double Infor_KillMonster;
	public double Infor_Used_Gold;
	public double Infor_Used_Gem;
	public int Infor_Dev_Weapon;
	public int Infor_Upgrade_Weapon;
	public int Infor_ZombieAttract_LV10;

	public int RaidTicket;
	public int DefenseTicket;
	public int EventTicket;
	public int OccupationTicket;
	public float RaidTime;
	public float DefenseTime;
	public float EventTime;
	public float OccupationTime;
	public float[] LastTime_Buff = new float[20];

	public int Selected_Map_Number;
	public bool[] Map_Unlock = new bool[20];
	public int Selected_Zombie_Attract;
	public bool[] Zombie_Attract_Bool = new bool[30];
	public int[] Zombie_Attract_Lv = new int[30];
	public bool[] Zombie_Book = new bool[30];
	public bool[] Zombie_Book_Reward = new bool[30];

	public int[] Item_Material = new int[100];
	public int[] Ability_Lv = new int[50];
	public int[] Accessories_Lv = new int[100];
	public bool[] Skill_Unlock = new bool[4];
	public int[] Skill_Lv = new int[8];

	public bool[] Friend_Unlock = new bool[2];
	public bool[] Friend_Active = new bool[2];
	public bool[] Robot_Unlock = new bool[5];
	public bool[] Robot_Active = new bool[5];
	public int[] Robot_Lv = new int[5];
	public bool[] Artipact_Unlock = new bool[20];
	public int[] Artipact_Lv = new int[20];

	/// <summary>
	/// Skin 1 and the friends' skins 2 and 3 are equipped from the start, matching the three skins
	/// the constructor opens.
	/// </summary>
	public int Skin_Equiped = 1;
	public int[] Friend_Equiped = new int[2]{2,3};
	public bool[] Skin_Bool = new bool[200];
	public int[] Skin_Have = new int[200];
	public bool[] Skin_Book = new bool[200];
	public bool[] Skin_Book_Reward = new bool[200];
	public int Skin_Ticket;

	public bool[] Unlock_Weapon = new bool[200];
	public bool[] Weapon_Book = new bool[200];
	public bool[] Weapon_Book_Reward = new bool[200];
	/// <summary>
	/// Each equipped-weapon array runs parallel with its _Plus, _Locked and _Sp arrays, with one
	/// slot for the hero and two for the friends. To Lobby_GunInven, weapon 0 means an empty slot;
	/// every slot starts with weapon 1.
	/// </summary>
	public int[] Weapon_Equiped = new int[1]{1};
	public int[] Weapon_Equiped_Plus = new int[1];
	public bool[] Weapon_Equiped_Locked = new bool[1];
	public int[] Weapon_Equiped_Sp = new int[1];
	public int[] Weapon_Friend_Equiped = new int[2]{1,1};
	public int[] Weapon_Friend_Equiped_Plus = new int[2];
	public bool[] Weapon_Friend_Equiped_Locked = new bool[2];
	public int[] Weapon_Friend_Equiped_Sp = new int[2];
	/// <summary>
	/// The inventory's four parallel arrays share slot numbers, which Lobby_GunInven reads by its
	/// Numb.
	/// </summary>
	public int[] Weapon_Inven = new int[200];
	public int[] Weapon_Inven_Plus = new int[200];
	public bool[] Weapon_Inven_Locked = new bool[200];
	public int[] Weapon_Inven_Sp = new int[200];

	public int[] Maxstageclear = new int[4];
	public int Score_BaseDefense;
	public int[] QuestLv = new int[11];
	public int[] INAPP = new int[13];

	public GameData(){
		Map_Unlock[0] = true;
		Zombie_Attract_Bool[0] = true;
		Zombie_Book[0] = true;
		for(int i = 1; i <= 3; i++){
			Skin_Bool[i] = true;
			Skin_Book[i] = true;
		}
	}
}
