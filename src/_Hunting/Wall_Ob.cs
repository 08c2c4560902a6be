/*
 * Passes hits on a set of wall sprites to the player's health. Each accepted hit lowers the shared
 * hunting HP, blinks every sprite and starts a one-second invincibility window. When HP reaches
 * zero, a death effect spawns once.
 */
using UnityEngine;
using System.Collections;
using DamageEffect;

public class Wall_Ob : MonoBehaviour {

    public SpriteRenderer[] WallOb;
    public DamageEffectScript[] damageEffectScript;

    public GameObject FX_DIE;
    private bool Game_End;
    private bool Invincibility;

	// Use this for initialization
	void Start () {
        for (int i = 0; i < WallOb.Length; i++)
        {
            // Each damageEffectScript entry is replaced by the component on the matching sprite,
            // so the array must be at least as long as WallOb.
            damageEffectScript[i] = WallOb[i].GetComponent<DamageEffectScript>();
        }
	}
	
	// Update is called once per frame
	void Update () {

	}

    void getdamage(int dam_)
    {
        // Hits are ignored during invincibility and whenever the hunting game state is not 0.
        if (Invincibility == false && GameScript_UI_Hunting.instance.State_Game_Hunting == 0)
        {
            // The coroutine sets Invincibility before its first yield, so the flag is already set
            // before the damage is applied, and further hits in the next second are dropped.
            StartCoroutine("Wait_Invincibility");
            GameScript_Hunting.instance.Get_Damage(dam_);
            Alpha_Damage();

            // Game_End keeps FX_DIE from spawning again on later hits while HP stays at or below
            // zero.
            if (GameScript_Hunting.instance.Player_Hp <= 0 && Game_End == false)
            {
                Instantiate(FX_DIE, transform.position, transform.rotation);
                Game_End = true;
            }
        }
    }

    IEnumerator Wait_Invincibility()
    {
        Invincibility = true;
        yield return new WaitForSeconds(1.0f);
        Invincibility = false;
    }

    void Alpha_Damage()
    {
        for (int i = 0; i < WallOb.Length; i++)
        {
            damageEffectScript[i].Blink (0,1);
        }
    }

    IEnumerator Sprite_Alpha()
    {
        for (int i = 0; i < WallOb.Length; i++)
        {
            WallOb[i].color = Color.red;
        }
        yield return new WaitForSeconds(0.1f);
        for (int i = 0; i < WallOb.Length; i++)
        {
            WallOb[i].color = Color.white;
        }
    }
}
