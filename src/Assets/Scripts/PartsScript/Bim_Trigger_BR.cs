/*
 * Moves a projectile left at Speed each frame; with DownBim it first falls at seven times Speed to
 * a random height. Hitting a WALL-tagged collider sends it Damage and destroys the projectile, as
 * does running out of hit points.
 */
using UnityEngine;
//HP세팅
public class Bim_Trigger_BR : MonoBehaviour {
	public bool DownBim;

	public float Speed;
	public Collider2D This_Collider;
	public int Damage = 1;
	public GameObject FX_HIT;
	public int HP_BIM;
	public int get_persent;
	private float Pos_Y;

	void Start(){
		if(DownBim)
			Pos_Y = Random.Range(0f,1.1f);
	}
	// Update is called once per frame
	void Update ()
	{//> 총알 떨어지는 형식에 맞게 수정
		if(DownBim){
			if(transform.position.y > Pos_Y){
				transform.Translate (Vector3.down * Speed*7f * Time.deltaTime);
			}
			else {
				transform.Translate (Vector3.left * Speed * Time.deltaTime);
			}
		}
		else{
			transform.Translate (Vector3.left * Speed * Time.deltaTime);
		}
	}

	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "WALL")
		{
			other.gameObject.SendMessage("getdamage", Damage, SendMessageOptions.DontRequireReceiver);
			This_Collider.enabled = false;
			if(FX_HIT){
				Instantiate(FX_HIT, this.transform.position, this.transform.rotation);
			}
			Destroy(this.gameObject);
		}
	}
	#region HP
	void SETHP(int gethp_){
		// Integer math: gethp_ 200 with get_persent 30 gives 60.
		HP_BIM = gethp_*get_persent/100;
	}
	void GetDamage(int getdam_){
		HP_BIM -= getdam_;
		if(HP_BIM <= 0){
			Instantiate(FX_HIT, this.transform.position, this.transform.rotation);
			Destroy(this.gameObject);
		}
	}
	#endregion HP
}
