/*
 * Links the coupon plugin's result events to game rewards. Start registers the success and failure
 * handlers, tocou opens the coupon entry dialog, and the plugin later calls one of the two
 * handlers. On success, the reward quantity picks the reward: each listed value calls a fixed shop
 * purchase or skin grant, and any other value is added as gems and saved.
 */
using UnityEngine;

public class Coupon_Cymelix : MonoBehaviour {
	// Use this for initialization
	void Start () {
        
        // Plain assignment replaces any handler already set on these static events instead of
        // adding to it.
        IgaworksUnityAOS.IgaworksUnityPluginAOS.OnSendCouponSucceed
            = new IgaworksUnityAOS.IgaworksUnityPluginAOS.onSendCouponSucceed(mOnSendCouponSucceed);

        IgaworksUnityAOS.IgaworksUnityPluginAOS.OnSendCouponFailed
            = new IgaworksUnityAOS.IgaworksUnityPluginAOS.onSendCouponFailed(mOnSendCouponFailed);
    }
	
    // 쿠폰 발급 성공시 발생하는 이벤트 핸들러입니다.
    // 이벤트 결과를 이용해 앱 보상 처리를 할 수 있습니다.
    private void mOnSendCouponSucceed(string msg, int itemKey, string itemName, long quantity)
    {
        // The long quantity is narrowed to int before every comparison and before it is used as a
        // gem amount.
        int _get = (int)quantity;


        // Each listed quantity maps to one fixed reward; for example, 55000 calls BuySuccess(5).
        // 40000 and 450 both use index 12, but through Get_Skin and BuySuccess respectively.
        if(_get == 50000)
        {
            Shop_Script.instance.BuySuccess(4);
            return;
        }
        else if (_get == 55000)
        {
            Shop_Script.instance.BuySuccess(5);
            return;
        }
        else if (_get == 60000)
        {
            Shop_Script.instance.BuySuccess(6);
            return;
        }
        else if (_get == 65000)
        {
            Shop_Script.instance.BuySuccess(7);
            return;
        }
        else if (_get == 70000)
        {
            Shop_Script.instance.BuySuccess(8);
            return;
        }
        else if (_get == 75000)
        {
            Shop_Script.instance.BuySuccess(9);
            return;
        }
        else if (_get == 80000)
        {
            Shop_Script.instance.BuySuccess(10);
            return;
        }
        else if (_get == 85000)
        {
            Shop_Script.instance.BuySuccess(11);
            return;
        }
        else if (_get == 40000)
        {
            Shop_Script.instance.Get_Skin(12);
            return;
        }
        else if (_get == 450)
        {
            Shop_Script.instance.BuySuccess(12);
            return;
        }
        else if (_get == 50)
        {
            Shop_Script.instance.Get_Skin(24);
            return;
        }
        else if (_get == 150)
        {
            Shop_Script.instance.Get_Skin(25);
            return;
        }
        else if (_get == 250)
        {
            Shop_Script.instance.Get_Skin(26);
            return;
        }
        else if (_get == 350)
        {
            Shop_Script.instance.Get_Skin(27);
            return;
        }
        else
        {
            // Unlisted quantities count as gems; for example, 300 adds 300 gems, saves player
            // data, shows a message with the amount and plays sound 1.
            GameScript_GSM.instance.GetGem(_get);
            GameScript_GSM.instance.PlayerData_Save();
            EffectManager.instance.SystemMessage_Gem(_get + string.Empty, 0);
            EffectManager.instance.AudioPlay(1);
        }
    }

    // 쿠폰 발급 실패시 발생하는 이벤트 핸들러입니다.
    // 이벤트 결과를 이용해 실패 메시지 처리를 할 수 있습니다.
    private void mOnSendCouponFailed(string msg)
    {
        // The plugin's failure text is shown with an ERROR prefix.
        EffectManager.instance.SystemMessage("ERROR : " + msg, 2);
    }

    void tocou()
    {
        // 쿠폰 입력 화면을 표출합니다.
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Coupon.showCouponDialog (true);
        EffectManager.instance.AudioPlay(0);
    }

}
