/*
 * Fills the craft panel for the weapon index in
 * GameScript_UI.instance.Craft_Selected_Weapon_Number. It shows the same stats as the weapon book
 * and also reads the gold and material counts held. Each material is shown as held/needed,
 * coloured green or red, and gold is coloured yellow or red. bool_CanBuy ends up true only when
 * all three materials and the gold meet their requirements, and it sets the alpha of the craft
 * button frame. Values are read on Start and on each later OnEnable, but not while the panel stays
 * open.
 */
using UnityEngine;

public class Craft_Enable : MonoBehaviour 
{
	private bool StartBool = false;

	public GameObject OB_STAR;
	public UISprite Sprite_Weapon;
    public UISprite[] Sprite_Weapon_Flame;

	public UISprite Sprite_M1;
	public UISprite Sprite_M2;
	public UISprite Sprite_M3;
	public UISprite Sprite_M1_Flame;
	public UISprite Sprite_M2_Flame;
	public UISprite Sprite_M3_Flame;
	public UISprite Sprite_M1_Flame_bg;
	public UISprite Sprite_M2_Flame_bg;
	public UISprite Sprite_M3_Flame_bg;

	public UISprite Sprite_CRAFT_BTN_Flame;
	
	public UILabel Label_Name;
	public UILabel Label_Damage;
	public UILabel Label_Bullet;
	public UILabel Label_ReloadTime;
	public UILabel Label_Pass;
	public UILabel Label_Headshot_Per;
	public UILabel Label_Headshot_Dam;
	public UILabel Label_Doubleshot_Per;

	public UILabel Label_Need_M1;
	public UILabel Label_Need_M2;
	public UILabel Label_Need_M3;
	public UILabel Label_Price_Craft;
	public UILabel Label_AT_Speed;

	private int weapon_index;
	private int star_this;
	private int now_gold;
	private int need_gold;
	private int m1_index;
	private int m2_index;
	private int m3_index;
	private int now_m1;
	private int now_m2;
	private int now_m3;
	private int need_now_m1;
	private int need_now_m2;
	private int need_now_m3;
	private int damage;
	private int bullet;
	private float reload_time;
	private int pass;
	private int headshot_persent;
	private int headshot_damage;
	private int doubleshot_persent;
	private float attack_speed;


	/// <summary>
	/// Reset to true at the start of each refresh; any of the four checks below can clear it, so it
	/// holds only when all four pass.
	/// </summary>
	private bool bool_CanBuy = true;

	void Start ()
	{
		if(!StartBool)
		{
			StartBool = true;
			SetUI_Data();
		}
	}
	
	
	void OnEnable ()
	{
		if(StartBool)
		{
			SetUI_Data();
		}
	}

	
	void SetUI_Data ()
	{
		weapon_index = GameScript_UI.instance.Craft_Selected_Weapon_Number;

		star_this = DataTableManager.Instance.refWeapons[weapon_index].W_STAR;
		// Held amounts are read fresh on every refresh, so the panel reflects spending done while
		// it was hidden.
		now_gold = GameScript_GSM.instance.Now_Gold();
		need_gold = DataTableManager.Instance.refWeapons[weapon_index].W_CRAFT_PRICE;
		m1_index = DataTableManager.Instance.refWeapons[weapon_index].W_M1_INDEX;
		m2_index = DataTableManager.Instance.refWeapons[weapon_index].W_M2_INDEX;
		m3_index = DataTableManager.Instance.refWeapons[weapon_index].W_M3_INDEX;
		// Held counts are looked up by the material indexes taken from this weapon's row.
		now_m1 = GameScript_GSM.instance.Now_Material(m1_index);
		now_m2 = GameScript_GSM.instance.Now_Material(m2_index);
		now_m3 = GameScript_GSM.instance.Now_Material(m3_index);
		need_now_m1 = DataTableManager.Instance.refWeapons[weapon_index].W_M1_NUMB;
		need_now_m2 = DataTableManager.Instance.refWeapons[weapon_index].W_M2_NUMB;
		need_now_m3 = DataTableManager.Instance.refWeapons[weapon_index].W_M3_NUMB;
		damage = DataTableManager.Instance.refWeapons[weapon_index].W_DAMAGE;
		bullet = DataTableManager.Instance.refWeapons[weapon_index].W_BULLET;
		reload_time = DataTableManager.Instance.refWeapons[weapon_index].W_RELOADTIME;
		pass = DataTableManager.Instance.refWeapons[weapon_index].W_PASS_PERSENT;
		headshot_persent = DataTableManager.Instance.refWeapons[weapon_index].W_HEAD_PERSENT;
		headshot_damage = DataTableManager.Instance.refWeapons[weapon_index].W_HEAD_DAMAGE;
		doubleshot_persent = DataTableManager.Instance.refWeapons[weapon_index].W_DOUBLE_PERSENT;
		attack_speed = DataTableManager.Instance.refWeapons[weapon_index].W_AT_SPEED;

		bool_CanBuy = true;


		Sprite_Weapon.spriteName = "g" + weapon_index;
        OB_STAR.SendMessage("SetStar", star_this, SendMessageOptions.DontRequireReceiver);
		Sprite_Weapon_Flame[0].color = DataBaseScript.instance.Get_Color_Star(star_this);
		Sprite_Weapon_Flame[1].color = DataBaseScript.instance.Get_Color_Star(star_this);

		Label_Name.text = "" + DataBaseScript.instance.GetName_Weapons(weapon_index) + "";
		Label_Damage.text = "" + damage;
		Label_Bullet.text = "" + bullet;
		Label_ReloadTime.text = "" + reload_time + "";

		Label_Pass.text = "" + pass + "%";
		Label_Headshot_Per.text = "" + headshot_persent +"%";
		Label_Headshot_Dam.text = "" + headshot_damage +"%";
		Label_Doubleshot_Per.text = "" + doubleshot_persent +"%";
		Label_AT_Speed.text = "" + attack_speed;
		
		
		// E.g. 3 held against 5 needed reads "3/5", which the checks below colour red.
		Label_Need_M1.text = "" + now_m1 + "/" + need_now_m1;
		Label_Need_M2.text = "" + now_m2 + "/" + need_now_m2;
		Label_Need_M3.text = "" + now_m3 + "/" + need_now_m3;
		
		Sprite_M1.spriteName = "m_" + m1_index;
		Sprite_M2.spriteName = "m_" + m2_index;
		Sprite_M3.spriteName = "m_" + m3_index;
		
		// The price goes through Get_String_Number_Gold for display; the raw need_gold is still
		// used for the comparison below.
		Label_Price_Craft.text = "" + DataBaseScript.instance.Get_String_Number_Gold(need_gold);
		
		Sprite_M1_Flame.color = DataBaseScript.instance.Get_Color_Material(m1_index);
		Sprite_M1_Flame_bg.color = DataBaseScript.instance.Get_Color_Material(m1_index);

		Sprite_M2_Flame.color = DataBaseScript.instance.Get_Color_Material(m2_index);
		Sprite_M2_Flame_bg.color = DataBaseScript.instance.Get_Color_Material(m2_index);

		Sprite_M3_Flame.color = DataBaseScript.instance.Get_Color_Material(m3_index);
		Sprite_M3_Flame_bg.color = DataBaseScript.instance.Get_Color_Material(m3_index);
		

		// A short material sets its frame to 0.75 alpha and its count to red, and blocks crafting.
		if(now_m1 >= need_now_m1)
		{
			Sprite_M1_Flame.alpha = 1.0f;
			Label_Need_M1.color = Color.green;
		}
		else
		{
			Sprite_M1_Flame.alpha = 0.75f;
			Label_Need_M1.color = Color.red;
			
			bool_CanBuy = false;
		}
		
		if(now_m2 >= need_now_m2)
		{
			Sprite_M2_Flame.alpha = 1.0f;
			Label_Need_M2.color = Color.green;
		}
		else
		{
			Sprite_M2_Flame.alpha = 0.75f;
			Label_Need_M2.color = Color.red;
			
			bool_CanBuy = false;
		}

		if(now_m3 >= need_now_m3)
		{
			Sprite_M3_Flame.alpha = 1.0f;
			Label_Need_M3.color = Color.green;
		}
		else
		{
			Sprite_M3_Flame.alpha = 0.75f;
			Label_Need_M3.color = Color.red;
			
			bool_CanBuy = false;
		}
		
		// Enough gold shows the price in yellow rather than green; an equal amount counts as
		// enough.
		if(now_gold >= need_gold)
		{
			Label_Price_Craft.color = Color.yellow;
		}
		else
		{
			Label_Price_Craft.color = Color.red;

			bool_CanBuy = false;
		}

		// Only the button frame's alpha reflects the result here, at 0.5 when anything is short.
		if(bool_CanBuy)
		{
			Sprite_CRAFT_BTN_Flame.alpha = 1.0f;
		}
		else
		{
			Sprite_CRAFT_BTN_Flame.alpha = 0.5f;
		}
		

		// A star value outside 1 to 5 leaves the name colour as it was.
		switch (star_this)
		{
		case 1:
			Label_Name.color = Color.white;
			break;
		case 2:
			Label_Name.color = Color.green;
			break;
		case 3:
			Label_Name.color = Color.cyan;
			break;
		case 4:
			Label_Name.color = Color.red;
			break;
		case 5:
			Label_Name.color = Color.magenta;
			break;
		}
	}
}
