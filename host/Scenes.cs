// The scenes the game loads by name, built as the Unity editor's scenes would hold them:
// the game's components with the inspector values their code needs. No art: names only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// These names are both keys of builders and the targets that the loading and comic scripts
	/// move on to.
	/// </summary>
	public const string First = "0_Loading_main", Comic = "1_Comic_Intro", Tutorial = "2_Comic_Tutorial";

	/// <summary>
	/// The two loading scenes share one builder, Loading, which is given the scene to go to next:
	/// Hunting from the first and "Gameplay" from the second.
	/// </summary>
	static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>
	{
		{ First, LoadingMain },
		{ Comic, ComicIntro },
		{ Tutorial, ComicTutorial },
		{ "Gameplay", Lobby },
		{ "4_Loading_tohunting", () => Loading(Hunting) },
		{ Hunting, HuntingScene },
		{ "5_Loading_tolobby", () => Loading("Gameplay") },
	};

	/// <summary>
	/// An unknown scene name yields null rather than an exception.
	/// </summary>
	public static Action Builder(string name) { return builders.TryGetValue(name, out Action b) ? b : null; }

	static void Effects()
	{
		// All the popup slots are filled before the single Fill at the end, so Fill sees them
		// complete.
		EffectManager effects = Add<EffectManager>("EffectManager");
		effects.gameObject.AddComponent<AudioSource>();
		// The clip arrays are only sized, with one click slot and two sound slots, and no clips
		// are put in them.
		effects.AudioSound_Click = new AudioClip[1];
		effects.AudioSound = new AudioClip[2];
		// The number passed to Popups is the number of popups in each array; for example,
		// SystemMessageOb gets 11.
		effects.SystemMessageOb = Popups("SystemMessageOb", 11);
		effects.SystemMessageOb_Gem = Popups("SystemMessageOb_Gem", 1);
		effects.SystemMessageOb_Package = Popups("SystemMessageOb_Package", 5);
		effects.SystemMessageOb_LVUP = Popup("SystemMessageOb_LVUP");
		effects.SystemMessageOb_Review = Popup("SystemMessageOb_Review");
		effects.SystemMessageOb_Dev_Zombie = Popup("SystemMessageOb_Dev_Zombie");
		effects.SystemMessageOb_Get_Weapon = Popups("SystemMessageOb_Get_Weapon", 1);
		effects.SystemMessageOb_Weapon = Popup("SystemMessageOb_Weapon");
		effects.SystemMessageOb_Weapon_BluePrint = Drawn<UI_WP_Blueprint>("SystemMessageOb_Weapon_BluePrint", null, "DesThis");
		// Only the hunting variant of the blueprint popup sets InHunting.
		effects.SystemMessageOb_Weapon_BluePrint_Hunting = Drawn<UI_WP_Blueprint>("SystemMessageOb_Weapon_BluePrint_Hunting", p => p.InHunting = true, "DesThis");
		effects.SystemMessageOb_Weapon_Break = Popups("SystemMessageOb_Weapon_Break", 2);
		effects.SystemMessageOb_Weapon_Upgrade = Popups("SystemMessageOb_Weapon_Upgrade", 3);
		Fill(effects);
	}

	static void LoadingMain()
	{
		Main_Start title = Add<Main_Start>("Main_Start");
		title.UI_LABEL_GAMENAME = Label("UI_LABEL_GAMENAME", "GSU", title.gameObject).gameObject;
		loading_main loading = Add<loading_main>("loading_main");
		// After Time_Next, the loader goes on to Gameplay or to the intro comic as
		// NextScene_Comic.
		loading.Time_Next = 3;
		loading.NextScene = "Gameplay";
		loading.NextScene_Comic = Comic;
		DataTableManager tables = Add<DataTableManager>("DataTableManager");
		// Every TextAsset field is loaded from Data under the app's base directory, named after
		// the field without its first four characters. File.ReadAllText throws if that CSV is
		// missing.
		foreach (FieldInfo f in typeof(DataTableManager).GetFields())
			if (f.FieldType == typeof(TextAsset))
				f.SetValue(tables, new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", f.Name.Substring(4) + ".csv"))));
		Add<DataBaseScript>("DataBaseScript");
		Add<DataStreamManager>("DataStreamManager");
		Add<BGM_MANAGER>("BGM_MANAGER").gameObject.AddComponent<AudioSource>();
	}

	static GameObject[] Pages(string name, int count, GameObject parent)
	{
		var pages = new GameObject[count];
		for (int i = 0; i < count; i++)
			pages[i] = Label(name + "_" + (i + 1), name + " page " + (i + 1), parent).gameObject;
		return pages;
	}

	static void ComicIntro()
	{
		Comic_Script2 comic = Add<Comic_Script2>("Comic_Script2");
		comic.NextScene = Tutorial;
		comic.UI_INVEN_TUTORIAL = Pages("Comic", 4, comic.gameObject);
		// Only the first page starts active; the comic scripts show the rest.
		for (int i = 1; i < 4; i++) comic.UI_INVEN_TUTORIAL[i].SetActive(false);
		// Five wait times are given for the four pages.
		comic.WaitNextTime = new float[] { 3f, 3f, 3f, 3f, 1.5f };
		comic.Black_Ani = Add<Animator>("Black_Ani");
		comic.BTN_END = Button("BTN_END", comic.gameObject, comic.gameObject, "toend");
	}

	static void ComicTutorial()
	{
		// The tutorial scene builds its own EffectManager before the comic.
		Effects();
		Comic_Script comic = Add<Comic_Script>("Comic_Script");
		comic.NextScene = "Gameplay";
		comic.UI_INVEN_TUTORIAL = Pages("Tutorial", 4, comic.gameObject);
		for (int i = 1; i < 4; i++) comic.UI_INVEN_TUTORIAL[i].SetActive(false);
		// The counter starts at page 1 of 4, matching the only active page.
		comic.Label_Number = Label("Label_Number", "( 1 / 4 )", comic.gameObject);
		comic.BTN_RIGHT = Button("BTN_RIGHT", comic.gameObject, comic.gameObject, "toright");
		comic.BTN_LEFT = Button("BTN_LEFT", comic.gameObject, comic.gameObject, "toleft", false);
		comic.BTN_END = Button("BTN_END", comic.gameObject, comic.gameObject, "toend", false);
	}
}
