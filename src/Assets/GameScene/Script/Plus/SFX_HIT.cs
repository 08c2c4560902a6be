using UnityEngine;

public class SFX_HIT : MonoBehaviour {

	public int sfx_number;
	
	// Use this for initialization
	void Awake () {
		EffectManager_Hit.instance.AudioPlay(sfx_number);
	}
}
