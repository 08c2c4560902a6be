/*
 * Loads the game's reference tables from CSV text assets into integer-keyed dictionaries and
 * serves localized strings from them through a single static Instance. On enable it reads a stored
 * flag: when the flag is 0, both stage tables load from the bundled CSV assets together with
 * everything else; otherwise the stage tables are left empty and two coroutines fill them from
 * downloaded spreadsheet CSV, falling back to the bundled assets if a download returns no text.
 * Each table has its own AddDictionary callback that turns one CSV row's fields into a record
 * keyed by its first column. The Get* lookups pick a language column from the stored "Language"
 * setting and the matching enable flag, and otherwise fall back to English.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Kept alive across scene loads and reached through Instance, so other code can read its tables
/// after OnEnable has run Initialize.
/// </summary>
public class DataTableManager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake to the most recently awakened component, so a second DataTableManager in a
	/// later scene replaces the reference to the first one.
	/// </summary>
	public static DataTableManager Instance;

	/// <summary>
	/// Row layout is an id followed by ten language columns in the order EN, KO, JP, CN, TI, IN,
	/// RU, VI, PO, GE. It fills refLanguage.
	/// </summary>
	public TextAsset csv_Language;
	/// <summary>
	/// Same eleven-column layout as csv_Language, but it fills refInforText, which GetInfortextData
	/// reads.
	/// </summary>
	public TextAsset csv_Language2;
	/// <summary>
	/// Parsed by AddDictionaryRefZombie and needs at least sixteen columns per row.
	/// </summary>
	public TextAsset csv_Zombie;
	public TextAsset csv_Zombie_Boss;
	/// <summary>
	/// Despite the name, this asset fills refDataText, which GetDatatext reads, using the same
	/// eleven-column language layout.
	/// </summary>
	public TextAsset csv_Zombie_Name;
	/// <summary>
	/// Fills refWeaponName, which GetWeaponName reads.
	/// </summary>
	public TextAsset csv_Weapon_Name;
	/// <summary>
	/// Fills refSkinName, which GetSkinName reads.
	/// </summary>
	public TextAsset csv_SkinName;

	//Dictionary
	public Dictionary<int, RefZombie> refZombie = new Dictionary<int, RefZombie>();
	/// <summary>
	/// Uses the same RefZombie record and sixteen-column layout as refZombie, but loads from
	/// csv_Zombie_Boss.
	/// </summary>
	public Dictionary<int, RefZombie> refZombie_Boss = new Dictionary<int, RefZombie>();

	public Dictionary<int, RefWeapons> refWeapons = new Dictionary<int, RefWeapons>();
	/// <summary>
	/// Keyed by the integer in column 0 of each row. A lookup with an id that was never loaded
	/// throws KeyNotFoundException from the indexer.
	/// </summary>
	public Dictionary<int, RefLanguage> refLanguage = new Dictionary<int, RefLanguage>();
	public Dictionary<int, RefInforText> refInforText = new Dictionary<int, RefInforText>();
	public Dictionary<int, RefDataText> refDataText = new Dictionary<int, RefDataText>();
	public Dictionary<int, RefWeaponName> refWeaponName = new Dictionary<int, RefWeaponName>();

	/// <summary>
	/// Per-language switches used by every Get* text lookup. When the stored Language setting
	/// selects a language whose flag is false, the English column is returned instead. EN is never
	/// checked, because setting 0 always reads English.
	/// </summary>
	public bool EN, KR, JP, CN, TI, IN, RU, VI, PO, GE;

	/// <summary>
	/// Each row needs twenty-three columns (indices 0 through 22) for AddDictionaryRefWeapons.
	/// </summary>
	public TextAsset csv_Weapons;

	public TextAsset csv_Skin;
	public Dictionary<int, RefSkin> refSkin = new Dictionary<int, RefSkin>();

	public TextAsset csv_Skin_Collect;
	public Dictionary<int, RefSkinCollect> refSkinCollect = new Dictionary<int, RefSkinCollect>();
	public Dictionary<int, RefSkinName> refSkinName = new Dictionary<int, RefSkinName>();

	public TextAsset csv_Material;
	public Dictionary<int, RefMaterial> refMaterial = new Dictionary<int, RefMaterial>();

	public Dictionary<int, RefRobot> refRobot = new Dictionary<int, RefRobot>();

	public TextAsset csv_Robot;

	public Dictionary<int, RefDrone> refDrone = new Dictionary<int, RefDrone>();

	public TextAsset csv_Drone;

	public Dictionary<int, RefStage> refStage = new Dictionary<int, RefStage>();
	/// <summary>
	/// Holds RefStage_BR records, which have a shorter layout than refStage's RefStage, and is
	/// filled from csv_Stage_B or its downloaded sheet.
	/// </summary>
	public Dictionary<int, RefStage_BR> refStage_B = new Dictionary<int, RefStage_BR>();
	/// <summary>
	/// Uses the same RefStage layout as refStage; its only filler is AddDictionaryRefStage_A.
	/// </summary>
	public Dictionary<int, RefStage> refStage_A = new Dictionary<int, RefStage>();

	public TextAsset csv_Stage;
	public TextAsset csv_Stage_B;

	public Dictionary<int, RefBase> refBase = new Dictionary<int, RefBase>();
	public TextAsset csv_Base;

	/// <summary>
	/// Recomputed from PlayerPrefs in every OnEnable. When true, Initialize skips both stage
	/// tables, and they stay empty until the download coroutines finish.
	/// </summary>
	public bool Down_By_Server = false;

	/// <summary>
	/// Spreadsheet ids set in the inspector. Each id is written twice into the export address that
	/// Set_Download_Stage builds.
	/// </summary>
	public string URL_GSHEET_STAGE, URL_GSHEET_STAGE_BR;

	/// <summary>
	/// Runs before OnEnable on the first activation, so Instance is already assigned when
	/// Initialize fills the tables.
	/// </summary>
	void Awake()
	{
		Instance = this;
		// Marks the whole GameObject as persistent, so the loaded dictionaries survive scene
		// changes.
		DontDestroyOnLoad(gameObject);
	}

	void OnEnable()
	{
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so a fresh install takes
		// the local-asset path. Any nonzero stored value selects the download path.
		if (PlayerPrefs.GetInt("serverdown") == 0)
		{
			Down_By_Server = false;
		}
		else
		{
			Down_By_Server = true;
		}

		// Initialize must run after Down_By_Server is set, because it reads the flag to decide
		// whether to load the bundled stage CSVs.
		Initialize();

		if (Down_By_Server)
		{
			// Only starts the downloads. Both stage dictionaries are still empty when OnEnable
			// returns and are filled a frame or more later.
			Set_Download_Stage();
		}
	}



	/// <summary>
	/// Hold the last built export addresses. They are assigned in Set_Download_Stage and passed
	/// straight to the coroutines.
	/// </summary>
	private string url_intostring_Stage, url_intostring_Stage_BR;

	/// <summary>
	/// Starts two independent downloads, one per stage table. Either may finish first, and each one
	/// falls back to its own bundled asset on its own.
	/// </summary>
	void Set_Download_Stage()
	{
		// The address asks for CSV export of one sheet tab, chosen by the fixed gid, in the
		// spreadsheet whose id is URL_GSHEET_STAGE.
		url_intostring_Stage = "https://docs.google.com/spreadsheets/u/0/d/" + URL_GSHEET_STAGE + "/export?format=csv&id=" + URL_GSHEET_STAGE + "&gid=790451019";
		// The string form of StartCoroutine looks the method up by name at run time. Renaming
		// GetSheet_down_stage without updating this string breaks the call when it runs, not when
		// it compiles.
		StartCoroutine("GetSheet_down_stage", url_intostring_Stage);

		url_intostring_Stage_BR = "https://docs.google.com/spreadsheets/u/0/d/" + URL_GSHEET_STAGE_BR + "/export?format=csv&id=" + URL_GSHEET_STAGE_BR + "&gid=1775396860";
		StartCoroutine("GetSheet_down_stage_br", url_intostring_Stage_BR);
	}

	/// <summary>
	/// Downloads the main stage sheet and feeds its text, row by row, to AddDictionaryRefStage. It
	/// fills refStage from exactly one source: the download, or the bundled csv_Stage if the
	/// download text is empty.
	/// </summary>
	public IEnumerator GetSheet_down_stage(string url)
	{
		WWW sheet = new WWW(url);
		// Yielding a WWW suspends the coroutine until the request completes, so sheet.text is read
		// only after the download has ended.
		yield return sheet;

		// Only an empty response triggers the fallback. A non-empty body that is not valid stage
		// CSV goes to CSVLoad_Text and is parsed anyway.
		if (sheet.text == string.Empty)
		{
			Debug.Log("ERROR DOWN STAGE");
			// Fallback path: the bundled stage asset is loaded with the same row callback, so
			// refStage ends with the same layout either way.
			MADUtils.CSVLoad(csv_Stage, AddDictionaryRefStage);
		}
		else
		{
			// Parses the downloaded text directly rather than a TextAsset, using the same
			// AddDictionaryRefStage callback as the asset path.
			MADUtils.CSVLoad_Text(sheet.text, AddDictionaryRefStage);
		}
	}

	/// <summary>
	/// Same flow as GetSheet_down_stage, but for the second stage sheet; it fills refStage_B
	/// through AddDictionaryRefStage_B.
	/// </summary>
	public IEnumerator GetSheet_down_stage_br(string url)
	{
		WWW sheet_br = new WWW(url);
		yield return sheet_br;

		// Same empty-text check as the main stage download, and it logs the same message, so the
		// log does not show which of the two downloads failed.
		if (sheet_br.text == string.Empty)
		{
			Debug.Log("ERROR DOWN STAGE");
			// Falls back to the bundled csv_Stage_B when the second download returns no text.
			MADUtils.CSVLoad(csv_Stage_B, AddDictionaryRefStage_B);
		}
		else
		{
			MADUtils.CSVLoad_Text(sheet_br.text, AddDictionaryRefStage_B);
		}
	}




	/// <summary>
	/// Runs every row-to-record callback for each bundled table in a fixed order. Each callback
	/// uses Dictionary.Add, so a repeated id within one table throws ArgumentException and the rest
	/// of Initialize does not run. A row with a non-numeric field where an int or float is expected
	/// throws from Convert in the same way.
	/// </summary>
	void Initialize()
	{
		//1.csv load

		MADUtils.CSVLoad(csv_Language, AddDictionaryRefLanguage);
		// The second language asset goes into refInforText, not refLanguage. Swapping the two
		// callbacks would mix up GetLanguageData and GetInfortextData.
		MADUtils.CSVLoad(csv_Language2, AddDictionaryRefInforText);

		MADUtils.CSVLoad(csv_Zombie, AddDictionaryRefZombie);
		MADUtils.CSVLoad(csv_Zombie_Boss, AddDictionaryRefZombie_Boss);
		// Zombie names are stored in the general refDataText table and read through GetDatatext.
		MADUtils.CSVLoad(csv_Zombie_Name, AddDictionaryRefDataText);

		MADUtils.CSVLoad(csv_Weapons, AddDictionaryRefWeapons);
		// Loaded right after csv_Weapons so weapon rows and their localized names are both
		// available after Initialize.
		MADUtils.CSVLoad(csv_Weapon_Name, AddDictionaryRefWeaponName);
		MADUtils.CSVLoad(csv_Skin, AddDictionaryRefSkin);
		MADUtils.CSVLoad(csv_SkinName, AddDictionaryRefSkinName);

		MADUtils.CSVLoad(csv_Skin_Collect, AddDictionaryRefSkinCollect);

		MADUtils.CSVLoad(csv_Material, AddDictionaryRefMaterial);

		MADUtils.CSVLoad(csv_Robot, AddDictionaryRefRobot);

		MADUtils.CSVLoad(csv_Drone, AddDictionaryRefDrone);

		// Base rows need ten columns (indices 0 through 9).
		MADUtils.CSVLoad(csv_Base, AddDictionaryRefBase);

		// Stage tables are loaded here only in local mode. In server mode they come from the
		// coroutines started after Initialize returns.
		if (Down_By_Server == false)
		{
			MADUtils.CSVLoad(csv_Stage, AddDictionaryRefStage);
			MADUtils.CSVLoad(csv_Stage_B, AddDictionaryRefStage_B);
		}

		// Logged after every synchronous load has succeeded, even in server mode, where the stage
		// tables may still be downloading.
		Debug.Log("csv...LOAD done");
	}


	//1. language
	public string GetLanguageData(int l_num)
	{
		// Stays empty when the stored Language value is outside 0 through 9, because no switch
		// case matches it.
		string str = string.Empty;

		// Each setting value maps to one column. For example, 3 selects CN, which
		// AddDictionaryRefLanguage read from row index 4. With CN false, the same call returns the
		// EN text from index 1.
		switch (PlayerPrefs.GetInt("Language"))
		{
			case 0:
				// Setting 0, also the default when no language has been saved, always returns
				// English with no flag check.
				str = refLanguage[l_num].EN;
				break;
			case 1:
				// The flag is named KR, but the field it selects is KO.
				if (KR == true)
				{
					str = refLanguage[l_num].KO;
				}
				else
				{
					str = refLanguage[l_num].EN;
				}
				break;
			case 2:
				if (JP == true)
				{
					str = refLanguage[l_num].JP;
				}
				else
				{
					str = refLanguage[l_num].EN;
				}
				break;
			case 3:
				if (CN == true)
				{
					str = refLanguage[l_num].CN;
				}
				else
				{
					str = refLanguage[l_num].EN;
				}
				break;
			case 4:
				if (TI == true)
				{
					str = refLanguage[l_num].TI;
				}
				else
				{
					str = refLanguage[l_num].EN;
				}
				break;
			case 5:
				if (IN == true)
				{
					str = refLanguage[l_num].IN;
				}
				else
				{
					str = refLanguage[l_num].EN;
				}
				break;
			case 6:
				if (RU == true)
				{
					str = refLanguage[l_num].RU;
				}
				else
				{
					str = refLanguage[l_num].EN;
				}
				break;
			case 7:
				if (VI == true)
				{
					str = refLanguage[l_num].VI;
				}
				else
				{
					str = refLanguage[l_num].EN;
				}
				break;
			case 8:
				if (PO == true)
				{
					str = refLanguage[l_num].PO;
				}
				else
				{
					str = refLanguage[l_num].EN;
				}
				break;
			case 9:
				if (GE == true)
				{
					str = refLanguage[l_num].GE;
				}
				else
				{
					str = refLanguage[l_num].EN;
				}
				break;

		}

		return str;
	}

	/// <summary>
	/// Same setting-and-flag selection as GetLanguageData, but it reads refInforText, which is
	/// filled from csv_Language2. An unknown id throws KeyNotFoundException. An out-of-range
	/// language setting returns an empty string.
	/// </summary>
	public string GetInfortextData(int l_num)
	{
		string str = string.Empty;

		// The language is read from PlayerPrefs on every call, so a changed setting takes effect
		// on the next lookup without reloading any table.
		switch (PlayerPrefs.GetInt("Language"))
		{
			case 0:
				str = refInforText[l_num].EN;
				break;
			case 1:
				if (KR == true)
				{
					str = refInforText[l_num].KO;
				}
				else
				{
					str = refInforText[l_num].EN;
				}
				break;
			case 2:
				if (JP == true)
				{
					str = refInforText[l_num].JP;
				}
				else
				{
					str = refInforText[l_num].EN;
				}
				break;
			case 3:
				if (CN == true)
				{
					str = refInforText[l_num].CN;
				}
				else
				{
					str = refInforText[l_num].EN;
				}
				break;
			case 4:
				if (TI == true)
				{
					str = refInforText[l_num].TI;
				}
				else
				{
					str = refInforText[l_num].EN;
				}
				break;
			case 5:
				if (IN == true)
				{
					str = refInforText[l_num].IN;
				}
				else
				{
					str = refInforText[l_num].EN;
				}
				break;
			case 6:
				if (RU == true)
				{
					str = refInforText[l_num].RU;
				}
				else
				{
					str = refInforText[l_num].EN;
				}
				break;
			case 7:
				if (VI == true)
				{
					str = refInforText[l_num].VI;
				}
				else
				{
					str = refInforText[l_num].EN;
				}
				break;
			case 8:
				if (PO == true)
				{
					str = refInforText[l_num].PO;
				}
				else
				{
					str = refInforText[l_num].EN;
				}
				break;
			case 9:
				if (GE == true)
				{
					str = refInforText[l_num].GE;
				}
				else
				{
					str = refInforText[l_num].EN;
				}
				break;
		}

		return str;
	}

	/// <summary>
	/// Resolves ids from refDataText, which holds the zombie-name asset, using the same language
	/// column and English fallback as the other lookups.
	/// </summary>
	public string GetDatatext(int l_num)
	{
		string str = string.Empty;

		// For example, setting 6 with RU true returns the RU field read from row index 7. With RU
		// false it returns EN.
		switch (PlayerPrefs.GetInt("Language"))
		{
			case 0:
				str = refDataText[l_num].EN;
				break;
			case 1:
				if (KR == true)
				{
					str = refDataText[l_num].KO;
				}
				else
				{
					str = refDataText[l_num].EN;
				}
				break;
			case 2:
				if (JP == true)
				{
					str = refDataText[l_num].JP;
				}
				else
				{
					str = refDataText[l_num].EN;
				}
				break;
			case 3:
				if (CN == true)
				{
					str = refDataText[l_num].CN;
				}
				else
				{
					str = refDataText[l_num].EN;
				}
				break;
			case 4:
				if (TI == true)
				{
					str = refDataText[l_num].TI;
				}
				else
				{
					str = refDataText[l_num].EN;
				}
				break;
			case 5:
				if (IN == true)
				{
					str = refDataText[l_num].IN;
				}
				else
				{
					str = refDataText[l_num].EN;
				}
				break;
			case 6:
				if (RU == true)
				{
					str = refDataText[l_num].RU;
				}
				else
				{
					str = refDataText[l_num].EN;
				}
				break;
			case 7:
				if (VI == true)
				{
					str = refDataText[l_num].VI;
				}
				else
				{
					str = refDataText[l_num].EN;
				}
				break;
			case 8:
				if (PO == true)
				{
					str = refDataText[l_num].PO;
				}
				else
				{
					str = refDataText[l_num].EN;
				}
				break;
			case 9:
				if (GE == true)
				{
					str = refDataText[l_num].GE;
				}
				else
				{
					str = refDataText[l_num].EN;
				}
				break;
		}

		return str;
	}

	/// <summary>
	/// Returns the localized name from refWeaponName for the given id, with the same English
	/// fallback when the selected language's flag is false.
	/// </summary>
	public string GetWeaponName(int l_num)
	{
		string str = string.Empty;

		switch (PlayerPrefs.GetInt("Language"))
		{
			case 0:
				str = refWeaponName[l_num].EN;
				break;
			case 1:
				if (KR == true)
				{
					str = refWeaponName[l_num].KO;
				}
				else
				{
					str = refWeaponName[l_num].EN;
				}
				break;
			case 2:
				if (JP == true)
				{
					str = refWeaponName[l_num].JP;
				}
				else
				{
					str = refWeaponName[l_num].EN;
				}
				break;
			case 3:
				if (CN == true)
				{
					str = refWeaponName[l_num].CN;
				}
				else
				{
					str = refWeaponName[l_num].EN;
				}
				break;
			case 4:
				if (TI == true)
				{
					str = refWeaponName[l_num].TI;
				}
				else
				{
					str = refWeaponName[l_num].EN;
				}
				break;
			case 5:
				if (IN == true)
				{
					str = refWeaponName[l_num].IN;
				}
				else
				{
					str = refWeaponName[l_num].EN;
				}
				break;
			case 6:
				if (RU == true)
				{
					str = refWeaponName[l_num].RU;
				}
				else
				{
					str = refWeaponName[l_num].EN;
				}
				break;
			case 7:
				if (VI == true)
				{
					str = refWeaponName[l_num].VI;
				}
				else
				{
					str = refWeaponName[l_num].EN;
				}
				break;
			case 8:
				if (PO == true)
				{
					str = refWeaponName[l_num].PO;
				}
				else
				{
					str = refWeaponName[l_num].EN;
				}
				break;
			case 9:
				if (GE == true)
				{
					str = refWeaponName[l_num].GE;
				}
				else
				{
					str = refWeaponName[l_num].EN;
				}
				break;
		}

		return str;
	}

	/// <summary>
	/// Returns the localized name from refSkinName. The same id with setting 9 and GE false gives
	/// the English column.
	/// </summary>
	public string GetSkinName(int l_num)
	{
		string str = string.Empty;

		switch (PlayerPrefs.GetInt("Language"))
		{
			case 0:
				str = refSkinName[l_num].EN;
				break;
			case 1:
				if (KR == true)
				{
					str = refSkinName[l_num].KO;
				}
				else
				{
					str = refSkinName[l_num].EN;
				}
				break;
			case 2:
				if (JP == true)
				{
					str = refSkinName[l_num].JP;
				}
				else
				{
					str = refSkinName[l_num].EN;
				}
				break;
			case 3:
				if (CN == true)
				{
					str = refSkinName[l_num].CN;
				}
				else
				{
					str = refSkinName[l_num].EN;
				}
				break;
			case 4:
				if (TI == true)
				{
					str = refSkinName[l_num].TI;
				}
				else
				{
					str = refSkinName[l_num].EN;
				}
				break;
			case 5:
				if (IN == true)
				{
					str = refSkinName[l_num].IN;
				}
				else
				{
					str = refSkinName[l_num].EN;
				}
				break;
			case 6:
				if (RU == true)
				{
					str = refSkinName[l_num].RU;
				}
				else
				{
					str = refSkinName[l_num].EN;
				}
				break;
			case 7:
				if (VI == true)
				{
					str = refSkinName[l_num].VI;
				}
				else
				{
					str = refSkinName[l_num].EN;
				}
				break;
			case 8:
				if (PO == true)
				{
					str = refSkinName[l_num].PO;
				}
				else
				{
					str = refSkinName[l_num].EN;
				}
				break;
			case 9:
				if (GE == true)
				{
					str = refSkinName[l_num].GE;
				}
				else
				{
					str = refSkinName[l_num].EN;
				}
				break;
		}

		return str;
	}


	/// <summary>
	/// Maps one zombie row to a RefZombie. Column 2 stays a string, columns 4 and 5 parse as float,
	/// and every other column from 3 to 15 parses as int. Rows with fewer than sixteen fields throw
	/// IndexOutOfRangeException.
	/// </summary>
	void AddDictionaryRefZombie(string[] str)
	{
		// Convert.ToSingle parses with the current culture, so the decimal separator in the float
		// columns must match the device culture.
		refZombie.Add(Convert.ToInt32(str[0]), new RefZombie
		{
			ITEM_NAME = Convert.ToString(str[1]),
			ITEM_UNLOCK = Convert.ToString(str[2]),
			ITEM_DAMAGE = Convert.ToInt32(str[3]),
			ITEM_ATSPEED = Convert.ToSingle(str[4]),
			ITEM_MOVESPEED = Convert.ToSingle(str[5]),
			ITEM_HP = Convert.ToInt32(str[6]),
			ITEM_BUY_PRICE = Convert.ToInt32(str[7]),
			ITEM_UPGRADE_PRICE = Convert.ToInt32(str[8]),
			ITEM_DROP_GOLD = Convert.ToInt32(str[9]),
			ITEM_UNLOCK_NEED_NUMB = Convert.ToInt32(str[10]),
			ITEM_UNLOCK_NEED_LV = Convert.ToInt32(str[11]),
			ITEM_DROP_ITEM_1 = Convert.ToInt32(str[12]),
			ITEM_DROP_PERSENT_1 = Convert.ToInt32(str[13]),
			ITEM_DROP_ITEM_2 = Convert.ToInt32(str[14]),
			ITEM_DROP_PERSENT_2 = Convert.ToInt32(str[15])
		});
	}

	/// <summary>
	/// Identical column mapping to AddDictionaryRefZombie, but into refZombie_Boss, so regular and
	/// boss ids may overlap without colliding.
	/// </summary>
	void AddDictionaryRefZombie_Boss(string[] str)
	{
		refZombie_Boss.Add(Convert.ToInt32(str[0]), new RefZombie
		{
			ITEM_NAME = Convert.ToString(str[1]),
			ITEM_UNLOCK = Convert.ToString(str[2]),
			ITEM_DAMAGE = Convert.ToInt32(str[3]),
			ITEM_ATSPEED = Convert.ToSingle(str[4]),
			ITEM_MOVESPEED = Convert.ToSingle(str[5]),
			ITEM_HP = Convert.ToInt32(str[6]),
			ITEM_BUY_PRICE = Convert.ToInt32(str[7]),
			ITEM_UPGRADE_PRICE = Convert.ToInt32(str[8]),
			ITEM_DROP_GOLD = Convert.ToInt32(str[9]),
			ITEM_UNLOCK_NEED_NUMB = Convert.ToInt32(str[10]),
			ITEM_UNLOCK_NEED_LV = Convert.ToInt32(str[11]),
			ITEM_DROP_ITEM_1 = Convert.ToInt32(str[12]),
			ITEM_DROP_PERSENT_1 = Convert.ToInt32(str[13]),
			ITEM_DROP_ITEM_2 = Convert.ToInt32(str[14]),
			ITEM_DROP_PERSENT_2 = Convert.ToInt32(str[15])
		});
	}



	/// <summary>
	/// Maps a weapon row to RefWeapons. Columns 6, 7 and 21 parse as float, and the rest from 1 to
	/// 22 parse as int.
	/// </summary>
	void AddDictionaryRefWeapons(string[] str)
	{
		refWeapons.Add(Convert.ToInt32(str[0]), new RefWeapons
		{
			W_NAME = Convert.ToInt32(str[1]),
			W_STAR = Convert.ToInt32(str[2]),
			W_TYPE = Convert.ToInt32(str[3]),
			W_DAMAGE = Convert.ToInt32(str[4]),
			W_BULLET = Convert.ToInt32(str[5]),
			W_AT_SPEED = Convert.ToSingle(str[6]),
			W_RELOADTIME = Convert.ToSingle(str[7]),
			W_PASS_PERSENT = Convert.ToInt32(str[8]),
			W_HEAD_PERSENT = Convert.ToInt32(str[9]),
			W_HEAD_DAMAGE = Convert.ToInt32(str[10]),
			W_DOUBLE_PERSENT = Convert.ToInt32(str[11]),
			W_BULLET_INDEX = Convert.ToInt32(str[12]),
			W_GUNFIRE_INDEX = Convert.ToInt32(str[13]),
			W_M1_INDEX = Convert.ToInt32(str[14]),
			W_M2_INDEX = Convert.ToInt32(str[15]),
			W_M3_INDEX = Convert.ToInt32(str[16]),
			W_M1_NUMB = Convert.ToInt32(str[17]),
			W_M2_NUMB = Convert.ToInt32(str[18]),
			W_M3_NUMB = Convert.ToInt32(str[19]),
			W_CRAFT_PRICE = Convert.ToInt32(str[20]),
			W_BULLET_X_POS = Convert.ToSingle(str[21]),
			W_BULLET_EMPTY_INDEX = Convert.ToInt32(str[22])
		});
	}

	/// <summary>
	/// Maps a skin row to RefSkin. Only column 1 stays a string; columns 2 through 12 must be
	/// integers.
	/// </summary>
	void AddDictionaryRefSkin(string[] str)
	{
		refSkin.Add(Convert.ToInt32(str[0]), new RefSkin
		{
			S_NAME_STRING = Convert.ToString(str[1]),
			S_NAME = Convert.ToInt32(str[2]),
			S_STAR = Convert.ToInt32(str[3]),
			S_ATTACK_SPEED = Convert.ToInt32(str[4]),
			S_BULLET = Convert.ToInt32(str[5]),
			S_RELOAD = Convert.ToInt32(str[6]),
			S_DROPITEM = Convert.ToInt32(str[7]),
			S_DROPGOLD = Convert.ToInt32(str[8]),
			S_GETEXP = Convert.ToInt32(str[9]),
			S_SP_INDEX = Convert.ToInt32(str[10]),
			S_SP_VALUE = Convert.ToInt32(str[11]),
			S_ETC = Convert.ToInt32(str[12])
		});
	}

	/// <summary>
	/// Maps a skin-collection row. Columns 1 and 11 stay strings and columns 2 through 10 parse as
	/// int, for twelve fields in total.
	/// </summary>
	void AddDictionaryRefSkinCollect(string[] str)
	{
		refSkinCollect.Add(Convert.ToInt32(str[0]), new RefSkinCollect
		{
			S_SCO_NAME_STRING = Convert.ToString(str[1]),
			S_SCO_NAME_INT = Convert.ToInt32(str[2]),
			S_SCO_S1 = Convert.ToInt32(str[3]),
			S_SCO_S2 = Convert.ToInt32(str[4]),
			S_SCO_S3 = Convert.ToInt32(str[5]),
			S_SCO_S4 = Convert.ToInt32(str[6]),
			S_SCO_S5 = Convert.ToInt32(str[7]),
			S_SCO_S6 = Convert.ToInt32(str[8]),
			S_SCO_SP_INDEX = Convert.ToInt32(str[9]),
			S_SCO_SP_VALUE = Convert.ToInt32(str[10]),
			S_SCO_ETC = Convert.ToString(str[11])
		});
	}

	/// <summary>
	/// Maps a material row with eight fields. Column 1 is kept as text and columns 2 through 7
	/// parse as int.
	/// </summary>
	void AddDictionaryRefMaterial(string[] str)
	{
		refMaterial.Add(Convert.ToInt32(str[0]), new RefMaterial
		{
			S_NAME_STRING = Convert.ToString(str[1]),
			S_NAME = Convert.ToInt32(str[2]),
			S_STAR = Convert.ToInt32(str[3]),
			S_DROP_1 = Convert.ToInt32(str[4]),
			S_DROP_2 = Convert.ToInt32(str[5]),
			S_DROP_3 = Convert.ToInt32(str[6]),
			S_DROP_4 = Convert.ToInt32(str[7])
		});
	}

	/// <summary>
	/// Follows the weapon layout column for column, except that column 21 is read as the integer
	/// W_GUNFIRE_HEAD_INDEX where weapons read a float.
	/// </summary>
	void AddDictionaryRefRobot(string[] str)
	{
		refRobot.Add(Convert.ToInt32(str[0]), new RefRobot
		{
			W_NAME = Convert.ToInt32(str[1]),
			W_STAR = Convert.ToInt32(str[2]),
			W_TYPE = Convert.ToInt32(str[3]),
			W_DAMAGE = Convert.ToInt32(str[4]),
			W_BULLET = Convert.ToInt32(str[5]),
			W_AT_SPEED = Convert.ToSingle(str[6]),
			W_RELOADTIME = Convert.ToSingle(str[7]),
			W_PASS_PERSENT = Convert.ToInt32(str[8]),
			W_HEAD_PERSENT = Convert.ToInt32(str[9]),
			W_HEAD_DAMAGE = Convert.ToInt32(str[10]),
			W_DOUBLE_PERSENT = Convert.ToInt32(str[11]),
			W_BULLET_INDEX = Convert.ToInt32(str[12]),
			W_GUNFIRE_INDEX = Convert.ToInt32(str[13]),
			W_M1_INDEX = Convert.ToInt32(str[14]),
			W_M2_INDEX = Convert.ToInt32(str[15]),
			W_M3_INDEX = Convert.ToInt32(str[16]),
			W_M1_NUMB = Convert.ToInt32(str[17]),
			W_M2_NUMB = Convert.ToInt32(str[18]),
			W_M3_NUMB = Convert.ToInt32(str[19]),
			W_CRAFT_PRICE = Convert.ToInt32(str[20]),
			W_GUNFIRE_HEAD_INDEX = Convert.ToInt32(str[21]),
			W_BULLET_EMPTY_INDEX = Convert.ToInt32(str[22])
		});
	}

	/// <summary>
	/// Maps a drone row with nine fields. Column 1 stays a string and columns 2 through 8 parse as
	/// int.
	/// </summary>
	void AddDictionaryRefDrone(string[] str)
	{
		refDrone.Add(Convert.ToInt32(str[0]), new RefDrone
		{
			DR_NAME = Convert.ToString(str[1]),
			DR_NAME_INT = Convert.ToInt32(str[2]),
			DR_BUY_PRICE = Convert.ToInt32(str[3]),
			DR_BUY_TYPE = Convert.ToInt32(str[4]),
			DR_UPGRADE_PRICE = Convert.ToInt32(str[5]),
			DR_UPGRADE_TYPE = Convert.ToInt32(str[6]),
			DR_SP_INDEX = Convert.ToInt32(str[7]),
			DR_SP_VALUE = Convert.ToInt32(str[8])
		});
	}


	//AddDictionaryRefBase

	void AddDictionaryRefBase(string[] str)
	{
		// Maps a base row. Columns 1 and 3 stay strings and the other seven columns parse as int.
		refBase.Add(Convert.ToInt32(str[0]), new RefBase
		{
			S_BASE_NAME = Convert.ToString(str[1]),
			INT_BASE_NAME = Convert.ToInt32(str[2]),
			S_BASE_ABILITY = Convert.ToString(str[3]),
			BASE_ABILITY_INDEX = Convert.ToInt32(str[4]),
			BASE_ABILITY_VALUE = Convert.ToInt32(str[5]),
			BASE_UNLOCK_INDEX = Convert.ToInt32(str[6]),
			BASE_UNLOCK_VALUE = Convert.ToInt32(str[7]),
			BASE_BUY_INDEX = Convert.ToInt32(str[8]),
			BASE_BUY_VALUE = Convert.ToInt32(str[9])
		});
	}


	/// <summary>
	/// Called both by Initialize and by the download coroutine, so a local asset and a downloaded
	/// sheet must share this thirty-one-column layout. Only column 21 parses as float.
	/// </summary>
	void AddDictionaryRefStage(string[] str)
	{
		refStage.Add(Convert.ToInt32(str[0]), new RefStage
		{
			STAGE_NAME = Convert.ToString(str[1]),
			STAGE_LV = Convert.ToInt32(str[2]),
			STAGE_B1_INDEX = Convert.ToInt32(str[3]),
			STAGE_B2_INDEX = Convert.ToInt32(str[4]),
			STAGE_B3_INDEX = Convert.ToInt32(str[5]),
			STAGE_B1_NUM = Convert.ToInt32(str[6]),
			STAGE_B2_NUM = Convert.ToInt32(str[7]),
			STAGE_B3_NUM = Convert.ToInt32(str[8]),
			STAGE_M1_INDEX = Convert.ToInt32(str[9]),
			STAGE_M1_SP_INDEX = Convert.ToInt32(str[10]),
			STAGE_M2_INDEX = Convert.ToInt32(str[11]),
			STAGE_M2_SP_INDEX = Convert.ToInt32(str[12]),
			STAGE_M3_INDEX = Convert.ToInt32(str[13]),
			STAGE_M3_SP_INDEX = Convert.ToInt32(str[14]),
			STAGE_M1_NUM = Convert.ToInt32(str[15]),
			STAGE_M1_SP_PERSENT = Convert.ToInt32(str[16]),
			STAGE_M2_NUM = Convert.ToInt32(str[17]),
			STAGE_M2_SP_PERSENT = Convert.ToInt32(str[18]),
			STAGE_M3_NUM = Convert.ToInt32(str[19]),
			STAGE_M3_SP_PERSENT = Convert.ToInt32(str[20]),
			STAGE_TERM = Convert.ToSingle(str[21]),
			STAGE_BG_MAP = Convert.ToInt32(str[22]),
			STAGE_OBSTACLE = Convert.ToInt32(str[23]),
			STAGE_BGM = Convert.ToInt32(str[24]),
			STAGE_ITEM_INDEX = Convert.ToInt32(str[25]),
			STAGE_ITEM_PERSENT = Convert.ToInt32(str[26]),
			STAGE_GET_GOLD = Convert.ToInt32(str[27]),
			STAGE_GET_EXP = Convert.ToInt32(str[28]),

			STAGE_SP_INDEX = Convert.ToInt32(str[29]),
			STAGE_SP_PERSENT = Convert.ToInt32(str[30])
		});
	}

	/// <summary>
	/// The second stage layout has fourteen fields (indices 0 through 13), and all but column 1
	/// parse as int. The same callback is used for the bundled and downloaded data.
	/// </summary>
	void AddDictionaryRefStage_B(string[] str)
	{
		refStage_B.Add(Convert.ToInt32(str[0]), new RefStage_BR
		{
			STAGE_NAME = Convert.ToString(str[1]),
			STAGE_LV = Convert.ToInt32(str[2]),
			STAGE_BOSS_INDEX = Convert.ToInt32(str[3]),
			STAGE_BG_MAP = Convert.ToInt32(str[4]),
			STAGE_OBSTACLE = Convert.ToInt32(str[5]),
			STAGE_BGM = Convert.ToInt32(str[6]),
			STAGE_MAT_INDEX = Convert.ToInt32(str[7]),
			STAGE_MAT_PERSENT = Convert.ToInt32(str[8]),
			STAGE_WEAPON_INDEX = Convert.ToInt32(str[9]),
			STAGE_WEAPON_PERSENT = Convert.ToInt32(str[10]),
			STAGE_GET_ALIEN = Convert.ToInt32(str[11]),
			STAGE_ETC_INDEX = Convert.ToInt32(str[12]),
			STAGE_ETC_PERSENT = Convert.ToInt32(str[13])
		});
	}

	/// <summary>
	/// Uses exactly the same column mapping as AddDictionaryRefStage, but writes into refStage_A.
	/// </summary>
	void AddDictionaryRefStage_A(string[] str)
	{
		refStage_A.Add(Convert.ToInt32(str[0]), new RefStage
		{
			STAGE_NAME = Convert.ToString(str[1]),
			STAGE_LV = Convert.ToInt32(str[2]),
			STAGE_B1_INDEX = Convert.ToInt32(str[3]),
			STAGE_B2_INDEX = Convert.ToInt32(str[4]),
			STAGE_B3_INDEX = Convert.ToInt32(str[5]),
			STAGE_B1_NUM = Convert.ToInt32(str[6]),
			STAGE_B2_NUM = Convert.ToInt32(str[7]),
			STAGE_B3_NUM = Convert.ToInt32(str[8]),
			STAGE_M1_INDEX = Convert.ToInt32(str[9]),
			STAGE_M1_SP_INDEX = Convert.ToInt32(str[10]),
			STAGE_M2_INDEX = Convert.ToInt32(str[11]),
			STAGE_M2_SP_INDEX = Convert.ToInt32(str[12]),
			STAGE_M3_INDEX = Convert.ToInt32(str[13]),
			STAGE_M3_SP_INDEX = Convert.ToInt32(str[14]),
			STAGE_M1_NUM = Convert.ToInt32(str[15]),
			STAGE_M1_SP_PERSENT = Convert.ToInt32(str[16]),
			STAGE_M2_NUM = Convert.ToInt32(str[17]),
			STAGE_M2_SP_PERSENT = Convert.ToInt32(str[18]),
			STAGE_M3_NUM = Convert.ToInt32(str[19]),
			STAGE_M3_SP_PERSENT = Convert.ToInt32(str[20]),
			STAGE_TERM = Convert.ToSingle(str[21]),
			STAGE_BG_MAP = Convert.ToInt32(str[22]),
			STAGE_OBSTACLE = Convert.ToInt32(str[23]),
			STAGE_BGM = Convert.ToInt32(str[24]),
			STAGE_ITEM_INDEX = Convert.ToInt32(str[25]),
			STAGE_ITEM_PERSENT = Convert.ToInt32(str[26]),
			STAGE_GET_GOLD = Convert.ToInt32(str[27]),
			STAGE_GET_EXP = Convert.ToInt32(str[28]),
			STAGE_SP_INDEX = Convert.ToInt32(str[29]),
			STAGE_SP_PERSENT = Convert.ToInt32(str[30])
		});
	}


	/// <summary>
	/// Column order here fixes the meaning of each Language setting value. Value n from 1 to 9
	/// reads field index n+1, and English comes from index 1.
	/// </summary>
	void AddDictionaryRefLanguage(string[] str)
	{
		refLanguage.Add(Convert.ToInt32(str[0]), new RefLanguage
		{
			EN = Convert.ToString(str[1]),
			KO = Convert.ToString(str[2]),
			JP = Convert.ToString(str[3]),
			CN = Convert.ToString(str[4]),
			TI = Convert.ToString(str[5]),
			IN = Convert.ToString(str[6]),
			RU = Convert.ToString(str[7]),
			VI = Convert.ToString(str[8]),
			PO = Convert.ToString(str[9]),
			GE = Convert.ToString(str[10])
		});
	}

	/// <summary>
	/// Same eleven-column language layout as refLanguage, written into refInforText.
	/// </summary>
	void AddDictionaryRefInforText(string[] str)
	{
		refInforText.Add(Convert.ToInt32(str[0]), new RefInforText
		{
			EN = Convert.ToString(str[1]),
			KO = Convert.ToString(str[2]),
			JP = Convert.ToString(str[3]),
			CN = Convert.ToString(str[4]),
			TI = Convert.ToString(str[5]),
			IN = Convert.ToString(str[6]),
			RU = Convert.ToString(str[7]),
			VI = Convert.ToString(str[8]),
			PO = Convert.ToString(str[9]),
			GE = Convert.ToString(str[10])
		});
	}

	/// <summary>
	/// Same eleven-column layout, written into refDataText from the zombie-name asset.
	/// </summary>
	void AddDictionaryRefDataText(string[] str)
	{
		refDataText.Add(Convert.ToInt32(str[0]), new RefDataText
		{
			EN = Convert.ToString(str[1]),
			KO = Convert.ToString(str[2]),
			JP = Convert.ToString(str[3]),
			CN = Convert.ToString(str[4]),
			TI = Convert.ToString(str[5]),
			IN = Convert.ToString(str[6]),
			RU = Convert.ToString(str[7]),
			VI = Convert.ToString(str[8]),
			PO = Convert.ToString(str[9]),
			GE = Convert.ToString(str[10])
		});
	}

	/// <summary>
	/// Same eleven-column layout for weapon names. Ids must be unique within this table.
	/// </summary>
	void AddDictionaryRefWeaponName(string[] str)
	{
		refWeaponName.Add(Convert.ToInt32(str[0]), new RefWeaponName
		{
			EN = Convert.ToString(str[1]),
			KO = Convert.ToString(str[2]),
			JP = Convert.ToString(str[3]),
			CN = Convert.ToString(str[4]),
			TI = Convert.ToString(str[5]),
			IN = Convert.ToString(str[6]),
			RU = Convert.ToString(str[7]),
			VI = Convert.ToString(str[8]),
			PO = Convert.ToString(str[9]),
			GE = Convert.ToString(str[10])
		});
	}

	/// <summary>
	/// Same eleven-column layout for skin names, read back by GetSkinName.
	/// </summary>
	void AddDictionaryRefSkinName(string[] str)
	{
		refSkinName.Add(Convert.ToInt32(str[0]), new RefSkinName
		{
			EN = Convert.ToString(str[1]),
			KO = Convert.ToString(str[2]),
			JP = Convert.ToString(str[3]),
			CN = Convert.ToString(str[4]),
			TI = Convert.ToString(str[5]),
			IN = Convert.ToString(str[6]),
			RU = Convert.ToString(str[7]),
			VI = Convert.ToString(str[8]),
			PO = Convert.ToString(str[9]),
			GE = Convert.ToString(str[10])
		});
	}
}
