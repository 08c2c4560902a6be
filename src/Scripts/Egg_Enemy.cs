/*
 * Runs a breakable egg enemy that loses HP to direct hits and to timed status effects, and drops
 * material items and gold as damage adds up and as the egg cracks. GetDamage and the four
 * elemental damage methods lower HP, then call SetEgg_Img to swap the crack sprite and Death_This
 * to finish the egg. Update redraws the two HP bars each frame and deals bleed and fire ticks
 * while those flags are set. The status flags are set by the paired status methods and their wait
 * coroutines, and shown through EF_STATE. DropItem and DropGold roll and scale drops from
 * DataBaseScript bonus values.
 */
using UnityEngine;
using System.Collections;

public class Egg_Enemy : MonoBehaviour
{
	/// <summary>
	/// Latch so the death drops and the next-egg call happen once, even if two damage sources reach
	/// zero HP before the destroyed object is gone.
	/// </summary>
	private bool	Death_This_Monster;
	public int	NEXT_EGG_NUMBER;			//이 알을 부셨을때 같이 나올 알번호
	public int	Mat_Index;  //아이템 넘버
	public int	Stone_Persent; //아이템 드랍 확률
	/// <summary>
	/// Damage not yet turned into a drop; GetDamage takes Term_Drop off it for each drop it pays.
	/// </summary>
	private int	Stream_Term;
	public Animator Egg_Ani;
	public SpriteRenderer[] EggSprite;
	public int	HP = 5000;
	private int	MAX_HP;
	public GameObject	BREAK_OB;
	public GameObject	DIE_OB;
	public int	Term_Drop = 1000;
	public Collider2D	ThisCollider;
	public GameObject Hp_Bar;
	public GameObject Hp_Bar_Slow;
	public GameObject HPBAR_ACTIVE;
	/// <summary>
	/// Trailing HP value for Hp_Bar_Slow, which eases toward the real HP.
	/// </summary>
	private float Hp_Slow;
	private float X_SIZE;
	private float X_SIZE_SLOW;
	private float Bar_Speed;
	/// <summary>
	/// Crack stage already paid out: 0 intact, 1 cracked, 2 broken, so each stage's drops are paid
	/// once.
	/// </summary>
	private int	phase;
	private int	getgold;
	// 상태이상
	public GameObject[]	EF_STATE = new GameObject[8];
	public bool SuperArmor;
	bool S_Knockback;
	bool S_Stun;
	bool S_Slow;
	bool S_Bloody;
	bool S_Fire;
	bool S_Ice;
	bool S_Elect;
	float Stream_Time_Bloody; //출혈 스트림
	float Time_Bloody=1.0f;
	float Stream_Time_Fire; //화염 스트림
	float Time_Fire=1.0f;

	void Awake(){
		Death_This_Monster = false;
		phase = 0;
		SetHP();
		StartCoroutine("Visible");
	}
	
	void Update () {

		SetHpBar();
		Update_State();

	}
	void Update_State(){
		if (S_Stun) {
			if (EF_STATE [1]) {
				EF_STATE [1].SetActive (true);
			}
		} else {
			if (EF_STATE [1]) {
				EF_STATE [1].SetActive (false);
			}
		}
		
		if (S_Slow) {
			if (EF_STATE [2]) {
				EF_STATE [2].SetActive (true);
			}
		} else {
			if (EF_STATE [2]) {
				EF_STATE [2].SetActive (false);
			}
		}
		
		if (S_Bloody) {
			Stream_Time_Bloody+=Time.deltaTime;
			if(Stream_Time_Bloody>=Time_Bloody){
				// Bleed ticks each second for 2% of max HP, capped at 10000; with MAX_HP 5000 that
				// is 100 per tick.
				int Damage_ = MAX_HP / 50;
				if (Damage_ > 10000) {Damage_ = 10000;} 
				GetDamage_Bloody (Damage_);
				Stream_Time_Bloody=0;
			}
			if (EF_STATE [3]) {
				EF_STATE [3].SetActive (true);
			}
		} else {
			if (EF_STATE [3]) {
				EF_STATE [3].SetActive (false);
			}
		}
		
		if (S_Knockback) {
			if (EF_STATE [4]) {
				EF_STATE [4].SetActive (true);
			}
		} else {
			if (EF_STATE [4]) {
				EF_STATE [4].SetActive (false);
			}
		}
		
		if (S_Fire) {
			Stream_Time_Fire+=Time.deltaTime;
			if(Stream_Time_Fire>=Time_Fire){
				// Fire ticks for about 3% of max HP by integer division, so 5000 gives 151 per
				// tick, with the same cap.
				int Damage_ = MAX_HP / 33;
				if (Damage_ > 10000) {Damage_ = 10000;} 
				GetDamage_Fire (Damage_);
				Stream_Time_Fire=0;
			}
			if (EF_STATE [5]) {
				EF_STATE [5].SetActive (true);
			}
		} else {
			if (EF_STATE [5]) {
				EF_STATE [5].SetActive (false);
			}
		}
		
		if (S_Ice) {
			if (EF_STATE [6]) {
				EF_STATE [6].SetActive (true);
			}
		} else {
			if (EF_STATE [6]) {
				EF_STATE [6].SetActive (false);
			}
		}
		if (S_Elect) {
			if (EF_STATE [7]) {
				EF_STATE [7].SetActive (true);
			}
		} else {
			if (EF_STATE [7]) {
				EF_STATE [7].SetActive (false);
			}
		}
	}
	void SetHP(){
		// Must run before any damage, since the bars, the sprite thresholds and the tick damage
		// all divide by or scale from MAX_HP.
		MAX_HP=HP;
		Hp_Slow=HP;
		// The slow bar moves 20% of max HP per second, so it catches up from full to empty in at
		// most 5 seconds.
		Bar_Speed = HP*0.2f;
		getgold = DataBaseScript.instance.Gold_By_Hp(Term_Drop)*2;
	}
	
	void SetEgg_Img(){
		// Sprite stages: above 70% intact, above 30% up to 70% cracked, 30% or less broken.
		float Now_Per = (float)HP / (float)MAX_HP*100;
		if (Now_Per> 70.0f) {
			EggSprite[0].gameObject.SetActive(true);
			EggSprite[1].gameObject.SetActive(false);
			EggSprite[2].gameObject.SetActive(false);
		} else if ((Now_Per<=70.0f)&&(Now_Per>30.0f)) {
			EggSprite[0].gameObject.SetActive(false);
			EggSprite[1].gameObject.SetActive(true);
			EggSprite[2].gameObject.SetActive(false);
			if(phase==0){
				for(int i=0;i<5;i++){
					DropItem();
					DropGold();
				}
				phase=1;
			}
		} else {
			EggSprite[0].gameObject.SetActive(false);
			EggSprite[1].gameObject.SetActive(false);
			EggSprite[2].gameObject.SetActive(true);
			if(phase<2){
				Instantiate(BREAK_OB,transform.position,transform.rotation);
				// Starting at phase*5 keeps the total for both stages at 15 rounds: from phase 0
				// all 15 run here, from phase 1 only the 10 not yet paid.
				for(int i=phase*5;i<15;i++){	// from phase 0, the crack's five rounds too
					DropItem();
					DropGold();
				}
				phase=2;
			}
		}
	}

	void SetHpBar(){

		// Moves Hp_Slow toward HP by one frame's step; the step can pass HP, so it may swing a
		// little around it.
		if (Hp_Slow < HP) {
			Hp_Slow += Time.deltaTime * Bar_Speed;
		} else if(Hp_Slow > HP){
			Hp_Slow -= Time.deltaTime * Bar_Speed;
		}

		X_SIZE = (float)HP / (float)MAX_HP;
		X_SIZE_SLOW = Hp_Slow / (float)MAX_HP;
		Hp_Bar.transform.localScale = new Vector3 (X_SIZE, 1, 1);
		Hp_Bar_Slow.transform.localScale = new Vector3 (X_SIZE_SLOW, 1, 1);
	}
	
	IEnumerator Visible(){
		// The egg can't be hit for the first 1.5 seconds after it spawns.
		ThisCollider.enabled=false;
		yield return new WaitForSeconds(1.5f);
		ThisCollider.enabled=true;
	}
	void GetDamage(int getdam_){
		Egg_Ani.SetTrigger ("HIT");
		StartCoroutine ("Sprite_Alpha");
		HP -= getdam_;
		SetEgg_Img ();
		HPBAR_ACTIVE.SetActive (true);
		// A hit pays at most one drop however large it is: with Term_Drop 1000, a hit of 2500
		// drops once and leaves 1500 for later hits.
		Stream_Term += getdam_;
		if (Stream_Term >= Term_Drop) {
			Stream_Term-=Term_Drop;
			DropItem();
			DropGold();
		}
		if(HP<=0){
			Death_This();
		}
		else{
			// Extra elemental damage only lands if the hit didn't kill. Electric adds a fifth and
			// ice a tenth, by integer division, so hits under 5 add no electric damage. These
			// extra hits don't call GetDamage, so they add nothing to Stream_Term.
			if(S_Elect){
				GetDamage_Elect(getdam_ / 5);
			}
			if(S_Ice){
				GetDamage_Ice(getdam_ / 10);
			}
		}
	}

	void Death_This(){
		if (Death_This_Monster == false) {
			Death_This_Monster = true;
			for (int i=0; i<15; i++) {
				DropItem ();
				DropGold ();
			}
			Instantiate (DIE_OB, transform.position, transform.rotation);
			// Tells Mission_Manager which egg comes next before this object is removed.
			Mission_Manager.instance.Build_Egg_Next (NEXT_EGG_NUMBER);
			Destroy (this.gameObject);
		}
	}

	/// <summary>
	/// Status-tick damage: skips the hit animation, the HP bar show and Stream_Term, so ticks never
	/// pay damage-based drops, though they can still set off crack and death drops.
	/// </summary>
	public void GetDamage_Bloody(int Damge_Get_){
		HP-=Damge_Get_;
		SetEgg_Img ();
		// Damage numbers show only while the "texton1" pref is 0, which is also what GetInt
		// returns when the key is missing.
		if (PlayerPrefs.GetInt ("texton1") == 0) {
			Vector3 Text_Pos = new Vector3(0,2,0);
			// Sprite_Number entry 10 is the bleed number prefab; fire, electric and ice use 8, 11
			// and 9.
			GameObject TEXT_OB = Instantiate(ItemManager.instance.Sprite_Number[10],transform.position+Text_Pos,transform.rotation) as GameObject;
			TEXT_OB.SendMessage ("SetTextData", Damge_Get_);
		}
		if (HP <= 0) {
			Death_This();
		}
		else{
			StartCoroutine ("Sprite_Alpha_Bloody");
		}
	}

	public void GetDamage_Fire(int Damge_Get_){
		HP-=Damge_Get_;
		SetEgg_Img ();
		if (PlayerPrefs.GetInt ("texton1") == 0) {
			Vector3 Text_Pos = new Vector3(0,2,0);
			GameObject TEXT_OB = Instantiate(ItemManager.instance.Sprite_Number[8],transform.position+Text_Pos,transform.rotation) as GameObject;
			TEXT_OB.SendMessage ("SetTextData", Damge_Get_);
		}
		if (HP <= 0) {
			Death_This();
		}
		else{
			StartCoroutine ("Sprite_Alpha_Fire");
		}
	}
	
	public void GetDamage_Elect(int Damge_Get_){
		HP-=Damge_Get_;
		SetEgg_Img ();
		if (PlayerPrefs.GetInt ("texton1") == 0) {
			Vector3 Text_Pos = new Vector3(0,2,0);
			GameObject TEXT_OB = Instantiate(ItemManager.instance.Sprite_Number[11],transform.position+Text_Pos,transform.rotation) as GameObject;
			TEXT_OB.SendMessage ("SetTextData", Damge_Get_);
		}
		if (HP <= 0) {
			Death_This();
		}
		else{
			StartCoroutine ("Sprite_Alpha_Elect");
		}
	}

	public void GetDamage_Ice(int Damge_Get_){
		HP-=Damge_Get_;
		SetEgg_Img ();
		if (PlayerPrefs.GetInt ("texton1") == 0) {
			Vector3 Text_Pos = new Vector3(0,2,0);
			GameObject TEXT_OB = Instantiate(ItemManager.instance.Sprite_Number[9],transform.position+Text_Pos,transform.rotation) as GameObject;
			TEXT_OB.SendMessage ("SetTextData", Damge_Get_);
		}
		if (HP <= 0) {
			Death_This();
		}
		else{
			StartCoroutine ("Sprite_Alpha_Ice");
		}
	}

	/// <summary>
	/// Ignored under SuperArmor or while already stunned, so applying it again doesn't extend the
	/// running timer. The other status methods follow the same rule.
	/// </summary>
	void Stun(float time_stun){
		if ((!SuperArmor) && (!S_Stun)) {
			S_Stun=true;
			StartCoroutine("WaitStun",time_stun);
		}
	}
	
	IEnumerator WaitStun(float wait_time_){
		yield return new WaitForSeconds (wait_time_);
		S_Stun = false;
	}
	
	void Slow(float time_slow){
		if ((!SuperArmor) && (!S_Slow)) {
			S_Slow=true;
			StartCoroutine("WaitSlow",time_slow);
		}
	}
	
	IEnumerator WaitSlow(float wait_time_){
		yield return new WaitForSeconds (wait_time_);
		S_Slow = false;
	}
	
	void Bloody(float time_bloody){
		if ((!SuperArmor) && (!S_Bloody)) {
			S_Bloody=true;
			StartCoroutine("WaitBloody",time_bloody);
		}
	}
	
	IEnumerator WaitBloody(float wait_time_){
		yield return new WaitForSeconds (wait_time_);
		S_Bloody = false;
	}
	
	void KnockBack(float time_knockback){
		if ((!SuperArmor) && (!S_Knockback)) {
			S_Knockback=true;
			StartCoroutine("WaitKnockback",time_knockback);
		}
	}
	
	IEnumerator WaitKnockback(float wait_time_){
		yield return new WaitForSeconds (wait_time_);
		S_Knockback = false;
	}
	
	void Fire(float time_fire){
		if ((!SuperArmor) && (!S_Fire)) {
			S_Fire=true;
			StartCoroutine("WaitFire",time_fire);
		}
	}
	
	IEnumerator WaitFire(float wait_time_){
		yield return new WaitForSeconds (wait_time_);
		S_Fire = false;
	}
	
	void Ice(float time_ice){
		if ((!SuperArmor) && (!S_Ice)) {
			S_Ice=true;
			StartCoroutine("WaitIce",time_ice);
		}
	}
	
	IEnumerator WaitIce(float wait_time_){
		yield return new WaitForSeconds (wait_time_);
		S_Ice = false;
	}

	void Elect(float time_elect){
		if ((!SuperArmor) && (!S_Elect)) {
			S_Elect=true;
			StartCoroutine("WaitElect",time_elect);
		}
	}
	
	IEnumerator WaitElect(float wait_time_){
		yield return new WaitForSeconds (wait_time_);
		S_Elect = false;
	}
	
	/// <summary>
	/// Tints every stage sprite for 0.1 s and then sets it back to white. If another tint starts in
	/// that window, the first one to end resets the color early.
	/// </summary>
	IEnumerator Sprite_Alpha(){
		
		for (int i=0; i<EggSprite.Length; i++) {
			EggSprite [i].color = Color.red;
		}
		
		yield return new WaitForSeconds (0.1f);
		
		for (int i=0; i<EggSprite.Length; i++) {
			EggSprite [i].color = Color.white;
		}
	}
	IEnumerator Sprite_Alpha_Bloody(){
		
		for (int i=0; i<EggSprite.Length; i++) {
			EggSprite [i].color = Color.green;
		}
		
		yield return new WaitForSeconds (0.1f);
		
		for (int i=0; i<EggSprite.Length; i++) {
			EggSprite [i].color = Color.white;
		}
	}
	IEnumerator Sprite_Alpha_Fire(){
		
		for (int i=0; i<EggSprite.Length; i++) {
			EggSprite [i].color = Color.black;
		}
		
		yield return new WaitForSeconds (0.1f);
		
		for (int i=0; i<EggSprite.Length; i++) {
			EggSprite [i].color = Color.white;
		}
	}
	IEnumerator Sprite_Alpha_Elect(){
		
		for (int i=0; i<EggSprite.Length; i++) {
			EggSprite [i].color = Color.yellow;
		}
		
		yield return new WaitForSeconds (0.1f);
		
		for (int i=0; i<EggSprite.Length; i++) {
			EggSprite [i].color = Color.white;
		}
	}
	IEnumerator Sprite_Alpha_Ice(){
		
		for (int i=0; i<EggSprite.Length; i++) {
			EggSprite [i].color = Color.cyan;
		}
		
		yield return new WaitForSeconds (0.1f);
		
		for (int i=0; i<EggSprite.Length; i++) {
			EggSprite [i].color = Color.white;
		}
	}

	void DropItem(){
		// Pick is 0 to 10000 inclusive, so Stone_Persent is a chance in hundredths of a percent.
		int		Pick	= Random.Range(0,10001);
		int		PX;
		// Each bonus is a percent of the base chance, and integer division drops fractions. With
		// Stone_Persent 500 and 20% total bonus, PX is 100, and Pick ≤ 600 hits 601 of 10001
		// values, about 6%.
		PX  = Stone_Persent * DataBaseScript.instance.GetData_Passive_All_Dropitem() / 100;
		PX += Stone_Persent * DataBaseScript.instance.GetData_Ability_GetItem_sliver_Now() / 100;
		PX += Stone_Persent * DataBaseScript.instance.Get_Data_Acc_DropItem_Per() / 100;
		PX += Stone_Persent * DataBaseScript.instance.GetData_SkinCL_Added_GET_ITEM_DROP_Now() / 100;
		PX += Stone_Persent * DataBaseScript.instance.Get_Data_Manual_DropItem_Per() / 100;
		PX += Stone_Persent * DataBaseScript.instance.GetData_Drone_Added_ItemDrop_Per_Now() / 100;

		if(Pick<=(Stone_Persent+PX)){
			// Mat_Index picks both the prefab and the material id sent to it.
			GameObject mat_item = Instantiate(ItemManager.instance.Item_Material_Hunting[Mat_Index],transform.position,transform.rotation) as GameObject;
			mat_item.SendMessage("Set_Material",Mat_Index,SendMessageOptions.DontRequireReceiver);
		}
	}

	void DropGold(){
		
		int		PX	=0;
		int RESULT_TEXT;
		PX=getgold;
		
		//기본획득량 합
		int		PX1 = PX * DataBaseScript.instance.GetData_Passive_All_Dropgold() / 100; //패시브
		int		PX2 = PX * DataBaseScript.instance.GetData_Ability_Getgold_sliver_Now() / 100; //특성
		int		PX3 = PX * DataBaseScript.instance.Get_Data_Acc_Get_Gold_Per() / 100; // 악재저해
		int		PX4 = PX * DataBaseScript.instance.GetData_SkinCL_Added_GET_GOLD_Now() / 100; // 스킨 추가
		int		PX5 = PX * DataBaseScript.instance.Get_Data_Manual_Get_Gold_Per() / 100; //매뉴얼 서적
		int		PX6 = PX * DataBaseScript.instance.GetData_Drone_Added_Gold_Per_Now() / 100; //드론
		// 공격형 골드
		if (DataStreamManager.instance.BuffBool [0]) {
			PX += getgold / 2;
		}

		// With getgold 100, bonuses totalling 30% and the buff on, this is 100 + 50 + 30 = 180.
		PX += PX1 + PX2 + PX3 + PX4 + PX5 + PX6;
		RESULT_TEXT = PX;
		GameObject GOLD = Instantiate(ItemManager.instance.Item_Hunting[0],transform.position,transform.rotation) as GameObject;
		GOLD.SendMessage("Set_Gold",RESULT_TEXT,SendMessageOptions.DontRequireReceiver);
		
	}
}
