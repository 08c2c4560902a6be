using UnityEngine;

// FxManager_GamePlay (the pickups' sounds) with the two cameras UI_TEXT_Ingame places its text by
public class EffectManager_GamePlay : FxManager_GamePlay {

	public static new EffectManager_GamePlay instance;
	public Camera Worldcam;
	public Camera UIcam;

	void Awake()
	{
		instance = this;
		FxManager_GamePlay.instance = this;
	}
}
