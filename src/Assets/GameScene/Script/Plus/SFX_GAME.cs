/*
 * Mutes this object's AudioSource whenever the effectoff preference is nonzero, checking in Awake
 * and, if Enable_On is set, again on each enable.
 */
using UnityEngine;

public class SFX_GAME : MonoBehaviour {

	AudioSource thisaudio;
	public bool Enable_On;

	void Awake () {
		thisaudio = GetComponent<AudioSource>();
		Check_SFX();
	}

	void Check_SFX()
	{
		if(PlayerPrefs.GetInt("effectoff") == 0){
			thisaudio.mute = false;
		}else{
			thisaudio.mute = true;
		}
	}

	void OnEnable()
	{
		if(Enable_On){
			Check_SFX();
		}
	}

}
