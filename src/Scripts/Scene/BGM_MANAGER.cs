using UnityEngine;

// The music from the first scene on. PlayerPrefs bgm: 0 in the lobby, 1 in hunting (which plays its own, InGameBgm).
public class BGM_MANAGER : MonoBehaviour {

	public static BGM_MANAGER instance;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void SetBgm()
	{
		GetComponent<AudioSource>().mute = PlayerPrefs.GetInt("bgm") != 0;
	}
}
