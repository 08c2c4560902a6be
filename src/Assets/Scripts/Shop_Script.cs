/*
 * Runs the in-game shop: it starts Google Play billing through Prime31's GoogleIAB, credits store
 * purchases, and sells random skin and stone draws for gold, gems or skin tickets. Each paid draw
 * checks the balance, deducts it, draws results from DataBaseScript, writes them into the shared
 * DataManager game data, saves, closes the current UI, and spawns a result popup prefab that gets
 * the results through SendMessage. Skin results follow one rule throughout: the first copy sets
 * Skin_Bool and Skin_Book, and later copies raise Skin_Have. Store rewards go through BuySuccess,
 * which credits gems and items, counts the purchase in INAPP and refreshes the one-time-pack
 * buttons through CheckInAppBtn.
 */
using System;
using Prime31;
using UnityEngine;

public class Shop_Script : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start, so it stays null until this component's Start has run, and a second
	/// Shop_Script would replace it.
	/// </summary>
	public static Shop_Script instance;

	/// <summary>
	/// Gem cost of one BUY_SKIN draw; the check is &gt;=, so a balance equal to the price is
	/// enough.
	/// </summary>
	public int SKIN_PRICE;

	/// <summary>
	/// Gem cost charged by BUY_SKIN_11X for its 11 draws.
	/// </summary>
	public int SKIN_PRICE_11X;

	/// <summary>
	/// Gold cost of one BUY_SKIN_GOLD draw.
	/// </summary>
	public int SKIN_PRICE_GOLD;

	/// <summary>
	/// Gold cost charged by BUY_SKIN_GOLD_10X, which makes 11 draws.
	/// </summary>
	public int SKIN_PRICE_GOLD_11X;

	/// <summary>
	/// Gold cost charged by BUY_SKIN_GOLD_50X, which makes 55 draws.
	/// </summary>
	public int SKIN_PRICE_GOLD_55X;

	/// <summary>
	/// Gold cost charged by BUY_SKIN_GOLD_220X for 220 draws.
	/// </summary>
	public int SKIN_PRICE_GOLD_220X;

	/// <summary>
	/// Gem cost of one BUY_STONE draw.
	/// </summary>
	public int STONE_PRICE;

	/// <summary>
	/// Gem cost charged by BUY_STONE_11X for 11 draws.
	/// </summary>
	public int STONE_PRICE_11X;

	/// <summary>
	/// Gold cost of one BUY_STONE_GOLD draw.
	/// </summary>
	public int STONE_PRICE_GOLD;

	/// <summary>
	/// Gold cost charged by BUY_STONE_GOLD_10X, which makes 11 draws.
	/// </summary>
	public int STONE_PRICE_GOLD_11X;

	/// <summary>
	/// Gold cost charged by BUY_STONE_GOLD_220X for 220 draws.
	/// </summary>
	public int STONE_PRICE_GOLD_220X;

	/// <summary>
	/// Gem prices read by buy_ticket: index 0 uses OCC, 1 DEF, 2 BOR and 3 EVE, and each adds one
	/// of the matching GameScript_GSM ticket counters.
	/// </summary>
	public int OCC_TICKET_PRICE;

	public int DEF_TICKET_PRICE;

	public int BOR_TICKET_PRICE;

	public int EVE_TICKET_PRICE;

	/// <summary>
	/// The nine buy buttons pair in order with INAPP[4] through INAPP[12] in CheckInAppBtn; each is
	/// shown only while its count is zero.
	/// </summary>
	public GameObject BTN_ONEBUY_1;

	public GameObject BTN_ONEBUY_2;

	public GameObject BTN_ONEBUY_3;

	public GameObject BTN_ONEBUY_4;

	public GameObject BTN_ONEBUY_5;

	public GameObject BTN_ONEBUY_6;

	public GameObject BTN_ONEBUY_7;

	public GameObject BTN_ONEBUY_8;

	public GameObject BTN_ONEBUY_9;

	/// <summary>
	/// Markers shown in place of the matching buy button once its INAPP count is above zero.
	/// </summary>
	public GameObject BTN_ONEBUY_1_BUYED;

	public GameObject BTN_ONEBUY_2_BUYED;

	public GameObject BTN_ONEBUY_3_BUYED;

	public GameObject BTN_ONEBUY_4_BUYED;

	public GameObject BTN_ONEBUY_5_BUYED;

	public GameObject BTN_ONEBUY_6_BUYED;

	public GameObject BTN_ONEBUY_7_BUYED;

	public GameObject BTN_ONEBUY_8_BUYED;

	public GameObject BTN_ONEBUY_9_BUYED;

	/// <summary>
	/// Popup for single skin results from the free, gold, gem and ticket draws; it gets the skin
	/// index through SetWeapon.
	/// </summary>
	public GameObject OB_SKIN_BUY;

	/// <summary>
	/// Popup for the 11-draw gold and gem results, sent the 11-entry array through SetWeapon_10x.
	/// </summary>
	public GameObject OB_SKIN_BUY_10X;

	/// <summary>
	/// Popup for the 55-draw gold result, sent through SetWeapon_50x.
	/// </summary>
	public GameObject OB_SKIN_BUY_50X;

	/// <summary>
	/// Popup for the 220-draw gold result, sent through SetWeapon_220x.
	/// </summary>
	public GameObject OB_SKIN_BUY_220X;

	public GameObject OB_SKIN_BUY_SUCCESS;

	/// <summary>
	/// BUY_SKIN_MIX picks between this prefab and OB_SKIN_MIX_SUCCESS by its SUCCESS_ argument.
	/// </summary>
	public GameObject OB_SKIN_MIX;

	public GameObject OB_SKIN_MIX_SUCCESS;

	/// <summary>
	/// The batch mix popups get both the drawn skins and the per-draw success values.
	/// </summary>
	public GameObject OB_SKIN_MIX_5X;

	public GameObject OB_SKIN_MIX_11X;

	/// <summary>
	/// BUY_SKIN_MIX_55X picks this prefab or the FAST one by the DRAW_OPTION player preference.
	/// </summary>
	public GameObject OB_SKIN_MIX_55X;

	public GameObject OB_SKIN_MIX_55X_FAST;

	/// <summary>
	/// OB_STONE_BUY gets one two-entry draw through GetNum_; the 10X popup gets index and amount
	/// arrays, and the 220X popup gets only indices.
	/// </summary>
	public GameObject OB_STONE_BUY;

	public GameObject OB_STONE_BUY_10X;

	public GameObject OB_STONE_BUY_220X;

	/// <summary>
	/// When true, purchase_inapp skips the billing call and credits the item at once through
	/// BuySuccess.
	/// </summary>
	public bool OfflineMode;

	/// <summary>
	/// Sets the static instance, starts billing with the license key, queries the 13 products, then
	/// shows saved pack purchases on the buttons.
	/// </summary>
	private void Start()
	{
		instance = this;
		string key = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
		// Billing is started before queryInventory, which needs an initialised billing connection.
		GoogleIAB.init(key);
		// The order of these product ids matches the indices 0 to 12 in purchase_inapp, BuySuccess
		// and the INAPP counters.
		string[] skus = new string[13]
		{
			"com.cymelix.gsu.gempack1", "com.cymelix.gsu.gempack2", "com.cymelix.gsu.gempack3", "com.cymelix.gsu.gempack4", "com.cymelix.gsu.pk1", "com.cymelix.gsu.pk2", "com.cymelix.gsu.pk3", "com.cymelix.gsu.pk4", "com.cymelix.gsu.pk5", "com.cymelix.gsu.pk6",
			"com.cymelix.gsu.pk7", "com.cymelix.gsu.pk8", "com.cymelix.gsu.pk9"
		};
		GoogleIAB.queryInventory(skus);
		// Reads the saved INAPP counts so the pack buttons show earlier purchases as soon as the
		// shop loads.
		CheckInAppBtn();
	}

	/// <summary>
	/// Sets every pack button from INAPP[4] to INAPP[12]; both objects of a pair are set in each
	/// branch, so calling it again after a purchase flips the pair cleanly. INAPP must have at
	/// least 13 entries.
	/// </summary>
	private void CheckInAppBtn()
	{
		if (Singleton<DataManager>.Instance.gameData.INAPP[4] > 0)
		{
			BTN_ONEBUY_1.SetActive(false);
			BTN_ONEBUY_1_BUYED.SetActive(true);
		}
		else
		{
			BTN_ONEBUY_1.SetActive(true);
			BTN_ONEBUY_1_BUYED.SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.INAPP[5] > 0)
		{
			BTN_ONEBUY_2.SetActive(false);
			BTN_ONEBUY_2_BUYED.SetActive(true);
		}
		else
		{
			BTN_ONEBUY_2.SetActive(true);
			BTN_ONEBUY_2_BUYED.SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.INAPP[6] > 0)
		{
			BTN_ONEBUY_3.SetActive(false);
			BTN_ONEBUY_3_BUYED.SetActive(true);
		}
		else
		{
			BTN_ONEBUY_3.SetActive(true);
			BTN_ONEBUY_3_BUYED.SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.INAPP[7] > 0)
		{
			BTN_ONEBUY_4.SetActive(false);
			BTN_ONEBUY_4_BUYED.SetActive(true);
		}
		else
		{
			BTN_ONEBUY_4.SetActive(true);
			BTN_ONEBUY_4_BUYED.SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.INAPP[8] > 0)
		{
			BTN_ONEBUY_5.SetActive(false);
			BTN_ONEBUY_5_BUYED.SetActive(true);
		}
		else
		{
			BTN_ONEBUY_5.SetActive(true);
			BTN_ONEBUY_5_BUYED.SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.INAPP[9] > 0)
		{
			BTN_ONEBUY_6.SetActive(false);
			BTN_ONEBUY_6_BUYED.SetActive(true);
		}
		else
		{
			BTN_ONEBUY_6.SetActive(true);
			BTN_ONEBUY_6_BUYED.SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.INAPP[10] > 0)
		{
			BTN_ONEBUY_7.SetActive(false);
			BTN_ONEBUY_7_BUYED.SetActive(true);
		}
		else
		{
			BTN_ONEBUY_7.SetActive(true);
			BTN_ONEBUY_7_BUYED.SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.INAPP[11] > 0)
		{
			BTN_ONEBUY_8.SetActive(false);
			BTN_ONEBUY_8_BUYED.SetActive(true);
		}
		else
		{
			BTN_ONEBUY_8.SetActive(true);
			BTN_ONEBUY_8_BUYED.SetActive(false);
		}
		if (Singleton<DataManager>.Instance.gameData.INAPP[12] > 0)
		{
			BTN_ONEBUY_9.SetActive(false);
			BTN_ONEBUY_9_BUYED.SetActive(true);
		}
		else
		{
			BTN_ONEBUY_9.SetActive(true);
			BTN_ONEBUY_9_BUYED.SetActive(false);
		}
	}

	/// <summary>
	/// Turns a product index into its store purchase; online, an index outside 0 to 12 matches no
	/// case and does nothing.
	/// </summary>
	private void purchase_inapp(int i)
	{
		if (!OfflineMode)
		{
			switch (i)
			{
			case 0:
				GoogleIAB.purchaseProduct("com.cymelix.gsu.gempack1");
				break;
			case 1:
				GoogleIAB.purchaseProduct("com.cymelix.gsu.gempack2");
				break;
			case 2:
				GoogleIAB.purchaseProduct("com.cymelix.gsu.gempack3");
				break;
			case 3:
				GoogleIAB.purchaseProduct("com.cymelix.gsu.gempack4");
				break;
			case 4:
				GoogleIAB.purchaseProduct("com.cymelix.gsu.pk1");
				break;
			case 5:
				GoogleIAB.purchaseProduct("com.cymelix.gsu.pk2");
				break;
			case 6:
				GoogleIAB.purchaseProduct("com.cymelix.gsu.pk3");
				break;
			case 7:
				GoogleIAB.purchaseProduct("com.cymelix.gsu.pk4");
				break;
			case 8:
				GoogleIAB.purchaseProduct("com.cymelix.gsu.pk5");
				break;
			case 9:
				GoogleIAB.purchaseProduct("com.cymelix.gsu.pk6");
				break;
			case 10:
				GoogleIAB.purchaseProduct("com.cymelix.gsu.pk7");
				break;
			case 11:
				GoogleIAB.purchaseProduct("com.cymelix.gsu.pk8");
				break;
			case 12:
				GoogleIAB.purchaseProduct("com.cymelix.gsu.pk9");
				break;
			}
		}
		else
		{
			// Offline, any index reaches BuySuccess; one with no case there still gets GetGem(0)
			// and an INAPP increment.
			BuySuccess(i);
		}
	}

	private void FakeInApp()
	{
		EffectManager.instance.SystemMessage("ERROR 707", 1);
	}

	/// <summary>
	/// Grants the given skin directly under the first-copy/duplicate rule, then shows a message,
	/// plays a sound, saves and closes the UI; it spawns no popup and does not refresh the lobby
	/// hero.
	/// </summary>
	public void Get_Skin(int numb_)
	{
		if (!Singleton<DataManager>.Instance.gameData.Skin_Bool[numb_])
		{
			Singleton<DataManager>.Instance.gameData.Skin_Bool[numb_] = true;
			Singleton<DataManager>.Instance.gameData.Skin_Book[numb_] = true;
		}
		else
		{
			Singleton<DataManager>.Instance.gameData.Skin_Have[numb_]++;
		}
		EffectManager.instance.SystemMessage("GET SKIN", 9);
		EffectManager.instance.AudioPlay(1);
		GameScript_GSM.instance.PlayerData_Save();
		GameScript_UI.instance.toclose();
	}

	/// <summary>
	/// Credits store product itemnum: the switch sets num, the gem amount given after the switch,
	/// and grants any extra items, so gem packs 0 to 3 give 220, 600, 2600 and 7500 gems.
	/// </summary>
	public void BuySuccess(int itemnum)
	{
		int num = 0;
		switch (itemnum)
		{
		case 0:
			num = 220;
			// Concatenating with an empty string turns num into its text, such as "220", for the
			// gem message.
			EffectManager.instance.SystemMessage_Gem(string.Concat(num, string.Empty), 0);
			break;
		case 1:
			num = 600;
			EffectManager.instance.SystemMessage_Gem(string.Concat(num, string.Empty), 0);
			break;
		case 2:
			num = 2600;
			EffectManager.instance.SystemMessage_Gem(string.Concat(num, string.Empty), 0);
			break;
		case 3:
			num = 7500;
			EffectManager.instance.SystemMessage_Gem(string.Concat(num, string.Empty), 0);
			break;
		case 4:
			// Index 4 leaves num at 0, so it gives no gems; it shows a message built from language
			// entries 470 and 268, and its purchase count is what hides the banner below.
			EffectManager.instance.SystemMessage(DataTableManager.Instance.GetLanguageData(470) + " " + DataTableManager.Instance.GetLanguageData(268), 9);
			break;
		case 5:
			num = 1000;
			EffectManager.instance.SystemMessage_Gem(string.Concat(num, string.Empty), 0);
			break;
		case 6:
			num = 6000;
			EffectManager.instance.SystemMessage_Gem(string.Concat(num, string.Empty), 0);
			break;
		case 7:
			num = 20000;
			EffectManager.instance.SystemMessage_Gem(string.Concat(num, string.Empty), 0);
			break;
		case 8:
			num = 2000;
			// Index 8 gives 2000 gems, 10 skin tickets and skin 11, or an extra copy of skin 11 if
			// it is already owned.
			Singleton<DataManager>.Instance.gameData.Skin_Ticket += 10;
			if (!Singleton<DataManager>.Instance.gameData.Skin_Bool[11])
			{
				Singleton<DataManager>.Instance.gameData.Skin_Bool[11] = true;
				Singleton<DataManager>.Instance.gameData.Skin_Book[11] = true;
			}
			else
			{
				Singleton<DataManager>.Instance.gameData.Skin_Have[11]++;
			}
			EffectManager.instance.SystemMessage_Package(0);
			break;
		case 9:
			num = 2000;
			// Index 9 gives 2000 gems plus materials 25 to 29 in amounts 20, 10, 7, 5 and 3.
			GameScript_GSM.instance.Plus_Material(25, 20);
			GameScript_GSM.instance.Plus_Material(26, 10);
			GameScript_GSM.instance.Plus_Material(27, 7);
			GameScript_GSM.instance.Plus_Material(28, 5);
			GameScript_GSM.instance.Plus_Material(29, 3);
			EffectManager.instance.SystemMessage_Package(1);
			break;
		case 10:
			num = 2000;
			// Index 10 gives 2000 gems and 1,000,000 gold.
			GameScript_GSM.instance.GetGold(1000000);
			EffectManager.instance.SystemMessage_Package(2);
			break;
		case 11:
			num = 2000;
			// Index 11 gives 2000 gems and 2000 of material 35.
			GameScript_GSM.instance.Plus_Material(35, 2000);
			EffectManager.instance.SystemMessage_Package(3);
			break;
		case 12:
			// Index 12 gives 100 gems, 50,000 gold, 5 of material 25 and skin 6 under the usual
			// first-copy rule.
			num = 100;
			GameScript_GSM.instance.GetGold(50000);
			GameScript_GSM.instance.Plus_Material(25, 5);
			if (!Singleton<DataManager>.Instance.gameData.Skin_Bool[6])
			{
				Singleton<DataManager>.Instance.gameData.Skin_Bool[6] = true;
				Singleton<DataManager>.Instance.gameData.Skin_Book[6] = true;
			}
			else
			{
				Singleton<DataManager>.Instance.gameData.Skin_Have[6]++;
			}
			EffectManager.instance.SystemMessage_Package(4);
			break;
		}
		// Runs after every case, so each package's gem part is credited here and not inside the
		// switch.
		GameScript_GSM.instance.GetGem(num);
		// Counts repeat purchases; CheckInAppBtn only asks whether a count is above zero.
		Singleton<DataManager>.Instance.gameData.INAPP[itemnum]++;
		EffectManager.instance.AudioPlay(1);
		// Checked after the increment, so buying index 4 hides the banner at once and every later
		// purchase hides it again.
		if (Singleton<DataManager>.Instance.gameData.INAPP[4] > 0)
		{
			AdMobAndroid.hideBanner(true);
		}
		// Saves before the buttons are refreshed and the UI closes, so the reward and the count
		// are stored together.
		GameScript_GSM.instance.PlayerData_Save();
		CheckInAppBtn();
		GameScript_UI.instance.toclose();
	}

	/// <summary>
	/// Costs nothing and checks nothing; it draws with argument 0, like the gold draws, and unlike
	/// them it does no cloud save.
	/// </summary>
	public void BUY_SKIN_FREE()
	{
		int skin_numb = DataBaseScript.instance.Get_Skin_Draw_End(0);
		if (!Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_numb])
		{
			Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_numb] = true;
			Singleton<DataManager>.Instance.gameData.Skin_Book[skin_numb] = true;
		}
		else
		{
			Singleton<DataManager>.Instance.gameData.Skin_Have[skin_numb]++;
		}
		GameScript_GSM.instance.PlayerData_Save();
		GameScript_UI.instance.toclose();
		GameObject PopUp_Skin = UnityEngine.Object.Instantiate(OB_SKIN_BUY);
		// DontRequireReceiver lets the message pass without error if the popup has no SetWeapon
		// handler.
		PopUp_Skin.SendMessage("SetWeapon", skin_numb, SendMessageOptions.DontRequireReceiver);
		// Refreshes the lobby hero after the skin data changes so new ownership counts apply
		// there.
		Player_Hero_Lobby.instance.SetPlayerData();
		Player_Hero_Lobby.instance.Ult_Setting();
	}

	/// <summary>
	/// Draws one skin with STAR_NUMB_ as the draw argument; SUCCESS_ only picks the popup, with 0
	/// giving OB_SKIN_MIX and any other value the success popup.
	/// </summary>
	public void BUY_SKIN_MIX(int STAR_NUMB_, int SUCCESS_)
	{
		int skin_numb = DataBaseScript.instance.Get_Skin_Draw_End_by_rare(STAR_NUMB_);
		if (!Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_numb])
		{
			Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_numb] = true;
			Singleton<DataManager>.Instance.gameData.Skin_Book[skin_numb] = true;
		}
		else
		{
			Singleton<DataManager>.Instance.gameData.Skin_Have[skin_numb]++;
		}
		GameScript_GSM.instance.PlayerData_Save();
		GameScript_UI.instance.toclose();
		if (SUCCESS_ == 0)
		{
			GameObject PopUp_Skin = UnityEngine.Object.Instantiate(OB_SKIN_MIX);
			PopUp_Skin.SendMessage("SetWeapon", skin_numb, SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			GameObject PopUp_Skin = UnityEngine.Object.Instantiate(OB_SKIN_MIX_SUCCESS);
			PopUp_Skin.SendMessage("SetWeapon", skin_numb, SendMessageOptions.DontRequireReceiver);
		}
		Player_Hero_Lobby.instance.SetPlayerData();
		Player_Hero_Lobby.instance.Ult_Setting();
		// Like the paid draws, this ends with a cloud save after the local save and the lobby
		// refresh.
		Singleton<DataManager>.Instance.SaveData_Cloud();
	}

	/// <summary>
	/// Each of the 5 draws gets its own value from Get_Skin_Mix_Success, added to STAR_NUMB_ before
	/// drawing: with STAR_NUMB_ 3, a value of 1 draws with argument 4 and a value of 0 with
	/// argument 3.
	/// </summary>
	public void BUY_SKIN_MIX_5X(int STAR_NUMB_)
	{
		// Both arrays are filled index by index, so mix_success[i] belongs to skin_draw[i] when
		// the popup pairs them.
		int[] mix_success = new int[5];
		int[] skin_draw = new int[5];
		for (int i = 0; i < 5; i++)
		{
			mix_success[i] = DataBaseScript.instance.Get_Skin_Mix_Success(STAR_NUMB_);
			skin_draw[i] = DataBaseScript.instance.Get_Skin_Draw_End_by_rare(STAR_NUMB_ + mix_success[i]);
			if (!Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_draw[i]])
			{
				Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_draw[i]] = true;
				Singleton<DataManager>.Instance.gameData.Skin_Book[skin_draw[i]] = true;
			}
			else
			{
				Singleton<DataManager>.Instance.gameData.Skin_Have[skin_draw[i]]++;
			}
		}
		GameScript_GSM.instance.PlayerData_Save();
		GameScript_UI.instance.toclose();
		GameObject PopUp_Skin = UnityEngine.Object.Instantiate(OB_SKIN_MIX_5X);
		// The popup gets the skins first and then the success values, as two separate messages.
		PopUp_Skin.SendMessage("SetWeapon_5x", skin_draw, SendMessageOptions.DontRequireReceiver);
		PopUp_Skin.SendMessage("Set_Skin_Great", mix_success, SendMessageOptions.DontRequireReceiver);
		Player_Hero_Lobby.instance.SetPlayerData();
		Player_Hero_Lobby.instance.Ult_Setting();
		Singleton<DataManager>.Instance.SaveData_Cloud();
	}

	/// <summary>
	/// Same as BUY_SKIN_MIX_5X with 11 draws; the popup still gets the SetWeapon_5x message name,
	/// with 11 entries.
	/// </summary>
	public void BUY_SKIN_MIX_11X(int STAR_NUMB_)
	{
		int[] mix_success = new int[11];
		int[] skin_draw = new int[11];
		for (int i = 0; i < 11; i++)
		{
			mix_success[i] = DataBaseScript.instance.Get_Skin_Mix_Success(STAR_NUMB_);
			skin_draw[i] = DataBaseScript.instance.Get_Skin_Draw_End_by_rare(STAR_NUMB_ + mix_success[i]);
			if (!Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_draw[i]])
			{
				Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_draw[i]] = true;
				Singleton<DataManager>.Instance.gameData.Skin_Book[skin_draw[i]] = true;
			}
			else
			{
				Singleton<DataManager>.Instance.gameData.Skin_Have[skin_draw[i]]++;
			}
		}
		GameScript_GSM.instance.PlayerData_Save();
		GameScript_UI.instance.toclose();
		GameObject PopUp_Skin = UnityEngine.Object.Instantiate(OB_SKIN_MIX_11X);
		PopUp_Skin.SendMessage("SetWeapon_5x", skin_draw, SendMessageOptions.DontRequireReceiver);
		PopUp_Skin.SendMessage("Set_Skin_Great", mix_success, SendMessageOptions.DontRequireReceiver);
		Player_Hero_Lobby.instance.SetPlayerData();
		Player_Hero_Lobby.instance.Ult_Setting();
		Singleton<DataManager>.Instance.SaveData_Cloud();
	}

	/// <summary>
	/// Same draw loop with 55 draws; only the skins are sent to either popup, not the success
	/// values.
	/// </summary>
	public void BUY_SKIN_MIX_55X(int STAR_NUMB_)
	{
		int[] mix_success = new int[55];
		int[] skin_draw = new int[55];
		for (int i = 0; i < 55; i++)
		{
			mix_success[i] = DataBaseScript.instance.Get_Skin_Mix_Success(STAR_NUMB_);
			skin_draw[i] = DataBaseScript.instance.Get_Skin_Draw_End_by_rare(STAR_NUMB_ + mix_success[i]);
			if (!Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_draw[i]])
			{
				Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_draw[i]] = true;
				Singleton<DataManager>.Instance.gameData.Skin_Book[skin_draw[i]] = true;
			}
			else
			{
				Singleton<DataManager>.Instance.gameData.Skin_Have[skin_draw[i]]++;
			}
		}
		GameScript_GSM.instance.PlayerData_Save();
		GameScript_UI.instance.toclose();
		// PlayerPrefs.GetInt gives 0 when DRAW_OPTION has never been set, so the standard popup is
		// the default and any other value picks the FAST popup.
		if (PlayerPrefs.GetInt("DRAW_OPTION") == 0)
		{
			GameObject PopUp_Skin = UnityEngine.Object.Instantiate(OB_SKIN_MIX_55X);
			PopUp_Skin.SendMessage("SetWeapon_50x", skin_draw, SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			GameObject PopUp_Skin = UnityEngine.Object.Instantiate(OB_SKIN_MIX_55X_FAST);
			PopUp_Skin.SendMessage("SetWeapon_220x", skin_draw, SendMessageOptions.DontRequireReceiver);
		}
		Player_Hero_Lobby.instance.SetPlayerData();
		Player_Hero_Lobby.instance.Ult_Setting();
		Singleton<DataManager>.Instance.SaveData_Cloud();
	}

	/// <summary>
	/// Gold is deducted before the draw; with too little gold nothing happens and no message is
	/// shown.
	/// </summary>
	public void BUY_SKIN_GOLD()
	{
		if (GameScript_GSM.instance.Now_Gold() >= SKIN_PRICE_GOLD)
		{
			GameScript_GSM.instance.Minus_Gold(SKIN_PRICE_GOLD);
			int skin_numb = DataBaseScript.instance.Get_Skin_Draw_End(0);
			if (!Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_numb])
			{
				Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_numb] = true;
				Singleton<DataManager>.Instance.gameData.Skin_Book[skin_numb] = true;
			}
			else
			{
				Singleton<DataManager>.Instance.gameData.Skin_Have[skin_numb]++;
			}
			GameScript_GSM.instance.PlayerData_Save();
			GameScript_UI.instance.toclose();
			GameObject PopUp_Skin = UnityEngine.Object.Instantiate(OB_SKIN_BUY);
			PopUp_Skin.SendMessage("SetWeapon", skin_numb, SendMessageOptions.DontRequireReceiver);
			Player_Hero_Lobby.instance.SetPlayerData();
			Player_Hero_Lobby.instance.Ult_Setting();
			Singleton<DataManager>.Instance.SaveData_Cloud();
		}
	}

	/// <summary>
	/// Charges SKIN_PRICE_GOLD_11X for 11 separate draws with argument 0; a skin drawn twice in one
	/// batch is unlocked by the first draw and raises Skin_Have on the second.
	/// </summary>
	public void BUY_SKIN_GOLD_10X()
	{
		if (GameScript_GSM.instance.Now_Gold() >= SKIN_PRICE_GOLD_11X)
		{
			GameScript_GSM.instance.Minus_Gold(SKIN_PRICE_GOLD_11X);
			int[] skin_draw = new int[11];
			for (int i = 0; i < 11; i++)
			{
				skin_draw[i] = DataBaseScript.instance.Get_Skin_Draw_End(0);
				if (!Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_draw[i]])
				{
					Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_draw[i]] = true;
					Singleton<DataManager>.Instance.gameData.Skin_Book[skin_draw[i]] = true;
				}
				else
				{
					Singleton<DataManager>.Instance.gameData.Skin_Have[skin_draw[i]]++;
				}
			}
			GameScript_GSM.instance.PlayerData_Save();
			GameScript_UI.instance.toclose();
			GameObject PopUp_Skin = UnityEngine.Object.Instantiate(OB_SKIN_BUY_10X);
			PopUp_Skin.SendMessage("SetWeapon_10x", skin_draw, SendMessageOptions.DontRequireReceiver);
			Player_Hero_Lobby.instance.SetPlayerData();
			Player_Hero_Lobby.instance.Ult_Setting();
			Singleton<DataManager>.Instance.SaveData_Cloud();
		}
	}

	/// <summary>
	/// Same as the 11-draw gold purchase, but with 55 draws and the 55-entry popup.
	/// </summary>
	public void BUY_SKIN_GOLD_50X()
	{
		if (GameScript_GSM.instance.Now_Gold() >= SKIN_PRICE_GOLD_55X)
		{
			GameScript_GSM.instance.Minus_Gold(SKIN_PRICE_GOLD_55X);
			int[] skin_draw = new int[55];
			for (int i = 0; i < 55; i++)
			{
				skin_draw[i] = DataBaseScript.instance.Get_Skin_Draw_End(0);
				if (!Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_draw[i]])
				{
					Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_draw[i]] = true;
					Singleton<DataManager>.Instance.gameData.Skin_Book[skin_draw[i]] = true;
				}
				else
				{
					Singleton<DataManager>.Instance.gameData.Skin_Have[skin_draw[i]]++;
				}
			}
			GameScript_GSM.instance.PlayerData_Save();
			GameScript_UI.instance.toclose();
			GameObject PopUp_Skin = UnityEngine.Object.Instantiate(OB_SKIN_BUY_50X);
			PopUp_Skin.SendMessage("SetWeapon_50x", skin_draw, SendMessageOptions.DontRequireReceiver);
			Player_Hero_Lobby.instance.SetPlayerData();
			Player_Hero_Lobby.instance.Ult_Setting();
			Singleton<DataManager>.Instance.SaveData_Cloud();
		}
	}

	/// <summary>
	/// Same pattern with 220 draws; the array size, the loop bound and the popup's SetWeapon_220x
	/// handler must agree.
	/// </summary>
	public void BUY_SKIN_GOLD_220X()
	{
		if (GameScript_GSM.instance.Now_Gold() >= SKIN_PRICE_GOLD_220X)
		{
			GameScript_GSM.instance.Minus_Gold(SKIN_PRICE_GOLD_220X);
			int[] skin_draw = new int[220];
			for (int i = 0; i < 220; i++)
			{
				skin_draw[i] = DataBaseScript.instance.Get_Skin_Draw_End(0);
				if (!Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_draw[i]])
				{
					Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_draw[i]] = true;
					Singleton<DataManager>.Instance.gameData.Skin_Book[skin_draw[i]] = true;
				}
				else
				{
					Singleton<DataManager>.Instance.gameData.Skin_Have[skin_draw[i]]++;
				}
			}
			GameScript_GSM.instance.PlayerData_Save();
			GameScript_UI.instance.toclose();
			GameObject PopUp_Skin = UnityEngine.Object.Instantiate(OB_SKIN_BUY_220X);
			PopUp_Skin.SendMessage("SetWeapon_220x", skin_draw, SendMessageOptions.DontRequireReceiver);
			Player_Hero_Lobby.instance.SetPlayerData();
			Player_Hero_Lobby.instance.Ult_Setting();
			Singleton<DataManager>.Instance.SaveData_Cloud();
		}
	}

	/// <summary>
	/// Gem draw: it uses draw argument 1, where the gold and free draws use 0.
	/// </summary>
	public void BUY_SKIN()
	{
		if (GameScript_GSM.instance.Now_Gem() >= SKIN_PRICE)
		{
			GameScript_GSM.instance.Minus_Gem(SKIN_PRICE);
			int skin_numb = DataBaseScript.instance.Get_Skin_Draw_End(1);
			if (!Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_numb])
			{
				Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_numb] = true;
				Singleton<DataManager>.Instance.gameData.Skin_Book[skin_numb] = true;
			}
			else
			{
				Singleton<DataManager>.Instance.gameData.Skin_Have[skin_numb]++;
			}
			GameScript_GSM.instance.PlayerData_Save();
			GameScript_UI.instance.toclose();
			GameObject PopUp_Skin = UnityEngine.Object.Instantiate(OB_SKIN_BUY);
			PopUp_Skin.SendMessage("SetWeapon", skin_numb, SendMessageOptions.DontRequireReceiver);
			Player_Hero_Lobby.instance.SetPlayerData();
			Player_Hero_Lobby.instance.Ult_Setting();
			Singleton<DataManager>.Instance.SaveData_Cloud();
		}
	}

	/// <summary>
	/// Spends one Skin_Ticket, which BuySuccess index 8 grants in tens, and draws with the same
	/// argument 1 as the gem draw.
	/// </summary>
	public void BUY_SKIN_TICKET()
	{
		if (Singleton<DataManager>.Instance.gameData.Skin_Ticket >= 1)
		{
			Singleton<DataManager>.Instance.gameData.Skin_Ticket--;
			int skin_numb = DataBaseScript.instance.Get_Skin_Draw_End(1);
			if (!Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_numb])
			{
				Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_numb] = true;
				Singleton<DataManager>.Instance.gameData.Skin_Book[skin_numb] = true;
			}
			else
			{
				Singleton<DataManager>.Instance.gameData.Skin_Have[skin_numb]++;
			}
			GameScript_GSM.instance.PlayerData_Save();
			GameScript_UI.instance.toclose();
			GameObject PopUp_Skin = UnityEngine.Object.Instantiate(OB_SKIN_BUY);
			PopUp_Skin.SendMessage("SetWeapon", skin_numb, SendMessageOptions.DontRequireReceiver);
			Player_Hero_Lobby.instance.SetPlayerData();
			Player_Hero_Lobby.instance.Ult_Setting();
			Singleton<DataManager>.Instance.SaveData_Cloud();
		}
	}

	/// <summary>
	/// Charges SKIN_PRICE_11X gems once for 11 draws with argument 1.
	/// </summary>
	public void BUY_SKIN_11X()
	{
		if (GameScript_GSM.instance.Now_Gem() >= SKIN_PRICE_11X)
		{
			GameScript_GSM.instance.Minus_Gem(SKIN_PRICE_11X);
			int[] skin_draw = new int[11];
			for (int i = 0; i < 11; i++)
			{
				skin_draw[i] = DataBaseScript.instance.Get_Skin_Draw_End(1);
				if (!Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_draw[i]])
				{
					Singleton<DataManager>.Instance.gameData.Skin_Bool[skin_draw[i]] = true;
					Singleton<DataManager>.Instance.gameData.Skin_Book[skin_draw[i]] = true;
				}
				else
				{
					Singleton<DataManager>.Instance.gameData.Skin_Have[skin_draw[i]]++;
				}
			}
			GameScript_GSM.instance.PlayerData_Save();
			GameScript_UI.instance.toclose();
			GameObject PopUp_Skin = UnityEngine.Object.Instantiate(OB_SKIN_BUY_10X);
			PopUp_Skin.SendMessage("SetWeapon_10x", skin_draw, SendMessageOptions.DontRequireReceiver);
			Player_Hero_Lobby.instance.SetPlayerData();
			Player_Hero_Lobby.instance.Ult_Setting();
			Singleton<DataManager>.Instance.SaveData_Cloud();
		}
	}

	/// <summary>
	/// Get_Stone_Draw_End gives a pair: entry 0 is passed to Plus_Material as the material index
	/// and entry 1 as the amount; the whole pair then goes to the popup.
	/// </summary>
	public void BUY_STONE_GOLD()
	{
		if (GameScript_GSM.instance.Now_Gold() >= STONE_PRICE_GOLD)
		{
			GameScript_GSM.instance.Minus_Gold(STONE_PRICE_GOLD);
			int[] stone_draw = DataBaseScript.instance.Get_Stone_Draw_End(0);
			GameScript_GSM.instance.Plus_Material(stone_draw[0], stone_draw[1]);
			GameScript_GSM.instance.PlayerData_Save();
			GameScript_UI.instance.toclose();
			GameObject PopUp_Stone = UnityEngine.Object.Instantiate(OB_STONE_BUY);
			PopUp_Stone.SendMessage("GetNum_", stone_draw, SendMessageOptions.DontRequireReceiver);
			Singleton<DataManager>.Instance.SaveData_Cloud();
		}
	}

	/// <summary>
	/// Each of the 220 draws is credited as soon as it is drawn; the popup gets only the material
	/// indices.
	/// </summary>
	public void BUY_STONE_GOLD_220X()
	{
		if (GameScript_GSM.instance.Now_Gold() >= STONE_PRICE_GOLD_220X)
		{
			GameScript_GSM.instance.Minus_Gold(STONE_PRICE_GOLD_220X);
			int[] stone_index = new int[220];
			int[] stone_numb = new int[220];
			for (int i = 0; i < 220; i++)
			{
				// The new two-entry array is replaced at once by the array returned on the next
				// line.
				int[] stone_draw = new int[2];
				stone_draw = DataBaseScript.instance.Get_Stone_Draw_End(0);
				GameScript_GSM.instance.Plus_Material(stone_draw[0], stone_draw[1]);
				stone_index[i] = stone_draw[0];
				stone_numb[i] = stone_draw[1];
			}
			GameScript_GSM.instance.PlayerData_Save();
			GameScript_UI.instance.toclose();
			GameObject PopUp_Stone = UnityEngine.Object.Instantiate(OB_STONE_BUY_220X);
			PopUp_Stone.SendMessage("SetStone_220x", stone_index, SendMessageOptions.DontRequireReceiver);
			Singleton<DataManager>.Instance.SaveData_Cloud();
		}
	}

	/// <summary>
	/// Eleven gold stone draws with argument 0; indices and amounts go to the popup as two messages
	/// in that order.
	/// </summary>
	public void BUY_STONE_GOLD_10X()
	{
		if (GameScript_GSM.instance.Now_Gold() >= STONE_PRICE_GOLD_11X)
		{
			GameScript_GSM.instance.Minus_Gold(STONE_PRICE_GOLD_11X);
			int[] stone_index = new int[11];
			int[] stone_numb = new int[11];
			for (int i = 0; i < 11; i++)
			{
				int[] stone_draw = new int[2];
				stone_draw = DataBaseScript.instance.Get_Stone_Draw_End(0);
				GameScript_GSM.instance.Plus_Material(stone_draw[0], stone_draw[1]);
				stone_index[i] = stone_draw[0];
				stone_numb[i] = stone_draw[1];
			}
			GameScript_GSM.instance.PlayerData_Save();
			GameScript_UI.instance.toclose();
			GameObject PopUp_Stone = UnityEngine.Object.Instantiate(OB_STONE_BUY_10X);
			PopUp_Stone.SendMessage("Set_Stone_10x_index", stone_index, SendMessageOptions.DontRequireReceiver);
			PopUp_Stone.SendMessage("Set_Stone_10x_numb", stone_numb, SendMessageOptions.DontRequireReceiver);
			Singleton<DataManager>.Instance.SaveData_Cloud();
		}
	}

	/// <summary>
	/// Single gem stone draw with argument 1; otherwise it works like BUY_STONE_GOLD.
	/// </summary>
	public void BUY_STONE()
	{
		if (GameScript_GSM.instance.Now_Gem() >= STONE_PRICE)
		{
			GameScript_GSM.instance.Minus_Gem(STONE_PRICE);
			int[] stone_draw = DataBaseScript.instance.Get_Stone_Draw_End(1);
			GameScript_GSM.instance.Plus_Material(stone_draw[0], stone_draw[1]);
			GameScript_GSM.instance.PlayerData_Save();
			GameScript_UI.instance.toclose();
			GameObject PopUp_Stone = UnityEngine.Object.Instantiate(OB_STONE_BUY);
			PopUp_Stone.SendMessage("GetNum_", stone_draw, SendMessageOptions.DontRequireReceiver);
			Singleton<DataManager>.Instance.SaveData_Cloud();
		}
	}

	/// <summary>
	/// Free stone draw with argument 0, with no cost and no balance check.
	/// </summary>
	public void BUY_STONE_FREE()
	{
		int[] stone_draw = DataBaseScript.instance.Get_Stone_Draw_End(0);
		GameScript_GSM.instance.Plus_Material(stone_draw[0], stone_draw[1]);
		GameScript_GSM.instance.PlayerData_Save();
		GameScript_UI.instance.toclose();
		GameObject PopUp_Stone = UnityEngine.Object.Instantiate(OB_STONE_BUY);
		PopUp_Stone.SendMessage("GetNum_", stone_draw, SendMessageOptions.DontRequireReceiver);
		Singleton<DataManager>.Instance.SaveData_Cloud();
	}

	/// <summary>
	/// Eleven gem stone draws with argument 1, shown through the same 10X popup as the gold batch.
	/// </summary>
	public void BUY_STONE_11X()
	{
		if (GameScript_GSM.instance.Now_Gem() >= STONE_PRICE_11X)
		{
			GameScript_GSM.instance.Minus_Gem(STONE_PRICE_11X);
			int[] stone_index = new int[11];
			int[] stone_numb = new int[11];
			for (int i = 0; i < 11; i++)
			{
				int[] stone_draw = new int[2];
				stone_draw = DataBaseScript.instance.Get_Stone_Draw_End(1);
				GameScript_GSM.instance.Plus_Material(stone_draw[0], stone_draw[1]);
				stone_index[i] = stone_draw[0];
				stone_numb[i] = stone_draw[1];
			}
			GameScript_GSM.instance.PlayerData_Save();
			GameScript_UI.instance.toclose();
			GameObject PopUp_Stone = UnityEngine.Object.Instantiate(OB_STONE_BUY_10X);
			PopUp_Stone.SendMessage("Set_Stone_10x_index", stone_index, SendMessageOptions.DontRequireReceiver);
			PopUp_Stone.SendMessage("Set_Stone_10x_numb", stone_numb, SendMessageOptions.DontRequireReceiver);
			Singleton<DataManager>.Instance.SaveData_Cloud();
		}
	}

	/// <summary>
	/// The first switch picks the price and the second adds the ticket; an index outside 0 to 3
	/// leaves num at 0, so the check passes, no gems and no ticket change, but the save and the
	/// success effect still run.
	/// </summary>
	public void buy_ticket(int t_index_)
	{
		int num = 0;
		switch (t_index_)
		{
		case 0:
			num = OCC_TICKET_PRICE;
			break;
		case 1:
			num = DEF_TICKET_PRICE;
			break;
		case 2:
			num = BOR_TICKET_PRICE;
			break;
		case 3:
			num = EVE_TICKET_PRICE;
			break;
		}
		if (GameScript_GSM.instance.Now_Gem() >= num)
		{
			GameScript_GSM.instance.Minus_Gem(num);
			switch (t_index_)
			{
			case 0:
				GameScript_GSM.instance.OCCUPATION_TICKET++;
				break;
			case 1:
				GameScript_GSM.instance.DEFENSE_TICKET++;
				break;
			case 2:
				GameScript_GSM.instance.RAIDTICKET++;
				break;
			case 3:
				GameScript_GSM.instance.EVENT_TICKET++;
				break;
			}
			// Unlike the draws, this keeps the UI open and makes no cloud save.
			GameScript_GSM.instance.PlayerData_Save();
			UIEF_W_Script.instance.Make_UI_Effect(1);
			EffectManager.instance.AudioPlay_Success(0);
		}
	}

	private void torestore()
	{
	}
}
