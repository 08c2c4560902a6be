/*
 * Shows one gained material in a loot slot and redraws it each time the slot is enabled, using the
 * hunting scripts' shared material counts and colors.
 */
using UnityEngine;

public class Material_Loot : MonoBehaviour {

    public int inven_numb;        
    public UISprite Material_Icon;  
    public UILabel Material_Numb; 
    public UISprite[] Flame_Bg; 

    public void SetUI_Material(int matnumb_)
    {
        Material_Icon.spriteName = "m_" + matnumb_;
        Material_Numb.text = "+" + GameScript_Hunting.instance.GET_MATERIAL[matnumb_];
        Flame_Bg[0].color = DataBaseScript.instance.Get_Color_Material(matnumb_);
        Flame_Bg[1].color = DataBaseScript.instance.Get_Color_Material(matnumb_);
    }
    
    void OnEnable()
    {
        SetUI();
    }

    void SetUI()
    {
        // inven_numb is a slot index, not a material number; the material number comes from
        // mat_ins_in, and then selects the icon, the count and the frame color.
        SetUI_Material(GameScript_UI_Hunting.instance.mat_ins_in[inven_numb]);
    }
}
