/*
 * A breakable shield with its own hit points. Its collider is off for the first half second. It
 * takes HP from SETHP divided by Persent_Hp and flashes red for 0.1 s on each hit that leaves it
 * standing. When HP reaches zero or less, it spawns Des_Ob if one is set and destroys itself.
 * breaken_this blocks further damage after it breaks.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Shield : MonoBehaviour {
	
	public GameObject Des_Ob;
	public SpriteRenderer SD_SPRITE;
	
	[HideInInspector]
	public int HP;
	bool breaken_this;

	void Start () 
	{
		StartCoroutine("Visible");
	}
	public Collider2D ThisCollider; 
	IEnumerator Visible()
	{
		
		
		ThisCollider.enabled = false;
		
		yield return new WaitForSeconds(0.5f);
		
		ThisCollider.enabled = true;
	}
	// Update is called once per frame
	void Update () {
		
	}
	public int Persent_Hp = 1; // 몇분의 일정도만 되게 할것인가?
	void SETHP(int gethp_)
	{
		// Integer division: 1000 with Persent_Hp 4 gives 250. A Persent_Hp of 0 throws
		// DivideByZeroException.
		HP = gethp_ / Persent_Hp;
	}
	void GetDamage(int getdam_)
	{
		if(breaken_this == false)
		{
			HP = HP - getdam_;
			if(HP <= 0)
			{
				breaken_this = true;
				
				if(Des_Ob)
				{
					Instantiate(Des_Ob, transform.position, transform.rotation);
				}
				
				Destroy(gameObject);
			}
			else
			{
				StartCoroutine("Sprite_Alpha");
			}
		}		
	}
	
	IEnumerator Sprite_Alpha()
	{
		SD_SPRITE.color = Color.red;
		
		yield return new WaitForSeconds(0.1f);
		
		SD_SPRITE.color = Color.white;
	}
	
	
}
