using UnityEngine;

// The hunting scene's own music (BGM_MANAGER is muted there): one clip a mode, off at the end.
public class InGameBgm : MonoBehaviour {

	public static InGameBgm instance;
	public AudioClip[] BGM;

	void Awake()
	{
		instance = this;
	}

	public void SetBGM_Number(int numb_)
	{
		GetComponent<AudioSource>().clip = BGM[numb_];
		GetComponent<AudioSource>().Play();
	}

	public void OFFBGM()
	{
		GetComponent<AudioSource>().Stop();
	}
}
