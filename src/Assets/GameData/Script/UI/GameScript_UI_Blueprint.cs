/*
 * Runs the blueprint shop screen. Gems buy one or ten draws of star-rated materials, and spending
 * a star's material buys one or ten weapon blueprint draws. Check_UI_Btn_Blueprint redraws the
 * five per-star buy buttons from current material counts. Each purchase checks the balance,
 * deducts the cost, applies its draws through GameScript_GSM and the player data, and saves once.
 * It then closes the current UI and spawns a result popup, passing it the draw results by
 * SendMessage.
 */
using UnityEngine;

public class GameScript_UI_Blueprint : MonoBehaviour 
{
    public static GameScript_UI_Blueprint instance;

    /// <summary>
    /// Index k of each five-element UI array belongs to blueprint star k+1, matching the loop in
    /// Check_UI_Btn_Blueprint.
    /// </summary>
    public UISprite[] Sprite_Btn_Buy_Blueprint = new UISprite[5];
    public UISprite[] Sprite_Btn_Buy_Blueprint_10x = new UISprite[5];
    public UILabel[] Label_Buy_Blueprint = new UILabel[5];
    public UILabel[] Label_Buy_Blueprint_10x = new UILabel[5];
    public GameObject OB_BP_BUY;
    public GameObject OB_BP_BUY_10X;

    public int buy_price_white_paper;
    public int buy_price_white_paper_10x;
    /// <summary>
    /// One price serves every star: buy_one_price and buy_ten_price are compared against each
    /// star's own material count.
    /// </summary>
    public int buy_one_price;
    public int buy_ten_price;

    /// <summary>
    /// Scratch caches filled by Check_UI_Btn_Blueprint: the material index for stars 1 to 5, and
    /// below, how much of each the player holds.
    /// </summary>
    int[] mat_index = new int[5];

    int[] mat_numb = new int[5];

    /// <summary>
    /// Results of the last buy_blueprint_10x, one entry per draw: duplicate flag (0 new, 1 already
    /// owned), weapon number and great flag.
    /// </summary>
    public int[] First_on = new int[10];
    public int[] Bp_Index = new int[10];
    public int[] Great_On = new int[10];

    void Awake()
    {
        instance = this;
    }

	void Start () 
    {
        Check_UI_Btn_Blueprint();
	}
	
   /// <summary>
   /// Labels read "price (owned)": with buy_one_price 10 and 7 owned the label shows "10 (7)", and
   /// the button is dimmed to alpha 0.3 because 10 &gt; 7.
   /// </summary>
   public void Check_UI_Btn_Blueprint()
    {
        mat_index[0] = DataBaseScript.instance.Get_Material_Index_Blueprint_Star(1);
        mat_index[1] = DataBaseScript.instance.Get_Material_Index_Blueprint_Star(2);
        mat_index[2] = DataBaseScript.instance.Get_Material_Index_Blueprint_Star(3);
        mat_index[3] = DataBaseScript.instance.Get_Material_Index_Blueprint_Star(4);
        mat_index[4] = DataBaseScript.instance.Get_Material_Index_Blueprint_Star(5);

        mat_numb[0] = GameScript_GSM.instance.Now_Material(mat_index[0]);
        mat_numb[1] = GameScript_GSM.instance.Now_Material(mat_index[1]);
        mat_numb[2] = GameScript_GSM.instance.Now_Material(mat_index[2]);
        mat_numb[3] = GameScript_GSM.instance.Now_Material(mat_index[3]);
        mat_numb[4] = GameScript_GSM.instance.Now_Material(mat_index[4]);

        for(int i=0;i<5;i++)
        {
            Label_Buy_Blueprint[i].text = "" + buy_one_price + " (" + mat_numb[i] + ")";
            Label_Buy_Blueprint_10x[i].text = "" + buy_ten_price + " ("+ mat_numb[i]+")";

            if (buy_one_price <= mat_numb[i]) { Sprite_Btn_Buy_Blueprint[i].alpha = 1.0f; }
            else { Sprite_Btn_Buy_Blueprint[i].alpha = 0.3f; }

            if (buy_ten_price <= mat_numb[i]) { Sprite_Btn_Buy_Blueprint_10x[i].alpha = 1.0f; }
            else { Sprite_Btn_Buy_Blueprint_10x[i].alpha = 0.3f; }
        }
    }

   /// <summary>
   /// Does nothing when gems fall short; otherwise one star draw grants one unit of that star's
   /// material.
   /// </summary>
   void buy_whitepaper()
   {
       if (GameScript_GSM.instance.Now_Gem() >= buy_price_white_paper)
       {
           GameScript_GSM.instance.Minus_Gem(buy_price_white_paper);


           int star_numb = DataBaseScript.instance.Get_Star_Draw_W_Paper();
           int mat_index = DataBaseScript.instance.Get_Material_Index_Blueprint_Star(star_numb);
           GameScript_GSM.instance.Plus_Material(mat_index, 1);


           GameScript_GSM.instance.PlayerData_Save();
           GameScript_UI.instance.toclose();
           // The popup is created only after saving and closing the UI; it gets the drawn star,
           // plus Great_On for star 3 or higher.
           GameObject PopUp_wp = Instantiate(OB_BP_BUY) as GameObject;
           PopUp_wp.SendMessage("Set_W_Paper_by_star", star_numb, SendMessageOptions.DontRequireReceiver);

           if(star_numb >= 3) 
           {
               PopUp_wp.SendMessage("Great_On", SendMessageOptions.DontRequireReceiver);
           }
       }
   }

   /// <summary>
   /// Ten independent draws share one save, and the popup receives the whole ten-element star array
   /// in one message.
   /// </summary>
   void buy_whitepaper_10x()
   {
       if (GameScript_GSM.instance.Now_Gem() >= buy_price_white_paper_10x)
       {
           GameScript_GSM.instance.Minus_Gem(buy_price_white_paper_10x);


           int[] star_numb = new int[10];
           for(int i = 0; i<10; i++)
           {
               star_numb[i] = DataBaseScript.instance.Get_Star_Draw_W_Paper();
               int mat_index = DataBaseScript.instance.Get_Material_Index_Blueprint_Star(star_numb[i]);
               GameScript_GSM.instance.Plus_Material(mat_index, 1);
           }

           GameScript_GSM.instance.PlayerData_Save();
           GameScript_UI.instance.toclose();
           GameObject PopUp_wp = Instantiate(OB_BP_BUY_10X) as GameObject;
           PopUp_wp.SendMessage("GETDATA_STAR", star_numb, SendMessageOptions.DontRequireReceiver);
       }
   }

   /// <summary>
   /// bp_draw_data[0] is the great flag (1 sends Great_On), and bp_draw_data[1] is the rarity that
   /// Get_Blueprint_Draw_End_by_rare turns into a weapon number.
   /// </summary>
   void buy_blueprint(int starnumb_)
   {
       int mat_index = DataBaseScript.instance.Get_Material_Index_Blueprint_Star(starnumb_);

       if (GameScript_GSM.instance.Now_Material(mat_index) >= buy_one_price)
       {
           GameScript_GSM.instance.Minus_Material(mat_index, buy_one_price);

           int[] bp_draw_data = DataBaseScript.instance.Get_Star_Draw_Blueprint(starnumb_);

           // firston stays 0 for a newly unlocked weapon and becomes 1 for one already owned,
           // which instead grants one unit of the material for star bp_draw_data[1].
           int firston = 0;
           int bp_number = DataBaseScript.instance.Get_Blueprint_Draw_End_by_rare(bp_draw_data[1]);
           if(!Singleton<DataManager>.Instance.gameData.Unlock_Weapon[bp_number])
           { 
               Singleton<DataManager>.Instance.gameData.Unlock_Weapon[bp_number] = true;
               firston = 0;
           }
           else
           {
               GameScript_GSM.instance.Plus_Material(DataBaseScript.instance.Get_Material_Index_Blueprint_Star(bp_draw_data[1]), 1);
               firston = 1;
           }
           GameScript_GSM.instance.PlayerData_Save();
           GameScript_UI.instance.toclose();

           int[] bp_index = new int[2];
           bp_index[0] = firston;
           bp_index[1] = bp_number;

           GameObject PopUp_BP_Amazing = Instantiate(OB_BP_BUY) as GameObject;
           PopUp_BP_Amazing.SendMessage("SetWeapon", bp_index, SendMessageOptions.DontRequireReceiver);

           if (bp_draw_data[0] == 1)
           {
               PopUp_BP_Amazing.SendMessage("Great_On", SendMessageOptions.DontRequireReceiver);
           }
       }
   }

   /// <summary>
   /// Ten draws for one buy_ten_price payment. An unlock made earlier in this loop counts as owned
   /// for later draws, so the same weapon twice gives one unlock and one material refund.
   /// </summary>
   void buy_blueprint_10x(int starnumb_)
   {
       int mat_index = DataBaseScript.instance.Get_Material_Index_Blueprint_Star(starnumb_);

       if (GameScript_GSM.instance.Now_Material(mat_index) >= buy_ten_price)
       {
           GameScript_GSM.instance.Minus_Material(mat_index, buy_ten_price);
           for(int i=0; i<10; i++)
           {
               int[] bp_draw_data = DataBaseScript.instance.Get_Star_Draw_Blueprint(starnumb_);

               int firston = 0;
               int bp_number = DataBaseScript.instance.Get_Blueprint_Draw_End_by_rare(bp_draw_data[1]);
               if (!Singleton<DataManager>.Instance.gameData.Unlock_Weapon[bp_number])
               {
                   Singleton<DataManager>.Instance.gameData.Unlock_Weapon[bp_number] = true;
                   firston = 0;
               }
               else
               {
                   GameScript_GSM.instance.Plus_Material(DataBaseScript.instance.Get_Material_Index_Blueprint_Star(bp_draw_data[1]), 1);
                   firston = 1;
               }
               First_on[i] = firston;
               Bp_Index[i] = bp_number;
               Great_On[i] = bp_draw_data[0]; Debug.Log("INDEX : " + Bp_Index[i]);
           }
           GameScript_GSM.instance.PlayerData_Save();
           GameScript_UI.instance.toclose();

           GameObject PopUp_BP_Amazing = Instantiate(OB_BP_BUY_10X) as GameObject;
           PopUp_BP_Amazing.SendMessage("GETDATA_FIRST_ON", First_on, SendMessageOptions.DontRequireReceiver);
           PopUp_BP_Amazing.SendMessage("GETDATA_BP_INDEX", Bp_Index, SendMessageOptions.DontRequireReceiver);
           PopUp_BP_Amazing.SendMessage("GETDATA_GREAT_ON", Great_On, SendMessageOptions.DontRequireReceiver );
       }
   }
}
