using UnityEngine;

public class Game_Option : MonoBehaviour {

	public static Game_Option instance;
	public GameObject OB_BASE_BUFF;
	public GameObject[] BTN_VIDEO_BUFF;
	public GameObject Drone_Ob_Gem;
	public int GEM_DRONE_PERSENT;
	GameObject Drone_Gem_Now;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		SetUI_Base_Buff();
		Check_Video_Btn();
	}

	// the buff icon of the selected base (base 0 has none)
	public void SetUI_Base_Buff()
	{
		OB_BASE_BUFF.SetActive(DataTableManager.Instance.refBase[GameScript_GSM.instance.Map_Numb].BASE_ABILITY_INDEX != 0);
	}

	// the video button of each timed buff shows while that buff is off
	public void Check_Video_Btn()
	{
		for(int i = 0; i < BTN_VIDEO_BUFF.Length; i++)
		{
			BTN_VIDEO_BUFF[i].SetActive(!DataStreamManager.instance.BuffBool[i]);
		}
	}

	// each kill may bring the gem drone, one at a time
	public void Make_Gem_Drone()
	{
		// A destroyed drone compares as null, so a new one can come only after the last is gone.
		// Range(0, 100) gives 0 to 99, so GEM_DRONE_PERSENT 5 brings the drone on 5 kills in 100.
		if(!Drone_Gem_Now && Random.Range(0, 100) < GEM_DRONE_PERSENT)
		{
			Drone_Gem_Now = Instantiate(Drone_Ob_Gem);
		}
	}

	// the reward popup's button (UI_6_REWARD, opened by touching the drone): the drone drops its gems
	public void GetGem_End()
	{
		Drone_Gem_Now.SendMessage("GetGem_End");
	}

	public void Init_Tapjoy_Offerwall()
	{
		TapjoyPlugin.ShowOffers();
	}
}
