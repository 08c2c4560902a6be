/*
 * Launches a projectile that carries only status effects and no damage, and stops at the first
 * enemy it affects. Start pushes it along its right axis, zeroes Pass_Number and sets a two-second
 * lifetime. OnTriggerEnter2D sends the SP_TYPE status message to ENEMY and ENEMY_SHIELD targets,
 * spawns the optional hit effect, and calls Check_Pass. ENEMY_SHIELD_CRI and ENEMY_SHIELD_1
 * targets only get the hit effect and the projectile flies on, while DES_BOX removes it.
 */
using UnityEngine;

public class Bim_Trigger_Sp : MonoBehaviour {

	public int SP_TYPE;
	public GameObject FX_HIT;
	public int Pass_Number;
	public float Speed;
	public Rigidbody2D rg;

	void Start () {
		
		GetComponent<Rigidbody2D>().AddForce(transform.right * Speed);

		Set_Bullet();

		Destroy(gameObject, 2);
	}

	void Set_Bullet()
	{
		// This overwrites any inspector value. With Pass_Number 0, the test in Check_Pass (0 >
		// roll) never holds for a roll of 0-100, so the first ENEMY or ENEMY_SHIELD hit always
		// destroys the projectile.
		Pass_Number = 0;
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		Transform CHECK_OB = transform;
		if(other.tag == "ENEMY")
		{	
			// There is no chance roll here: the effect is applied on every ENEMY hit. SP_TYPE 4
			// knocks back 0.1 here, against 0.2 on shields.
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
					other.gameObject.SendMessage("KnockBack", 0.1f, SendMessageOptions.DontRequireReceiver);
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
			
			if(FX_HIT)
			{
				if(PlayerPrefs.GetInt("effect2d_on") == 0)
					Instantiate(FX_HIT, CHECK_OB.position, transform.rotation);
			}

			if(PlayerPrefs.GetInt("texton1") == 0){

			}

			Check_Pass();
		}

		else if(other.tag == "ENEMY_SHIELD")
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

			if(FX_HIT)
			{
				if(PlayerPrefs.GetInt("effect2d_on") == 0)
					Instantiate(FX_HIT, CHECK_OB.position, transform.rotation);
			}
			if(PlayerPrefs.GetInt("texton1") == 0){

			}

			Check_Pass();
		}
		else if(other.tag == "ENEMY_SHIELD_CRI")
		{	
			// These shields receive neither an effect nor damage.
			if(FX_HIT)
			{
				if(PlayerPrefs.GetInt("effect2d_on") == 0)
					Instantiate(FX_HIT, CHECK_OB.position, transform.rotation);
			}
		}

		else if(other.tag == "ENEMY_SHIELD_1")
		{
			if(FX_HIT)
			{
				if(PlayerPrefs.GetInt("effect2d_on") == 0)			
					Instantiate(FX_HIT, CHECK_OB.position, transform.rotation);
			}
		}
		else if(other.tag == "DES_BOX")
		{
			Destroy(this.gameObject);
		}
	}

	void Check_Pass()
	{
		int randpass = Random.Range(0, 101);
		
		if(Pass_Number > randpass)
			Pass_Number-= 1;
		else
			Destroy(this.gameObject);
	}

	void Cant_Pass()
	{
		Destroy(this.gameObject);
	}
}
