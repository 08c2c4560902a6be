using UnityEngine;

// the sound of the hits (SFX_HIT): SfxManager_InGame_GSM's AudioPlay, on a source of its own
public class EffectManager_Hit : SfxManager_InGame_GSM {

	public static new EffectManager_Hit instance;

	void Awake() {
		instance = this;
	}
}
