using UnityEngine;

public class SFX_GUNFIRE : MonoBehaviour {

	public int sfx_number;

	// Use this for initialization
	void Awake () {
		EffectManager_Gunfire.instance.AudioPlay(sfx_number);
	}
}
