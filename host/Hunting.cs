// The hunting scenes: the two loading scenes on the way there and back, and the hunting scene:
// the wall (Wall_Ob, tag WALL) at x 1.5 with the hero (0), mercenaries (-1) and robots (-2) left of it, shooting
// as in the lobby; Mission_Manager's zombies and bosses (Enemy_Hunting) walking in from x 8 and hitting the wall,
// the raid bosses (Enemy_BossRaid: shield, then body; Bim_Trigger_BR shots), the event's eggs and orbs; the drops
// taking themselves after their timers (MODE_HUNTING); GameScript_UI_Hunting's panels and the result.
using DamageEffect;
using UnityEngine;
using static Build;

public static partial class Scenes
{
	public const string Hunting = "6_Hunting";

	/// <summary>
	/// Both NextScene and NextScene_Comic get the same scene name, so whichever of the two
	/// loading_main goes to, it ends in next. Time_Next is set to 2.
	/// </summary>
	static void Loading(string next)
	{
		loading_main loading = Add<loading_main>("loading_main");
		loading.Time_Next = 2;
		loading.NextScene = next;
		loading.NextScene_Comic = next;
	}

	/// <summary>A hunting drop (T: Item_Gold, Item_Material, Item_Material_Coin, Item_Scroll) that takes itself.</summary>
	static GameObject Drop<T>(string name) where T : MonoBehaviour
	{
		// Prefab gives the object a Rigidbody2D before T is added. The two flags are set by
		// reflection because T is only known to be a MonoBehaviour, so each drop type must declare
		// public fields named exactly MODE_HUNTING and AUTO_GET.
		T drop = Prefab(name, typeof(Rigidbody2D)).AddComponent<T>();
		typeof(T).GetField("MODE_HUNTING").SetValue(drop, true);
		typeof(T).GetField("AUTO_GET").SetValue(drop, true);
		return drop.gameObject;
	}

	/// <summary>A zombie or boss that walks to the wall and bites it for its table's damage.</summary>
	static GameObject Walker(string name, int damage, bool boss, GameObject bite, GameObject fxDie)
	{
		GameObject zombie = Prefab(name);
		// The ENEMY tag goes on the root, the same object that carries the collider below.
		zombie.tag = "ENEMY";
		Enemy_Hunting enemy = zombie.AddComponent<Enemy_Hunting>();
		enemy.Boss_Bool = boss;
		enemy.Damage = damage;
		BoxCollider2D box = zombie.AddComponent<BoxCollider2D>();
		// A boss box is twice a zombie's in each direction: 2 by 4 against 1 by 2.
		box.size = boss ? new Vector2(2, 4) : new Vector2(1, 2);
		enemy.ThisCollider = box;
		enemy.AniThis = zombie.AddComponent<Animator>();
		enemy.Sprite_This = new[] { zombie.AddComponent<SpriteRenderer>() };
		// Both HP bars are children of HPBAR_ACTIVE, so turning that one object off hides both.
		enemy.HPBAR_ACTIVE = Make("HPBAR_ACTIVE", zombie);
		enemy.Hp_Bar = Make("Hp_Bar", enemy.HPBAR_ACTIVE);
		enemy.Hp_Bar_Slow = Make("Hp_Bar_Slow", enemy.HPBAR_ACTIVE);
		enemy.Pos_Attack = Make("Pos_Attack", zombie).transform;
		// Half a unit left of the walker, the side facing the wall, since walkers come in from x 8
		// toward the wall at 1.5.
		enemy.Pos_Attack.localPosition = new Vector3(-0.5f, 0, 0);
		// Every zombie and boss gets the same bite prefab and death effect passed in by
		// HuntingMission.
		enemy.Ob_Attack = bite;
		enemy.FX_DIE = fxDie;
		return zombie;
	}

	/// <summary>A raid boss: its shield first, then its body (both off while it comes in), three kinds of shots.</summary>
	static GameObject RaidBoss(int n, GameObject[] shots, GameObject fxDie)
	{
		GameObject root = Prefab("Raid_Boss_" + n);
		Enemy_BossRaid boss = root.AddComponent<Enemy_BossRaid>();
		// Worked values: boss 0 gets HP 3000 and SHIELD 5000; boss 4 gets HP 15000 and SHIELD
		// 25000.
		boss.HP = 3000 * (n + 1);
		boss.SHIELD = 5000 * (n + 1);
		// Three entries each, the same count as the shots in Ob_Attack and the gunfire prefabs
		// made below.
		boss.PHASE_WAIT_TIME = new float[] { 3, 5, 5 };
		boss.AS_AT = new float[] { 1, 1.5f, 2 };
		boss.MoveSpeed = 1;
		boss.AniThis = root.AddComponent<Animator>();
		boss.OB_ACTIVE = Make("OB_ACTIVE", root);
		boss.AniThis_In = boss.OB_ACTIVE.AddComponent<Animator>();
		boss.Sprite_Boss = new[] { boss.OB_ACTIVE.AddComponent<SpriteRenderer>() };
		// Made inactive, unlike OB_ACTIVE.
		boss.OB_DEATH = Make("OB_DEATH", root, false);
		// Both parts sit at the root's origin, and the shield box (3 by 5) is larger than the body
		// box (2 by 4) in both directions. Both colliders start disabled.
		foreach (var (name, size) in new[] { ("Boss_Body", new Vector2(2, 4)), ("Boss_Shield", new Vector2(3, 5)) })
		{
			GameObject part = Make(name, root);
			part.tag = "ENEMY";
			BoxCollider2D box = part.AddComponent<BoxCollider2D>();
			box.size = size;
			box.enabled = false;
			// Each part's script points back to the root, and its collider is stored on
			// Enemy_BossRaid under the matching field.
			if (name == "Boss_Body") { part.AddComponent<Boss_Body>().Parent_Ob = root; boss.Boss_Collider = box; }
			else { part.AddComponent<Boss_Shield>().Parent_Ob = root; boss.Shield_Collider = box; }
		}
		// All five raid bosses share this one shots array, while each boss gets its own three
		// gunfire prefabs.
		boss.Ob_Attack = shots;
		boss.Ob_Gunfire = new GameObject[3];
		for (int k = 0; k < 3; k++)
		{
			boss.Ob_Gunfire[k] = Prefab("Raid_Gunfire_" + k, typeof(Des_Second), typeof(INGAME_SFX_ATTACK));
			// Gunfire k plays attack sound k, so the three prefabs differ only in this number.
			boss.Ob_Gunfire[k].GetComponent<INGAME_SFX_ATTACK>().ATTACK_SOUND_NUM = k;
		}
		boss.FX_DIE = fxDie;
		boss.FX_DIE_SD = fxDie;
		// Fill comes after the explicit assignments, so it only creates what is still empty. It
		// gives a missing array a single slot, so the three Pos_Attack indices below need the
		// array to have at least three slots by then.
		Fill(boss);
		// Attack point 0 is 4 units above the boss. Points 1 and 2 are one unit to its left, at
		// heights 1.5 and 0.
		boss.Pos_Attack[0].localPosition = new Vector3(0, 4, 0);
		boss.Pos_Attack[1].localPosition = new Vector3(-1, 1.5f, 0);
		boss.Pos_Attack[2].localPosition = new Vector3(-1, 0, 0);
		return root;
	}

	/// <summary>An event's egg (Egg_Enemy) or orb (Orbs_Enemy): it drops gold and material as it breaks, then the next one comes.</summary>
	static GameObject Egg<T>(string name, int hp, int next, int material, GameObject fx) where T : MonoBehaviour
	{
		GameObject egg = Prefab(name);
		egg.tag = "ENEMY";
		T script = egg.AddComponent<T>();
		BoxCollider2D box = egg.AddComponent<BoxCollider2D>();
		box.size = new Vector2(2, 3);
		var sprites = new[] { Add<SpriteRenderer>("Whole", egg), Add<SpriteRenderer>("Cracked", egg), Add<SpriteRenderer>("Broken", egg) };
		// Set by name through reflection because T is generic. Egg_Enemy and Orbs_Enemy must both
		// have public fields with these exact names. The same fx serves as both the break and the
		// death effect, and EggSprite gets the Whole, Cracked and Broken renderers in that order.
		foreach (var (field, value) in new (string, object)[] { ("HP", hp), ("NEXT_EGG_NUMBER", next), ("Mat_Index", material),
			("Stone_Persent", 1000), ("ThisCollider", box), ("EggSprite", sprites), ("Egg_Ani", egg.AddComponent<Animator>()), ("BREAK_OB", fx), ("DIE_OB", fx) })
			typeof(T).GetField(field).SetValue(script, value);
		// Runs last, so only the fields not set above get fresh objects.
		Fill(script);
		return egg;
	}

	static void HuntingScene()
	{
		Effects();
		Add<SocialManager>("SocialManager");
		Add<UnityAds_GSUR>("UnityAds_GSUR");
		InGameBgm bgm = Add<InGameBgm>("InGameBgm");
		bgm.gameObject.AddComponent<AudioSource>();
		// Sized first so that Fill creates five entries, BGM_0 to BGM_4, instead of the single
		// slot it gives a missing array.
		Sized(bgm, ("BGM", 5));
		Fill(bgm);

		// the shooting, as in the lobby, and the drops
		ItemManager items = Add<ItemManager>("ItemManager");
		// Must come after ItemManager is added, because Shooting finds the scene's ItemManager
		// with FindObjectOfType and gives it its hit effects and damage numbers.
		ObManager obs = Shooting();
		EffectManager_GamePlay play = Object.FindObjectOfType<EffectManager_GamePlay>();
		// Replaces SFX_ATTACK with three empty slots, which the second Fill then fills. Shooting
		// has already run Fill on this manager once.
		Sized(play, ("SFX_ATTACK", 3));
		Fill(play);
		items.Item_Hunting = new[] { Drop<Item_Gold>("Item_Gold") };
		items.Item_Material_Hunting = new GameObject[100];
		for (int m = 0; m < 100; m++)
			items.Item_Material_Hunting[m] = m == 35 || m == 39 ? Drop<Item_Material_Coin>("Item_Material_" + m) : Drop<Item_Material>("Item_Material_" + m);
		items.Item_Scroll_Hunting = new GameObject[6];
		for (int s = 0; s < 6; s++) items.Item_Scroll_Hunting[s] = Drop<Item_Scroll>("Item_Scroll_" + s);
		Item_Weapon weaponDrop = WeaponDrop(Prefab("Item_Weapon"));
		// Set directly here, since the type is known, unlike the reflection used in Drop.
		weaponDrop.MODE_HUNTING = true;
		items.Item_Weapon_Hunting = weaponDrop.gameObject;

		// the hero (shooting from the start of the game), mercenaries and robots
		Player_Hero_Lobby hero = Add<Player_Hero_Lobby>("Player_Hero_Lobby");
		hero.Active_Player = false;
		hero.transform.position = new Vector3(0, 0.5f, 0);
		// Sized and Fill must run before Dressed, which needs Player_Ob and Gun_Ob. Fill creates
		// those as child objects if they are still empty.
		Sized(hero, ("Sprite_Ult", 4));
		Fill(hero);
		Dressed(hero.Player_Ob, hero.Gun_Ob);
		GameScript_Hunting hunting = Add<GameScript_Hunting>("GameScript_Hunting");
		hunting.Player_Ob = hero.gameObject;
		hunting.Friend_Ob = new GameObject[2];
		// Two mercenaries. Shooters places them at x -1, at heights 0.5 and -0.5.
		for (int i = 0; i < 2; i++) hunting.Friend_Ob[i] = Make("Friend_" + i, hunting.gameObject);
		hunting.Robot_Ob = new GameObject[4];
		// Four robots. Shooters places them at x -2, at heights 0.5 - i/3: 0.5, 0.17, -0.17 and
		// -0.5.
		for (int i = 0; i < 4; i++) hunting.Robot_Ob[i] = Make("Robot_" + i, hunting.gameObject);
		Shooters(hunting.Friend_Ob, hunting.Robot_Ob, obs);

		Wall_Ob wall = Add<Wall_Ob>("Wall");
		wall.tag = "WALL";
		// At x 1.5, a box 1 wide and 10 tall covers x 1 to 2, between the shooters on the left and
		// the spawn point at x 8.
		wall.transform.position = new Vector3(1.5f, 0, 0);
		wall.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(1, 10);
		wall.WallOb = new[] { Add<SpriteRenderer>("WallOb_0", wall.gameObject), Add<SpriteRenderer>("WallOb_1", wall.gameObject) };
		foreach (SpriteRenderer part in wall.WallOb) part.gameObject.AddComponent<DamageEffectScript>();
		wall.damageEffectScript = new DamageEffectScript[2];
		wall.FX_DIE = Prefab("FX_WALL_DIE", typeof(Des_Second));

		// HuntingUI must come before HuntingMission, which looks up GameScript_UI_Hunting to
		// parent the event texts under its UI_GAME.
		HuntingUI();
		HuntingMission();
	}

	// the enemies of the four modes, where they come in, the maps
	static void HuntingMission()
	{
		Mission_Manager mission = Add<Mission_Manager>("Mission_Manager");
		mission.Pos_Enemy = Make("Pos_Enemy", mission.gameObject).transform;
		// Walkers spawn at x 8. Raid bosses spawn at the same x, half a unit higher.
		mission.Pos_Enemy.position = new Vector3(8, 0, 0);
		mission.Pos_Enemy_BossRaid = Make("Pos_Enemy_BossRaid", mission.gameObject).transform;
		mission.Pos_Enemy_BossRaid.position = new Vector3(8, 0.5f, 0);
		GameObject fxDie = Prefab("FX_DIE", typeof(Des_Second));
		// A single bite prefab, with its 0.5 by 0.5 collider, shared by every walker.
		Bim_Trigger_Zombie bite = Prefab("Zombie_Attack", typeof(Des_Second), typeof(INGAME_SFX_ATTACK)).AddComponent<Bim_Trigger_Zombie>();
		BoxCollider2D biteBox = bite.gameObject.AddComponent<BoxCollider2D>();
		biteBox.size = new Vector2(0.5f, 0.5f);
		bite.This_Collider = biteBox;
		// One walker per row of refZombie. Each walker takes its damage from its row's
		// ITEM_DAMAGE.
		mission.OB_ENEMY = new GameObject[DataTableManager.Instance.refZombie.Count];
		for (int i = 0; i < mission.OB_ENEMY.Length; i++)
		{
			mission.OB_ENEMY[i] = Walker("Zombie_" + i, DataTableManager.Instance.refZombie[i].ITEM_DAMAGE, false, bite.gameObject, fxDie);
			// Shield returns null except for kinds 4, 9, 14 and so on, so most zombies get no
			// OB_SHILED.
			mission.OB_ENEMY[i].GetComponent<Enemy_Hunting>().OB_SHILED = Shield(mission.OB_ENEMY[i], i);
		}
		mission.OB_BOSS = new GameObject[DataTableManager.Instance.refZombie_Boss.Count];
		for (int i = 0; i < mission.OB_BOSS.Length; i++)
			mission.OB_BOSS[i] = Walker("Boss_" + i, DataTableManager.Instance.refZombie_Boss[i].ITEM_DAMAGE, true, bite.gameObject, fxDie);

		// raid bosses by STAGE_BOSS_INDEX; their shots: 0 falls from above, 1 (high, over the bullets) and 2 fly at the
		// wall; the hero shoots down those in the way
		GameObject fxHit = Prefab("FX_SHOT_HIT", typeof(Des_Second));
		var shots = new GameObject[3];
		for (int k = 0; k < 3; k++)
		{
			Bim_Trigger_BR shot = Prefab("Raid_Shot_" + k).AddComponent<Bim_Trigger_BR>();
			shot.tag = "ENEMY";
			// Only shot 0 has DownBim set. All three shots share speed 3, damage 100 and the hit
			// effect.
			shot.DownBim = k == 0;
			shot.Speed = 3;
			shot.Damage = 100;
			shot.get_persent = 5;
			shot.FX_HIT = fxHit;
			BoxCollider2D box = shot.gameObject.AddComponent<BoxCollider2D>();
			box.size = new Vector2(0.5f, 0.5f);
			shot.This_Collider = box;
			shots[k] = shot.gameObject;
		}
		mission.OB_BOSS_RAID = new GameObject[5];
		for (int n = 0; n < 5; n++) mission.OB_BOSS_RAID[n] = RaidBoss(n, shots, fxDie);

		// events by stage: 1 eggs (stone 1), 2 orbs (stone 2), each harder than the last
		mission.OB_BOSS_EVENT_EGG = new GameObject[3];
		mission.OB_BOSS_EVENT_ORBS = new GameObject[3];
		for (int n = 0; n < 3; n++)
		{
			// HP doubles at each step: 5000, 10000, 20000. The next number is Min(n + 1, 2), which
			// gives 1, 2, 2, so the last one points to itself. Eggs use material 25 and orbs
			// material 26.
			mission.OB_BOSS_EVENT_EGG[n] = Egg<Egg_Enemy>("Egg_" + n, 5000 << n, System.Math.Min(n + 1, 2), 25, fxDie);
			mission.OB_BOSS_EVENT_ORBS[n] = Egg<Orbs_Enemy>("Orb_" + n, 5000 << n, System.Math.Min(n + 1, 2), 26, fxDie);
		}
		// Index 0 is a bare prefab, so event numbers 1 and 2 pick the first egg and the first orb.
		mission.OB_BOSS_EVNET = new[] { Prefab("Event_0"), mission.OB_BOSS_EVENT_EGG[0], mission.OB_BOSS_EVENT_ORBS[0] };

		// 26 maps, all made as active children of Mission_Manager.
		mission.OB_MAP = new GameObject[26];
		for (int i = 0; i < mission.OB_MAP.Length; i++) mission.OB_MAP[i] = Make("Map_" + i, mission.gameObject);
		mission.OB_OBSTACLE = new[] { Make("Obstacle_0", mission.gameObject), Make("Obstacle_1", mission.gameObject) };
		GameObject game = Object.FindObjectOfType<GameScript_UI_Hunting>().UI_GAME;
		mission.UI_TEXT_EVENT = new[] { Make("UI_TEXT_EVENT_0", game, false), Label("UI_TEXT_EVENT_1", "Break the eggs", game).gameObject,
			Label("UI_TEXT_EVENT_2", "Break the orbs", game).gameObject };
		// Entry 0 is already inactive, so after this loop no event text shows at the start.
		for (int i = 1; i < 3; i++) mission.UI_TEXT_EVENT[i].SetActive(false);
		mission.EF_MISS = Prefab("EF_MISS", typeof(Des_Second));
		// Last, so that only the references still empty get fresh objects.
		Fill(mission);
	}

	// GameScript_UI_Hunting's panels by state: start, game, pause, over, clear, and the result
	static void HuntingUI()
	{
		GameScript_UI_Hunting ui = Add<GameScript_UI_Hunting>("GameScript_UI_Hunting");
		GameObject u = ui.gameObject;
		// CamAni is a separate root object, not a child of the UI.
		ui.CamAni = Add<Animator>("CamAni");
		ui.UI_START = Make("UI_START", u);
		ui.UI_START_1 = new GameObject[4];
		string[] goals = { "Clear the three waves", "Defeat the boss", "Hold the wall as long as you can", "Break all you can in 60 s" };
		// Four goals, one label per mode index, all under UI_START.
		for (int k = 0; k < 4; k++) ui.UI_START_1[k] = Label("UI_START_1_" + k, goals[k], ui.UI_START).gameObject;

		// Starts inactive. UI_GAME holds the in-game HUD.
		GameObject game = ui.UI_GAME = Make("UI_GAME", u, false);
		ui.Label_Mode = Label("Label_Mode", "", game);
		ui.Label_Stage = Label("Label_Stage", "", game);
		ui.WAVE_OB = Make("WAVE_OB", game);
		ui.Label_Wave = Label("Label_Wave", "", ui.WAVE_OB);
		ui.Sprite_Bar_Wave = Add<UISprite>("Sprite_Bar_Wave", ui.WAVE_OB);
		ui.Icon_Wave_Boss = new GameObject[3];
		for (int i = 0; i < 3; i++) ui.Icon_Wave_Boss[i] = Make("Icon_Wave_Boss_" + i, ui.WAVE_OB);
		ui.TIME_OB = Make("TIME_OB", game);
		ui.Label_RemainTime = Label("Label_RemainTime", "", ui.TIME_OB);
		ui.Sprite_Bar_Time = Add<UISprite>("Sprite_Bar_Time", ui.TIME_OB);
		ui.SCORE_OB = Make("SCORE_OB", game);
		ui.Label_Score = Label("Label_Score", "", ui.SCORE_OB);
		ui.OB_FENSE = Make("OB_FENSE", game);
		ui.Bar_Hp = Add<UISlider>("Bar_Hp", game);
		ui.Label_Hp = Label("Label_Hp", "", ui.Bar_Hp.gameObject);
		// Every button sends its message to the UI object itself, so each function name must match
		// a method name exactly, including the capital in Btn_toauto.
		Button("BTN_topause", game, u, "topause");
		GameObject fast = Button("BTN_tofast", game, u, "tofast");
		ui.Sprite_Fast_Btn = fast.AddComponent<UISprite>();
		ui.Label_Fast = Label("Label_Fast", "", fast);
		GameObject auto = Button("BTN_toauto", game, u, "Btn_toauto");
		ui.Label_Auto = Label("Label_Auto", "AUTO", auto);
		ui.BTN_AUTO_ON = Make("BTN_AUTO_ON", auto);
		ui.BTN_AUTO_OFF = Make("BTN_AUTO_OFF", auto);
		ui.BTN_SKILL = new GameObject[4];
		for (int i = 0; i < 4; i++) ui.BTN_SKILL[i] = Make("BTN_SKILL_" + i, game);

		// The label object is the pause panel itself, so the resume and give-up buttons are its
		// children and hide with it.
		ui.UI_PAUSE = Label("UI_PAUSE", "Paused", u).gameObject;
		ui.UI_PAUSE.SetActive(false);
		Button("BTN_toresume", ui.UI_PAUSE, u, "toresume");
		Button("BTN_togiveup", ui.UI_PAUSE, u, "togiveup");

		// the end: the result panels of each mode ([0] the others, [1] event or base defense), then the reward
		ui.UI_OVER = Label("UI_OVER", "Game over", u).gameObject;
		ui.UI_OVER.SetActive(false);
		ui.UI_OVER_END = Make("UI_OVER_END", u, false);
		ui.UI_RESULT_1_Over = new[] { Make("UI_RESULT_1_Over_0", ui.UI_OVER_END), Make("UI_RESULT_1_Over_1", ui.UI_OVER_END) };
		ui.UI_RESULT_2_Over = new[] { Make("UI_RESULT_2_Over_0", ui.UI_OVER_END), Make("UI_RESULT_2_Over_1", ui.UI_OVER_END) };
		ui.UI_RESULT_3_Over = new[] { Make("UI_RESULT_3_Over_0", ui.UI_OVER_END), Make("UI_RESULT_3_Over_1", ui.UI_OVER_END) };
		// The score label goes under the second over-panel of the first result.
		ui.Label_Score_End = Label("Label_Score_End", "", ui.UI_RESULT_1_Over[1]);
		ui.UI_CLEAR = Label("UI_CLEAR", "Clear", u).gameObject;
		ui.UI_CLEAR.SetActive(false);
		ui.UI_CLEAR_END = Make("UI_CLEAR_END", u, false);
		ui.UI_RESULT_1 = new[] { Make("UI_RESULT_1_0", ui.UI_CLEAR_END), Make("UI_RESULT_1_1", ui.UI_CLEAR_END) };
		ui.UI_RESULT_2 = new[] { Make("UI_RESULT_2_0", ui.UI_CLEAR_END), Make("UI_RESULT_2_1", ui.UI_CLEAR_END) };

		GameObject reward = ui.UI_REWARD = Make("UI_REWARD", u, false);
		ui.Label_Result_Mode_Stage = Label("Label_Result_Mode_Stage", "", reward);
		ui.Label_GetGold = Label("Label_GetGold", "", reward);
		ui.UI_OB_REWARD_MATERIAL_0 = Make("UI_OB_REWARD_MATERIAL_0", reward);
		ui.Label_GetMat_0 = Label("Label_GetMat_0", "", ui.UI_OB_REWARD_MATERIAL_0);
		// the materials won, a slot each (shown as they are turned on, UI_MATERIAL_ONOFF turns them all again)
		ui.UI_MATERIAL_ONOFF = Make("UI_MATERIAL_ONOFF", reward);
		// Eight material slots. Each starts inactive and knows its own index through inven_numb.
		ui.UI_OB_REWARD_MATERIAL = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			Material_Loot loot = Add<Material_Loot>("Loot_" + i, ui.UI_MATERIAL_ONOFF);
			loot.gameObject.SetActive(false);
			loot.inven_numb = i;
			loot.Material_Numb = Label("Material_Numb_" + i, "", loot.gameObject);
			// Two Flame_Bg slots, which Fill then fills. The weapon slot below is sized the same
			// way.
			Sized(loot, ("Flame_Bg", 2));
			Fill(loot);
			ui.UI_OB_REWARD_MATERIAL[i] = loot.gameObject;
		}
		// Starts inactive inside the reward panel.
		ui.UI_GETWEAPON = Make("UI_GETWEAPON", reward, false);
		Material_Loot_Weapon won = Add<Material_Loot_Weapon>("Loot_Weapon", ui.UI_GETWEAPON);
		won.Material_Numb = Label("Material_Numb_Weapon", "NEW WEAPON", won.gameObject);
		Sized(won, ("Flame_Bg", 2));
		Fill(won);
		ui.UI_SPRITE_NEW = Label("UI_SPRITE_NEW", "New best", reward).gameObject;
		ui.UI_SPRITE_NEW.SetActive(false);
		ui.UI_REWARD2X = Make("UI_REWARD2X", reward);
		Button("BTN_toreward2x", ui.UI_REWARD2X, u, "toreward2x");
		ui.UI_REWARD2X_END = Label("UI_REWARD2X_END", "Reward x2", reward).gameObject;
		Button("BTN_toexit", reward, u, "toexit");
		// Last, after every explicit assignment, so it only fills references of
		// GameScript_UI_Hunting left empty above.
		Fill(ui);
	}
}
