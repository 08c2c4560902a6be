/*
 * Deals one hit to WALL-tagged colliders, then disables its own collider and plays an optional
 * effect; ranged instances are pushed off at Start and destroyed on hit.
 */
using UnityEngine;

public class Bim_Trigger_Zombie : MonoBehaviour {

	public bool Range;
	public float Speed;
	public int Damage=1;
	public Collider2D This_Collider;

	public GameObject FX_HIT;
	// Use this for initialization
	void Start () {
		if(Range){
			// The force points along negative local right, so projectiles fly opposite their
			// facing.
			GetComponent<Rigidbody2D>().AddForce(transform.right * Speed*-1);
		}
	}
	
	public void SetDamage(int g_dam)
	{
		Damage = g_dam;
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "WALL") 
		{
			other.gameObject.SendMessage ("getdamage", Damage, SendMessageOptions.DontRequireReceiver);
			
			// This stops any further trigger hits until the collider is re-enabled.
			This_Collider.enabled = false;
			if(FX_HIT){
				Instantiate(FX_HIT,transform.position,transform.rotation);
			}
			if(Range){
				Destroy(gameObject);
			}
		}
	}

}
