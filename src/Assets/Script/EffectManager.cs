/*
 * Plays one-shot sound effects through the AudioSource on this object and spawns popup message
 * prefabs, putting a text or a level number into some of them. Awake stores this component in the
 * static instance field, which is how other scripts reach it.
 */
using UnityEngine;

public class EffectManager : MonoBehaviour {

	public static EffectManager instance;
	public AudioClip[] AudioSound_Click;
	public AudioClip[] AudioSound;
	public AudioClip[] AudioSound_Success;

	public GameObject[] SystemMessageOb;
	public GameObject[] SystemMessageOb_Gem;
	public GameObject[] SystemMessageOb_Package;
	public GameObject SystemMessageOb_LVUP;
	public GameObject SystemMessageOb_Review;
	public GameObject SystemMessageOb_Dev_Zombie;
	public GameObject[] SystemMessageOb_Get_Weapon;
	public GameObject SystemMessageOb_Weapon;
	public GameObject SystemMessageOb_Weapon_BluePrint;
	public GameObject SystemMessageOb_Weapon_BluePrint_Hunting;
	public GameObject[] SystemMessageOb_Weapon_Break;
	public GameObject[] SystemMessageOb_Weapon_Upgrade;

	void Awake()
	{
		instance = this;
	}

	public void AudioPlay_Click(int AN)
	{
		// PlayerPrefs.GetInt gives 0 for a key that was never saved, so effects play until
		// effectoff is set to something other than 0. AN must be a valid index into the clip
		// array.
		if(PlayerPrefs.GetInt("effectoff")==0)
			GetComponent<AudioSource>().PlayOneShot(AudioSound_Click[AN]);
	}

	public void AudioPlay(int AN)
	{
		if(PlayerPrefs.GetInt("effectoff")==0)
			GetComponent<AudioSource>().PlayOneShot(AudioSound[AN]);
	}

	public void AudioPlay_Success(int AN)
	{
		if(PlayerPrefs.GetInt("effectoff")==0)
			GetComponent<AudioSource>().PlayOneShot(AudioSound_Success[AN]);
	}

	// the popup of that kind (1, 2 errors; 9 got; 10 not enough) with the text in its label
	public void SystemMessage(string text_, int kind_)
	{
		// kind_ selects the prefab. The text goes into the first UILabel found under the new
		// popup.
		GameObject message_ob = Instantiate(SystemMessageOb[kind_]);
		message_ob.GetComponentInChildren<UILabel>().text = text_;
	}

	public void SystemMessage_Gem(string gem_, int kind_)
	{
		GameObject message_ob = Instantiate(SystemMessageOb_Gem[kind_]);
		message_ob.GetComponentInChildren<UILabel>().text = gem_;
	}

	public void SystemMessage_LVUP(int lv_)
	{
		GameObject message_ob = Instantiate(SystemMessageOb_LVUP);
		// The level reaches the popup through a GetNum_ message. A popup with no such receiver
		// gets no number, and no error is logged.
		message_ob.SendMessage("GetNum_", lv_, SendMessageOptions.DontRequireReceiver);
	}

	public void SystemMessage_Package(int pack_)
	{
		// The package popup is spawned as it is, with nothing written into it.
		Instantiate(SystemMessageOb_Package[pack_]);
	}

	public void SystemMessage_REVIEW_OUT()
	{
		Instantiate(SystemMessageOb_Review);
	}
}
