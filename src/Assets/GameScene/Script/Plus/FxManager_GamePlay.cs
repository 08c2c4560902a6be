/*
 * Plays one-shot sound effects by index from two clip arrays through this object's AudioSource,
 * and plays nothing while the effectoff preference is nonzero.
 */
using UnityEngine;

public class FxManager_GamePlay : MonoBehaviour {
	
	public static FxManager_GamePlay instance;
	public AudioClip[] AudioSound_; 
	public AudioClip[] SFX_ATTACK; 

	void Awake()
	{
		instance = this;
	}
	
	public void AudioPlay(int AN)
	{
		if(PlayerPrefs.GetInt("effectoff")==0)
		GetComponent<AudioSource>().PlayOneShot(AudioSound_[AN]);
	}
	public void AudioPlay_ATTACK(int AN) //소리 출력 
	{
		if(PlayerPrefs.GetInt("effectoff")==0) 
			GetComponent<AudioSource>().PlayOneShot(SFX_ATTACK[AN]);
	}

}
