/*
 * Moves a damage-carrying projectile and resolves its hits against tagged colliders. A spawner
 * feeds it through SET_DAMAGE and optionally SET_DIDIVE_DAM before the first hit. Start rolls the
 * status-effect chance once and launches the projectile with a two-second lifetime.
 * OnTriggerEnter2D branches on the other collider's tag: it sends GetDamage and status messages to
 * the target, spawns hit effects and floating number prefabs from ItemManager.instance, and then
 * either lets the projectile continue through Check_Pass or removes it. Bomb_Type projectiles
 * instead hand their damage to a spawned FX_HIT object and destroy themselves on the first
 * enemy-tagged contact.
 */
using UnityEngine;

public class Bim_Trigger : MonoBehaviour {

	/// <summary>
	/// Bomb_Type switches hits to the spawn-and-destroy path. Skill_Not_move_Bool places effects
	/// and numbers at the struck enemy instead of at this projectile.
	/// </summary>
	public bool Bomb_Type, Skill_Not_move_Bool;
	public GameObject FX_HIT;
	/// <summary>
	/// Pierce chance in percent, lowered by one on each hit the projectile survives in Check_Pass;
	/// at 0 or less the next hit that calls Check_Pass ends the projectile.
	/// </summary>
	public int Pass_Number;
	/// <summary>
	/// 0 shows the normal number prefab and 1 the critical one; any other value shows no number in
	/// the ENEMY and ENEMY_SHIELD branches.
	/// </summary>
	[HideInInspector] public int Critical_Bool;
	[HideInInspector] public int Damage;
	public float Speed;
	public Rigidbody2D rg;

	/// <summary>
	/// When set, SET_DAMAGE leaves the inspector value of Pass_Number untouched.
	/// </summary>
	public bool PASS_NOT_CHANGE;
	/// <summary>
	/// SP_TYPE picks the status message sent on an ENEMY hit (1 to 7); 0 or an unlisted value sends
	/// none. Persent_Sp is the threshold that randnumb_ must fall below.
	/// </summary>
	public int SP_TYPE;
	public int Persent_Sp;
	/// <summary>
	/// Rolled once per projectile, so either every enemy it pierces gets the status effect or none
	/// do; it stays 0 when SP_TYPE is 0.
	/// </summary>
	private int randnumb_;

	/// <summary>
	/// Second damage amount, sent as an extra GetDamage with its own number prefab,
	/// Sprite_Number[12].
	/// </summary>
	public bool Bool_Divive_Dam;
	public int Divive_Dam;

	void Start () {
		// Random.Range with ints excludes the upper bound, so the roll is 0 to 100. With
		// Persent_Sp 30 the effect fires for rolls 0-29, which is 30 of 101 outcomes.
		if(SP_TYPE != 0)randnumb_ = Random.Range(0, 101);
		
		// One push along the local right axis, after which the body coasts.
		GetComponent<Rigidbody2D>().AddForce(transform.right * Speed);
		// Fixed lifetime of two seconds, whether or not anything is hit.
		Destroy(gameObject, 2);
	}

	public void SET_DIDIVE_DAM(int dam_)
	{
		Bool_Divive_Dam = true;
		Divive_Dam = dam_;
	}

	/// <summary>
	/// Expects at least three entries: damage, pass chance and critical flag. If this has not run
	/// before the first trigger, Damage stays 0.
	/// </summary>
	public void SET_DAMAGE (int[] getdam_int_) {
		//----0=damage------1=pass------2=has critical?
		Damage = getdam_int_[0];

		if(!PASS_NOT_CHANGE)
			Pass_Number = getdam_int_[1];

		Critical_Bool = getdam_int_[2];

	}

	void OnTriggerEnter2D(Collider2D other)
	{
		// Number prefabs spawn two units above CHECK_OB.
		Vector3 Text_Pos = new Vector3(0,2,0);
		Transform CHECK_OB;
		if(other.tag == "ENEMY")
		{	
			// Every tag branch chooses CHECK_OB this way: skills that don't move show effects and
			// numbers on the enemy, and moving projectiles show them where the projectile is.
			if(Skill_Not_move_Bool){
				CHECK_OB = other.transform;
			}
			else
			{
				CHECK_OB = transform;
			}

			if(Bomb_Type == false){
				if(FX_HIT)
				{
					// A missing PlayerPrefs key reads as 0, so effects and numbers show unless the
					// setting was stored as nonzero.
					if(PlayerPrefs.GetInt("effect2d_on") == 0)
						Instantiate(FX_HIT, CHECK_OB.position, transform.rotation);
				}

				other.gameObject.SendMessage("GetDamage",Damage,SendMessageOptions.DontRequireReceiver);

				if(PlayerPrefs.GetInt("texton1") == 0){
					
						if(Critical_Bool == 0)
						{
							GameObject textisland = Instantiate(ItemManager.instance.Sprite_Number[0], CHECK_OB.transform.position + Text_Pos, ItemManager.instance.Sprite_Number[0].transform.rotation) as GameObject;
							textisland.SendMessage("SetTextData",Damage,SendMessageOptions.RequireReceiver);
						}
						else if(Critical_Bool == 1)
						{
							GameObject textisland = Instantiate(ItemManager.instance.Sprite_Number[1], CHECK_OB.transform.position + Text_Pos, ItemManager.instance.Sprite_Number[1].transform.rotation) as GameObject;
							textisland.SendMessage("SetTextData",Damage,SendMessageOptions.RequireReceiver);
						}
				}

				// Uses the roll made in Start; no new roll happens per hit.
				if(randnumb_ < Persent_Sp)
				{					
					switch(SP_TYPE)
					{
						case 1 :
							other.gameObject.SendMessage("Stun", 5f, SendMessageOptions.DontRequireReceiver);
						break;
						case 2 :
							other.gameObject.SendMessage("Slow", 10f, SendMessageOptions.DontRequireReceiver);
						break;
						case 3 :
							other.gameObject.SendMessage("Bloody", 10f, SendMessageOptions.DontRequireReceiver);
						break;
						case 4 :
							other.gameObject.SendMessage("KnockBack", 0.2f, SendMessageOptions.DontRequireReceiver);
						break;
						case 5 :
							other.gameObject.SendMessage("Fire", 7f, SendMessageOptions.DontRequireReceiver);
						break;
						case 6 :
							other.gameObject.SendMessage("Ice", 4f, SendMessageOptions.DontRequireReceiver);
						break;
						case 7 :
							other.gameObject.SendMessage("Elect", 10f, SendMessageOptions.DontRequireReceiver);
						break;
					}
				}





				// The extra damage lands after the main hit and before the pierce roll.
				if(Bool_Divive_Dam)
				{
					other.gameObject.SendMessage("GetDamage",Divive_Dam,SendMessageOptions.DontRequireReceiver);

					if(PlayerPrefs.GetInt("texton1") == 0){
						GameObject textisland = Instantiate(ItemManager.instance.Sprite_Number[12], CHECK_OB.transform.position + Text_Pos, ItemManager.instance.Sprite_Number[1].transform.rotation) as GameObject;
						textisland.SendMessage("SetTextData",Divive_Dam,SendMessageOptions.RequireReceiver);
					}
				}

				Check_Pass();

			}

			else
			{
				// For a bomb on ENEMY, the extra damage goes straight to the target, while the
				// main Damage reaches only the explosion object through "setdam".
				if(Bool_Divive_Dam)
				{
					other.gameObject.SendMessage("GetDamage",Divive_Dam,SendMessageOptions.DontRequireReceiver);

					if(PlayerPrefs.GetInt("texton1") == 0){
						GameObject textisland = Instantiate(ItemManager.instance.Sprite_Number[12], CHECK_OB.transform.position + Text_Pos, ItemManager.instance.Sprite_Number[1].transform.rotation) as GameObject;
						textisland.SendMessage("SetTextData",Divive_Dam,SendMessageOptions.RequireReceiver);
					}
				}

				GameObject EffectBomb = Instantiate(FX_HIT, CHECK_OB.position , FX_HIT.transform.rotation) as GameObject;
				EffectBomb.gameObject.SendMessage("setdam",Damage,SendMessageOptions.DontRequireReceiver);
				Destroy(this.gameObject);
			}
		}

		else if(other.tag == "ENEMY_SHIELD")
		{	

			if(Skill_Not_move_Bool){
				CHECK_OB = other.transform;
			}
			else
			{
				CHECK_OB = transform;
			}
			// Shield hits use ItemManager's shared FX_HIT[0] instead of this projectile's own
			// effect and never apply status effects.
			if(Bomb_Type == false){
				if(PlayerPrefs.GetInt("effect2d_on") == 0)
					Instantiate(ItemManager.instance.FX_HIT[0], CHECK_OB.position, transform.rotation);

				other.gameObject.SendMessage("GetDamage",Damage,SendMessageOptions.DontRequireReceiver);
				if(PlayerPrefs.GetInt("texton1") == 0){
					if(Critical_Bool == 0)
					{
						GameObject textisland = Instantiate(ItemManager.instance.Sprite_Number[0], CHECK_OB.transform.position + Text_Pos, ItemManager.instance.Sprite_Number[0].transform.rotation) as GameObject;
						textisland.SendMessage("SetTextData",Damage,SendMessageOptions.RequireReceiver);
					}
					else if(Critical_Bool == 1)
					{
						GameObject textisland = Instantiate(ItemManager.instance.Sprite_Number[1], CHECK_OB.transform.position + Text_Pos, ItemManager.instance.Sprite_Number[1].transform.rotation) as GameObject;
						textisland.SendMessage("SetTextData",Damage,SendMessageOptions.RequireReceiver);
					}
				}

				if(Bool_Divive_Dam)
				{
					other.gameObject.SendMessage("GetDamage",Divive_Dam,SendMessageOptions.DontRequireReceiver);

					if(PlayerPrefs.GetInt("texton1") == 0){
						GameObject textisland = Instantiate(ItemManager.instance.Sprite_Number[12], CHECK_OB.transform.position + Text_Pos, ItemManager.instance.Sprite_Number[1].transform.rotation) as GameObject;
						textisland.SendMessage("SetTextData",Divive_Dam,SendMessageOptions.RequireReceiver);
					}
				}


				Check_Pass();

			}
			else
			{
				GameObject EffectBomb = Instantiate(FX_HIT, CHECK_OB.position, FX_HIT.transform.rotation) as GameObject;
				EffectBomb.gameObject.SendMessage("setdam",Damage,SendMessageOptions.DontRequireReceiver);
				Destroy(this.gameObject);
			}
		}
		else if(other.tag == "ENEMY_SHIELD_CRI")
		{	
			if(Skill_Not_move_Bool){
				CHECK_OB = other.transform;
			}
			else
			{
				CHECK_OB = transform;
			}
			if(Bomb_Type == false){
				if(PlayerPrefs.GetInt("effect2d_on") == 0)				
					Instantiate(ItemManager.instance.FX_HIT[2], CHECK_OB.position, transform.rotation);
				// Only a critical hit passes its damage to this shield. Otherwise the target
				// receives GetDamage with 0 and a 0 is shown. Bool_Divive_Dam is not applied, and
				// the projectile never pierces.
				if(Critical_Bool == 1)
				{
					other.gameObject.SendMessage("GetDamage",Damage,SendMessageOptions.DontRequireReceiver);
					if(PlayerPrefs.GetInt("texton1") == 0)
					{
						GameObject textisland = Instantiate(ItemManager.instance.Sprite_Number[1], CHECK_OB.transform.position + Text_Pos, ItemManager.instance.Sprite_Number[1].transform.rotation) as GameObject;
						textisland.SendMessage("SetTextData",Damage,SendMessageOptions.RequireReceiver);
					}
				}
				else
				{
					other.gameObject.SendMessage("GetDamage",0,SendMessageOptions.DontRequireReceiver);
					if(PlayerPrefs.GetInt("texton1") == 0)
					{
						GameObject textisland = Instantiate(ItemManager.instance.Sprite_Number[0], CHECK_OB.transform.position + Text_Pos, ItemManager.instance.Sprite_Number[0].transform.rotation) as GameObject;
						textisland.SendMessage("SetTextData",0,SendMessageOptions.RequireReceiver);
					}
				}

				Cant_Pass();
			}
			else
			{
				GameObject EffectBomb = Instantiate(FX_HIT, CHECK_OB.position , FX_HIT.transform.rotation) as GameObject;
				// A bomb against this shield spawns its explosion with 0 damage.
				EffectBomb.gameObject.SendMessage("setdam",0,SendMessageOptions.DontRequireReceiver);
				Destroy(this.gameObject);
			}
		}

		else if(other.tag == "ENEMY_SHIELD_1")
		{
			if(Skill_Not_move_Bool){
				CHECK_OB = other.transform;
			}
			else
			{
				CHECK_OB = transform;
			}
			if(Bomb_Type == false){
				if(PlayerPrefs.GetInt("effect2d_on") == 0)
					Instantiate(ItemManager.instance.FX_HIT[1], CHECK_OB.position, transform.rotation);
				// This shield takes a fixed 1 per hit regardless of Damage, and another 1 in place
				// of Divive_Dam when the extra damage is set. The projectile stops here.
				other.gameObject.SendMessage("GetDamage",1,SendMessageOptions.DontRequireReceiver);
				if(PlayerPrefs.GetInt("texton1") == 0)
				{
					GameObject textisland = Instantiate(ItemManager.instance.Sprite_Number[0], CHECK_OB.transform.position + Text_Pos, ItemManager.instance.Sprite_Number[0].transform.rotation) as GameObject;
					textisland.SendMessage("SetTextData",1,SendMessageOptions.RequireReceiver);
				}

				if(Bool_Divive_Dam)
				{
					other.gameObject.SendMessage("GetDamage",1,SendMessageOptions.DontRequireReceiver);

					if(PlayerPrefs.GetInt("texton1") == 0){
						GameObject textisland = Instantiate(ItemManager.instance.Sprite_Number[12], CHECK_OB.transform.position + Text_Pos, ItemManager.instance.Sprite_Number[1].transform.rotation) as GameObject;
						textisland.SendMessage("SetTextData",1,SendMessageOptions.RequireReceiver);
					}
				}

				Cant_Pass();
			}
			else
			{
				GameObject EffectBomb = Instantiate(FX_HIT, CHECK_OB.position , FX_HIT.transform.rotation) as GameObject;
				// The explosion is given a fixed 1 damage, matching the non-bomb path.
				EffectBomb.gameObject.SendMessage("setdam",1,SendMessageOptions.DontRequireReceiver);
				Destroy(this.gameObject);
			}
		}
		else if(other.tag == "ENEMY_DIV")
		{
			if(Skill_Not_move_Bool){
				CHECK_OB = other.transform;
			}
			else
			{
				CHECK_OB = transform;
			}
			// Without the bomb, only Divive_Dam reaches an ENEMY_DIV target: Damage is never sent,
			// and a 0 number appears beside the extra-damage number. Without Bool_Divive_Dam the
			// non-bomb hit deals nothing.
			if(Bool_Divive_Dam)
			{
				other.gameObject.SendMessage("GetDamage",Divive_Dam,SendMessageOptions.DontRequireReceiver);
				if(PlayerPrefs.GetInt("texton1") == 0){
					GameObject textisland2 = Instantiate(ItemManager.instance.Sprite_Number[12], CHECK_OB.transform.position + Text_Pos, ItemManager.instance.Sprite_Number[1].transform.rotation) as GameObject;
					textisland2.SendMessage("SetTextData",Divive_Dam,SendMessageOptions.RequireReceiver);

					GameObject textisland = Instantiate(ItemManager.instance.Sprite_Number[0], CHECK_OB.transform.position + Text_Pos, ItemManager.instance.Sprite_Number[0].transform.rotation) as GameObject;
					textisland.SendMessage("SetTextData",0,SendMessageOptions.RequireReceiver);
				}
			}

			// A bomb still passes its full Damage to the explosion here.
			if(Bomb_Type)
			{
				GameObject EffectBomb = Instantiate(FX_HIT, CHECK_OB.position , FX_HIT.transform.rotation) as GameObject;
				EffectBomb.gameObject.SendMessage("setdam",Damage,SendMessageOptions.DontRequireReceiver);
				Destroy(this.gameObject);
			}
			else
			{
				if(FX_HIT)
				{
					if(PlayerPrefs.GetInt("effect2d_on") == 0)
						Instantiate(FX_HIT, CHECK_OB.position, transform.rotation);
				}

				Check_Pass();
			}
		}
		else if(other.tag == "DES_BOX")
		{
			// DES_BOX colliders remove the projectile without dealing damage.
			Destroy(this.gameObject);
		}
	}

	/// <summary>
	/// Rolls 0-100 and survives only if Pass_Number is strictly greater, then loses one point. For
	/// example, Pass_Number 3 survives on rolls 0-2 and drops to 2. A value of 101 or more always
	/// survives until it falls to 100.
	/// </summary>
	void Check_Pass()
	{
		int randpass = Random.Range(0, 101);
		
		if(Pass_Number > randpass)
			Pass_Number-= 1;
		else
			Destroy(this.gameObject);
	}

	/// <summary>
	/// Used by the shield branches, which end the projectile without a pierce roll.
	/// </summary>
	void Cant_Pass()
	{
		Destroy(this.gameObject);
	}
}
