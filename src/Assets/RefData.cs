// The rows of the tables that DataTableManager loads from the CSV files, one class per table.

public class RefZombie
{
	/// <summary>
	/// One row of the zombie table; ITEM_NAME and ITEM_UNLOCK are its only text columns, and the
	/// two speeds its only decimals.
	/// </summary>
	public string ITEM_NAME;
	public string ITEM_UNLOCK;
	public int ITEM_DAMAGE;
	public float ITEM_ATSPEED;
	public float ITEM_MOVESPEED;
	public int ITEM_HP;
	public int ITEM_BUY_PRICE;
	public int ITEM_UPGRADE_PRICE;
	public int ITEM_DROP_GOLD;
	public int ITEM_UNLOCK_NEED_NUMB;
	public int ITEM_UNLOCK_NEED_LV;
	public int ITEM_DROP_ITEM_1;
	public int ITEM_DROP_PERSENT_1;
	public int ITEM_DROP_ITEM_2;
	public int ITEM_DROP_PERSENT_2;
}

/// <summary>
/// RefWeapons and RefRobot share their first twenty columns and their last; they differ only in the
/// twenty-first, the float W_BULLET_X_POS here and the int W_GUNFIRE_HEAD_INDEX there.
/// </summary>
public class RefWeapons
{
	public int W_NAME;
	public int W_STAR;
	public int W_TYPE;
	public int W_DAMAGE;
	public int W_BULLET;
	/// <summary>
	/// The three float columns, with W_BULLET_X_POS, are written as decimals like 1.5, which
	/// CSVLoad_Text keeps readable by switching to the invariant culture while it runs.
	/// </summary>
	public float W_AT_SPEED;
	public float W_RELOADTIME;
	public int W_PASS_PERSENT;
	public int W_HEAD_PERSENT;
	public int W_HEAD_DAMAGE;
	public int W_DOUBLE_PERSENT;
	/// <summary>
	/// These index ObManager's OB_Bullet and OB_Gunfire arrays, as W_BULLET_EMPTY_INDEX does
	/// OB_Bullet_Empty.
	/// </summary>
	public int W_BULLET_INDEX;
	public int W_GUNFIRE_INDEX;
	/// <summary>
	/// W_Mk_INDEX and W_Mk_NUMB pair up by k, one index with one count.
	/// </summary>
	public int W_M1_INDEX;
	public int W_M2_INDEX;
	public int W_M3_INDEX;
	public int W_M1_NUMB;
	public int W_M2_NUMB;
	public int W_M3_NUMB;
	public int W_CRAFT_PRICE;
	public float W_BULLET_X_POS;
	public int W_BULLET_EMPTY_INDEX;
}

public class RefRobot
{
	public int W_NAME;
	public int W_STAR;
	public int W_TYPE;
	public int W_DAMAGE;
	public int W_BULLET;
	public float W_AT_SPEED;
	public float W_RELOADTIME;
	public int W_PASS_PERSENT;
	public int W_HEAD_PERSENT;
	public int W_HEAD_DAMAGE;
	public int W_DOUBLE_PERSENT;
	public int W_BULLET_INDEX;
	public int W_GUNFIRE_INDEX;
	public int W_M1_INDEX;
	public int W_M2_INDEX;
	public int W_M3_INDEX;
	public int W_M1_NUMB;
	public int W_M2_NUMB;
	public int W_M3_NUMB;
	public int W_CRAFT_PRICE;
	public int W_GUNFIRE_HEAD_INDEX;
	public int W_BULLET_EMPTY_INDEX;
}

public class RefSkin
{
	public string S_NAME_STRING;
	public int S_NAME;
	public int S_STAR;
	public int S_ATTACK_SPEED;
	public int S_BULLET;
	public int S_RELOAD;
	public int S_DROPITEM;
	public int S_DROPGOLD;
	public int S_GETEXP;
	public int S_SP_INDEX;
	public int S_SP_VALUE;
	public int S_ETC;
}

public class RefSkinCollect
{
	public string S_SCO_NAME_STRING;
	public int S_SCO_NAME_INT;
	public int S_SCO_S1;
	public int S_SCO_S2;
	public int S_SCO_S3;
	public int S_SCO_S4;
	public int S_SCO_S5;
	public int S_SCO_S6;
	public int S_SCO_SP_INDEX;
	public int S_SCO_SP_VALUE;
	public string S_SCO_ETC;
}

public class RefMaterial
{
	public string S_NAME_STRING;
	public int S_NAME;
	public int S_STAR;
	public int S_DROP_1;
	public int S_DROP_2;
	public int S_DROP_3;
	public int S_DROP_4;
}

/// <summary>
/// Buy and upgrade each come as a price column and a type column.
/// </summary>
public class RefDrone
{
	public string DR_NAME;
	public int DR_NAME_INT;
	public int DR_BUY_PRICE;
	public int DR_BUY_TYPE;
	public int DR_UPGRADE_PRICE;
	public int DR_UPGRADE_TYPE;
	public int DR_SP_INDEX;
	public int DR_SP_VALUE;
}

public class RefBase
{
	public string S_BASE_NAME;
	public int INT_BASE_NAME;
	public string S_BASE_ABILITY;
	public int BASE_ABILITY_INDEX;
	public int BASE_ABILITY_VALUE;
	public int BASE_UNLOCK_INDEX;
	public int BASE_UNLOCK_VALUE;
	public int BASE_BUY_INDEX;
	public int BASE_BUY_VALUE;
}

public class RefStage
{
	public string STAGE_NAME;
	public int STAGE_LV;
	/// <summary>
	/// B1 to B3 and M1 to M3 each come as separate index and number columns, matched by their
	/// digit; the M groups add an SP index and an SP percent.
	/// </summary>
	public int STAGE_B1_INDEX;
	public int STAGE_B2_INDEX;
	public int STAGE_B3_INDEX;
	public int STAGE_B1_NUM;
	public int STAGE_B2_NUM;
	public int STAGE_B3_NUM;
	public int STAGE_M1_INDEX;
	public int STAGE_M1_SP_INDEX;
	public int STAGE_M2_INDEX;
	public int STAGE_M2_SP_INDEX;
	public int STAGE_M3_INDEX;
	public int STAGE_M3_SP_INDEX;
	public int STAGE_M1_NUM;
	public int STAGE_M1_SP_PERSENT;
	public int STAGE_M2_NUM;
	public int STAGE_M2_SP_PERSENT;
	public int STAGE_M3_NUM;
	public int STAGE_M3_SP_PERSENT;
	/// <summary>
	/// STAGE_TERM is this table's only decimal column.
	/// </summary>
	public float STAGE_TERM;
	public int STAGE_BG_MAP;
	public int STAGE_OBSTACLE;
	public int STAGE_BGM;
	public int STAGE_ITEM_INDEX;
	public int STAGE_ITEM_PERSENT;
	public int STAGE_GET_GOLD;
	public int STAGE_GET_EXP;
	public int STAGE_SP_INDEX;
	public int STAGE_SP_PERSENT;
}

public class RefStage_BR
{
	/// <summary>
	/// Keeps RefStage's name, level, map, obstacle and BGM columns, but has one boss index and
	/// single material, weapon and etc index and percent pairs.
	/// </summary>
	public string STAGE_NAME;
	public int STAGE_LV;
	public int STAGE_BOSS_INDEX;
	public int STAGE_BG_MAP;
	public int STAGE_OBSTACLE;
	public int STAGE_BGM;
	public int STAGE_MAT_INDEX;
	public int STAGE_MAT_PERSENT;
	public int STAGE_WEAPON_INDEX;
	public int STAGE_WEAPON_PERSENT;
	public int STAGE_GET_ALIEN;
	public int STAGE_ETC_INDEX;
	public int STAGE_ETC_PERSENT;
}

// The text tables: one text per language.
public class RefLanguage
{
	/// <summary>
	/// Ten language columns, one text each; the four text tables below add nothing, so each reads
	/// the same ten columns.
	/// </summary>
	public string EN, KO, JP, CN, TI, IN, RU, VI, PO, GE;
}

public class RefInforText : RefLanguage { }

public class RefDataText : RefLanguage { }

public class RefWeaponName : RefLanguage { }

public class RefSkinName : RefLanguage { }
