/*
 * Singleton that plays clip AN from AudioSound_ as a one-shot on the attached AudioSource, but
 * only while the "effectoff" preference is 0.
 */
using UnityEngine;

public class SfxManager_InGame_GSM : MonoBehaviour {

	public static SfxManager_InGame_GSM instance;
	
	public AudioClip[] AudioSound_;
	
	void Awake() {
		instance = this;
	}
	
	public void AudioPlay( int  AN ) {
		
		if(PlayerPrefs.GetInt("effectoff") == 0)
		{
			GetComponent<AudioSource>().PlayOneShot(AudioSound_[AN]);
		}
	}
}
