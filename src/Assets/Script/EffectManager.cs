using UnityEngine;

public class EffectManager : MonoBehaviour {

	public static EffectManager instance;
	public AudioClip[] AudioSound_Click;

	void Awake()
	{
		instance = this;
	}

	public void AudioPlay_Click(int AN)
	{
		if(PlayerPrefs.GetInt("effectoff")==0)
			GetComponent<AudioSource>().PlayOneShot(AudioSound_Click[AN]);
	}
}
