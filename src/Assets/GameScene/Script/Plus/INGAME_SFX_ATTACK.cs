/*
 * On Start, asks FxManager_GamePlay to play attack clip number ATTACK_SOUND_NUM once.
 */
using UnityEngine;

public class INGAME_SFX_ATTACK : MonoBehaviour {

	public int ATTACK_SOUND_NUM;

	void Start () 
	{
		FxManager_GamePlay.instance.AudioPlay_ATTACK(ATTACK_SOUND_NUM);
	}

}
