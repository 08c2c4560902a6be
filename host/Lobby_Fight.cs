// The lobby fight: the zombies at Enemy_Pos, the hero, mercenaries and robots that shoot
// them from the left, the bullets, effects and damage numbers, the drops (tagged ITEM_LOBBY, touched
// through GameScript_GSM.CheckRay), the level-up popup, the supply drones and the gem drone (DRONE).
using System.Linq;
using UnityEngine;
using static Build;

public static partial class Scenes
{
	static GameObject Pickup(GameObject prefab)
	{
		prefab.tag = "ITEM_LOBBY";
		prefab.AddComponent<Rigidbody2D>();
		// The ITEM_LOBBY tag and the collider are what GameScript_GSM.CheckRay touches.
		prefab.AddComponent<BoxCollider2D>();
		return prefab;
	}

	/// <summary>A bullet (bim: Bim_Trigger, Bim_Trigger_Sp) flying right: a prefab of its own, or a pellet under one.</summary>
	static GameObject Shot(GameObject bullet, System.Type bim)
	{
		bullet.AddComponent(bim);
		bullet.AddComponent<Rigidbody2D>();
		bullet.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);
		return bullet;
	}

	/// <summary>Count children named name + i, off: the game turns one on at a time.</summary>
	static GameObject[] Off(string name, int count, GameObject parent)
	{
		var children = new GameObject[count];
		for (int i = 0; i < count; i++) children[i] = Make(name + i, parent, false);
		return children;
	}

	/// <summary>What a shooter holds and wears: Gun_Ob's guns by number (Gun_Select_Object.SetGun) and Player_Ob's head,
	/// body, arms and feet (SetSkin_HR.SetSkin), each with its skins by number (SetSkin_num).</summary>
	static void Dressed(GameObject player, GameObject gun)
	{
		// There is one gun more than the weapon table has rows, so every number from 0 to Count
		// has a child.
		gun.AddComponent<Gun_Select_Object>().GUN_OB = Off("Gun_", DataTableManager.Instance.refWeapons.Count + 1, gun);
		SetSkin_HR skin = player.AddComponent<SetSkin_HR>();
		foreach (string part in new[] { "OB_HEAD", "OB_BODY", "OB_L_ARM", "OB_R_ARM", "OB_L_FOOT", "OB_R_FOOT" })
		{
			SetSkin_num wear = Add<SetSkin_num>(part, player);
			wear.SkinOb = Off("Skin_", DataTableManager.Instance.refSkin.Count, wear.gameObject);
			typeof(SetSkin_HR).GetField(part).SetValue(skin, wear.gameObject);
		}
	}

	/// <summary>Every fifth zombie kind (Zombie 5, 10, ...) carries a shield (its OB_SHILED) in front of it, which the
	/// bullets hit first: it gets half the zombie's HP (SETHP, Persent_Hp 2) and breaks. Null for the other kinds.</summary>
	static GameObject Shield(GameObject zombie, int kind)
	{
		// Kind is 0-based, so kinds 4, 9, ... are Zombie 5, 10, ... in the summary.
		if (kind % 5 != 4) return null;
		Enemy_Shield shield = Add<Enemy_Shield>("OB_SHILED", zombie);
		shield.tag = "ENEMY_SHIELD";
		shield.transform.localPosition = new Vector3(-1, 0, 0);
		BoxCollider2D box = shield.gameObject.AddComponent<BoxCollider2D>();
		box.size = new Vector2(0.4f, 2);
		shield.ThisCollider = box;
		shield.SD_SPRITE = shield.gameObject.AddComponent<SpriteRenderer>();
		shield.Persent_Hp = 2;
		return shield.gameObject;
	}

	/// <summary>What the lobby fight shares with the hunting scene: the sound and effect managers, the hit effects and
	/// damage numbers of the scene's ItemManager, and the bullets (ObManager).</summary>
	static ObManager Shooting()
	{
		Fill(Add<EffectManager_Hit>("EffectManager_Hit")).gameObject.AddComponent<AudioSource>();
		Fill(Add<EffectManager_Gunfire>("EffectManager_Gunfire")).gameObject.AddComponent<AudioSource>();
		EffectManager_GamePlay play = Add<EffectManager_GamePlay>("EffectManager_GamePlay");
		play.gameObject.AddComponent<AudioSource>();
		Sized(play, ("AudioSound_", 2));
		Fill(play);

		// effects and damage numbers (Img_Text: six digits, the sprites named by their digit)
		ItemManager items = Object.FindObjectOfType<ItemManager>();
		items.FX_HIT = Prefabs("FX_HIT", 3);
		items.FX_ITEM = Prefabs("FX_ITEM", 1);
		items.Sprite_Number = Prefabs("Sprite_Number", 13);
		foreach (GameObject fx in items.FX_HIT) { fx.AddComponent<Des_Second>(); fx.AddComponent<SFX_HIT>(); }
		items.FX_ITEM[0].AddComponent<Des_Second>();
		var digits = new Sprite[10];
		// Each sprite's name is its digit, "0" to "9".
		for (int d = 0; d < 10; d++) digits[d] = new Sprite { name = "" + d };
		for (int i = 0; i < items.Sprite_Number.Length; i++)
		{
			items.Sprite_Number[i].AddComponent<Des_Second>();
			if (i == 3) continue;
			Img_Text text = items.Sprite_Number[i].AddComponent<Img_Text>();
			text.Sprite = digits;
			text.NumberRender = new SpriteRenderer[6];
			for (int d = 0; d < 6; d++) text.NumberRender[d] = Add<SpriteRenderer>("N" + d, items.Sprite_Number[i]);
		}

		// bullets by index (W_BULLET_INDEX): 0 one bullet, 1 the shotgun, whose three pellets share the shot's damage;
		// special shots by kind: 1 fire, 2 ice, 3 lightning (Bim_Trigger_Sp 5, 6, 7)
		ObManager obs = Add<ObManager>("ObManager");
		Bim_Shotgun shotgun = Prefab("Bullet_Shotgun").AddComponent<Bim_Shotgun>();
		shotgun.Bim_ob = new GameObject[3];
		// Pellets sit at y -0.2, 0 and 0.2 under the shotgun prefab.
		for (int p = 0; p < 3; p++) (shotgun.Bim_ob[p] = Make("Pellet_" + p, shotgun.gameObject)).transform.localPosition = new Vector3(0, 0.2f * (p - 1), 0);
		obs.OB_Bullet = new[] { Prefab("Bullet"), shotgun.gameObject };
		// The single bullet and the three pellets share this one Bim_Trigger setup.
		foreach (GameObject shot in shotgun.Bim_ob.Prepend(obs.OB_Bullet[0]))
		{
			Bim_Trigger bullet = Shot(shot, typeof(Bim_Trigger)).GetComponent<Bim_Trigger>();
			bullet.Speed = 1000;
			bullet.FX_HIT = items.FX_HIT[0];
		}
		obs.OB_Gunfire = new[] { Prefab("Gunfire", typeof(Des_Second), typeof(SFX_GUNFIRE)) };
		obs.OB_Bullet_Empty = new[] { Prefab("Bullet_Empty", typeof(Item_Bullet_Empty), typeof(Rigidbody2D)) };
		// Slot 0 stays null so that kinds 1 to 3 index directly. SP_TYPE comes out as 5, 6 and 7.
		obs.OB_Bullet_Sp = new GameObject[4];
		for (int k = 1; k < 4; k++)
		{
			Bim_Trigger_Sp special = Shot(Prefab("Bullet_Sp_" + k), typeof(Bim_Trigger_Sp)).GetComponent<Bim_Trigger_Sp>();
			special.Speed = 1000;
			special.SP_TYPE = 4 + k;
			obs.OB_Bullet_Sp[k] = special.gameObject;
		}
		return obs;
	}

	/// <summary>The mercenaries and robots, left of the hero (at 0): mercenaries at -1, robots at -2.</summary>
	static void Shooters(GameObject[] friends, GameObject[] robots, ObManager obs)
	{
		for (int i = 0; i < friends.Length; i++)
		{
			Parts_Friends friend = friends[i].AddComponent<Parts_Friends>();
			friend.Friend_Numb = i;
			Fill(friend);
			Dressed(friend.Player_Ob, friend.Gun_Ob);
			friend.transform.localPosition = new Vector3(-1, 0.5f - i, 0);
		}
		for (int i = 0; i < robots.Length; i++)
		{
			Parts_Tower robot = robots[i].AddComponent<Parts_Tower>();
			robot.Robot_Numb = i;
			robot.Ob_Bim_All = new[] { obs.OB_Bullet[0] };
			robot.Ob_Gunfire = obs.OB_Gunfire[0];
			Fill(robot);
			// Dividing by 3f spreads four robots from y 0.5 down to -0.5 in steps of about 0.33.
			robot.transform.localPosition = new Vector3(-2, 0.5f - i / 3f, 0);
		}
	}

	/// <summary>A weapon drop with its star and gun images.</summary>
	static Item_Weapon WeaponDrop(GameObject weaponItem)
	{
		Item_Weapon drop = weaponItem.AddComponent<Item_Weapon>();
		drop.StarOb = Off("Star_", 6, weaponItem);
		drop.GunOb = Off("Gun_", DataTableManager.Instance.refWeapons.Count + 1, weaponItem);
		return drop;
	}

	static partial void LobbyFight(GameScript_GSM gsm, GameScript_UI ui)
	{
		ItemManager items = Object.FindObjectOfType<ItemManager>();
		ObManager obs = Shooting();

		// the zombies, each with its collider, HP bars and death effect
		GameObject fxDie = Prefab("FX_DIE", typeof(Des_Second));
		// The shield choice goes by the zombie's index in EnemyOb.
		for (int i = 0; i < gsm.EnemyOb.Length; i++)
		{
			GameObject zombie = gsm.EnemyOb[i];
			zombie.tag = "ENEMY";
			Enemy_InGame enemy = zombie.AddComponent<Enemy_InGame>();
			enemy.OB_SHILED = Shield(zombie, i);
			BoxCollider2D box = zombie.AddComponent<BoxCollider2D>();
			box.size = new Vector2(1, 2);
			enemy.ThisCollider = box;
			enemy.AniThis = zombie.AddComponent<Animator>();
			enemy.Sprite_This = new[] { zombie.AddComponent<SpriteRenderer>() };
			enemy.Hp_Bar = Make("Hp_Bar", zombie);
			enemy.Hp_Bar_Slow = Make("Hp_Bar_Slow", zombie);
			enemy.FX_DIE = fxDie;
		}

		// the shooters, left of the zombie: the hero at 0, mercenaries at -1, robots at -2
		GameScript_UI_Weapon weapon = Object.FindObjectOfType<GameScript_UI_Weapon>();
		Shooters(weapon.Friend_Ob, weapon.Robot_Ob, obs);

		// drops
		items.Item[0].name = "Item_Gold";
		Pickup(items.Item[0]).AddComponent<Item_Gold>().AUTO_GET = true;
		items.Item[1].name = "Item_Gem";
		Pickup(items.Item[1]).AddComponent<Item_Gem>().AUTO_GET = true;
		foreach (GameObject material in items.Item_Material) Pickup(material).AddComponent<Item_Material>();
		for (int i = 0; i < items.Item_Chest.Length; i++)
		{
			Item_Mat_Chest chest = Pickup(items.Item_Chest[i]).AddComponent<Item_Mat_Chest>();
			// Each chest tier raises the range. For i = 0, 1, 2, MIN is 2, 4, 6, MAX is 3, 6, 9,
			// and GemDrop_Max is 1, 2, 3.
			chest.MIN = 2 + i * 2;
			chest.MAX = 3 + i * 3;
			chest.GemDrop_Max = 1 + i;
		}
		GameObject weaponItem = items.Item_Weapon;
		weaponItem.tag = "ITEM_LOBBY";
		weaponItem.AddComponent<BoxCollider2D>();
		WeaponDrop(weaponItem);

		// the supply drones of the level rewards: one drops a weapon, the other materials
		foreach (GameObject supply in new[] { items.Drone_Ob_Weapon, items.Drone_Ob_Material })
		{
			Drone_Ob drone = supply.AddComponent<Drone_Ob>();
			// Only the material drone drops materials; the other drops a weapon.
			drone.Bool_Mat_Drop = supply == items.Drone_Ob_Material;
			Fill(drone);
			// Pos_Drop is created by the Fill above, so this line must follow it.
			drone.Pos_Drop.localPosition = new Vector3(3, 0, 0);
		}

		// the gem drone flies in from the right; touched, it opens the reward popup, whose button drops the gems
		Game_Option option = Object.FindObjectOfType<Game_Option>();
		Drone_Ob_GEM gemDrone = option.Drone_Ob_Gem.AddComponent<Drone_Ob_GEM>();
		gemDrone.Speed = 1;
		gemDrone.Drone_Object = Make("Drone_Gem", option.Drone_Ob_Gem);
		gemDrone.Drone_Object.tag = "DRONE";
		// The drone starts at x 10, to the right of the fight, and flies in from there.
		gemDrone.Drone_Object.transform.localPosition = new Vector3(10, 3, 0);
		gemDrone.Drone_Object.AddComponent<BoxCollider2D>();
		gemDrone.Drone_Object.AddComponent<Drone_In>().OB_DRONE = option.Drone_Ob_Gem;
		Fill(gemDrone);
		// The button carries two UIButtonMessageInt components. A tap sends GetGem_End to
		// Game_Option and tox to GameScript_UI.
		Wired(Button("BTN_GetGem_End", ui.UI_6_REWARD, option.gameObject, "GetGem_End"), ui.gameObject, "tox");

		// the level-up popup: the levels, what opens, and the tickets recharged
		GameObject levelUp = Prefab("SystemMessageOb_LVUP", typeof(UI_LV_Up));
		UI_LV_Up popup = levelUp.GetComponent<UI_LV_Up>();
		popup.Label_value = Label("Label_value", "", levelUp);
		popup.Label_Map_All_Charge = Label("Label_Map_All_Charge", "All tickets recharged", levelUp);
		// Label_Unlock_Data is not sized here, so it must already hold three slots.
		for (int i = 0; i < 3; i++) popup.Label_Unlock_Data[i] = Label("Label_Unlock_Data_" + i, "", levelUp);
		Button("BTN_DesThis", levelUp, levelUp, "DesThis");
		// An EffectManager must already be in the scene, or this line throws.
		Object.FindObjectOfType<EffectManager>().SystemMessageOb_LVUP = levelUp;
	}
}
