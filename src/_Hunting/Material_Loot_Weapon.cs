/*
 * Shows the weapon won in a hunt in a loot slot and redraws it on each enable, with the weapon's
 * icon, its star count and a frame color based on the stars.
 */
using UnityEngine;

public class Material_Loot_Weapon : MonoBehaviour {

    public int inven_numb;
    public UISprite Material_Icon;
    public UILabel Material_Numb;
    public UISprite[] Flame_Bg;

    public GameObject StarOb;

    public void SetUI_Weapon(int w_numb)
    {
        Material_Icon.spriteName = "g" + w_numb;

        int star_ = DataTableManager.Instance.refWeapons[w_numb].W_STAR;

        // DontRequireReceiver keeps this call from raising an error when StarOb has no SetStar
        // receiver.
        StarOb.SendMessage("SetStar", star_, SendMessageOptions.DontRequireReceiver);

        Flame_Bg[0].color = DataBaseScript.instance.Get_Color_Star(star_);
        Flame_Bg[1].color = DataBaseScript.instance.Get_Color_Star(star_);
    }

    void OnEnable()
    {
        SetUI();
    }

    void SetUI()
    {
        // When no weapon was gained, nothing is redrawn and the slot keeps whatever it showed
        // before.
        if (GameScript_Hunting.instance.weapon_get_bool == true)
        {
            SetUI_Weapon(GameScript_Hunting.instance.getweapon_index);
        }            
    }
}
