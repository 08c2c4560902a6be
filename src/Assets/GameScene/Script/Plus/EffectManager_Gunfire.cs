using UnityEngine;

// the sound of the shots (SFX_GUNFIRE): SfxManager_InGame_GSM's AudioPlay, on a source of its own
public class EffectManager_Gunfire : SfxManager_InGame_GSM {

	public static new EffectManager_Gunfire instance;

	void Awake() {
		instance = this;
	}
}
